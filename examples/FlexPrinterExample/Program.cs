/*
 * Fills a 60-row table, wraps it in a DataView for a DataSourceGrid body, and builds header and
 * footer grids. It assigns the three sections to a FlexDoc, prints, and reads Pages only after
 * Print has run.
 */
using System;
using System.Data;
using System.Drawing;
using FlexPrinter;

// Builds a document the way the eTax3 reports do (header grids, a DataSourceGrid body, a footer
// with a page-number cell) and prints it to the default printer.
class Program
{
    static void Main()
    {
        DataTable table = new DataTable();
        table.Columns.Add("姓名", typeof(string));
        table.Columns.Add("日期", typeof(DateTime));
        table.Columns.Add("金额", typeof(decimal));
        // Each row is one day later than the one before, and its amount is i × 1234.5. Row 3 gets
        // 3703.5, which n2 shows as 3,703.50 under a culture that uses comma grouping.
        for (int i = 1; i <= 60; i++)
            table.Rows.Add("纳税人 " + i, new DateTime(2019, 3, 1).AddDays(i), i * 1234.5m);

        FlexDoc doc = new FlexDoc(true, "FlexPrinter example");

        HeaderSection header = new HeaderSection();
        FlexGrid title = new FlexGrid(1, 3);
        Cell titleCell = new Cell(title, "个人所得税扣缴情况明细报表", new Font("宋体", 14f, FontStyle.Bold), 1, 3, HAlignFlag.Center);
        titleCell.Border = BordersEdgeFlag.Bottom;
        title.SetCell(0, 0, titleCell);
        // The title, the column titles and the body all use 40/30/30, so each heading lies over
        // its column. Changing one split without the others misaligns them.
        title.Columns.SetPercent(40m, 30m, 30m);
        header.Add(title);
        header.Add(new BlankBand(8));
        FlexGrid columnTitles = new FlexGrid(1, 3);
        string[] names = { "姓名", "日期", "金额" };
        for (int i = 0; i < names.Length; i++)
            columnTitles.SetCell(0, i, new Cell(columnTitles, names[i], 1, 1, HAlignFlag.Center));
        columnTitles.Columns.SetPercent(40m, 30m, 30m);
        header.Add(columnTitles);

        BodySection body = new BodySection();
        DataView view = new DataView(table);
        // The array order here equals the table's column order, so index 1 is 日期 and index 2 is 金额
        // in the SetColumnFormat and SetColumnAlign calls below.
        DataSourceGrid rows = new DataSourceGrid(view, new DataColumn[] { table.Columns[0], table.Columns[1], table.Columns[2] });
        rows.AutoHeight = false;
        rows.DefaultRowHeight = 14;
        rows.Columns.SetPercent(40m, 30m, 30m);
        // A .NET custom date format in which 年, 月 and 日 are literal characters.
        rows.SetColumnFormat(1, "yyyy年MM月dd日");
        rows.SetColumnFormat(2, "n2");
        rows.SetColumnAlign(2, HAlignFlag.Right, VAlignFlag.Center);
        body.Add(rows);

        FooterSection footer = new FooterSection();
        FlexGrid footerGrid = new FlexGrid(1, 2);
        footerGrid.SetCell(0, 0, new Cell(footerGrid, "打印时间：" + DateTime.Now.ToLongDateString(), 1, 1, HAlignFlag.Left));
        Cell pageCell = new Cell(footerGrid, "", 1, 1, HAlignFlag.Right);
        pageCell.CellType = CellType.PageNoCell;
        footerGrid.SetCell(0, 1, pageCell);
        footerGrid.Columns.SetPercent(50m, 50m);
        footer.Add(footerGrid);

        doc.Header = header;
        doc.Body = body;
        doc.Footer = footer;
        doc.HeaderToBodySpace = 0;

        // Documnet is used as the library spells it.
        doc.Documnet.Print();
        Console.WriteLine("Printed " + doc.Pages + " pages to the default printer.");
    }
}
