using System.Drawing.Printing;
using FlexPrinter;
using Xunit;

namespace Tests.FlexPrinterTests
{
    public class FlexDocTests
    {
        [Fact]
        public void BodyRowsFlowOverPages()
        {
            FlexDoc doc = new FlexDoc(false, "flow");
            BodySection body = new BodySection();
            FlexGrid grid = new FlexGrid(120, 2);
            for (int i = 0; i < 120; i++) grid.SetCell(i, 0, new Cell(grid, "row " + i, 1, 1, HAlignFlag.Left));
            body.Add(grid);
            doc.Body = body;
            PrintDocument pd = doc.Documnet;
            pd.PrintController = new PreviewPrintController();
            pd.Print();
            Assert.True(doc.Pages > 1);
        }
    }
}
