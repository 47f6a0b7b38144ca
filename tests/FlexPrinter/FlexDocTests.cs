/*
 * Builds FlexDoc documents from header, body and footer sections of FlexGrids, prints each one
 * through a PreviewPrintController and checks the page bitmaps it captures. Print turns a document
 * into one bitmap per page. Has looks for an exact ARGB value anywhere on a page, so solid cell
 * backgrounds show which grid landed on which page. Pixel checks at computed positions test where
 * things are placed, taking the body to start at x 39 and y 39 + 16. Grid and ColorCell build
 * grids whose cells all share one background.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using FlexPrinter;
using Xunit;

namespace Tests.FlexPrinterTests
{
    /// <summary>
    /// Documents built and printed the way the eTax3 reports do it; pages come back as bitmaps
    /// from PreviewPrintController (portrait under Mono, so these documents are portrait).
    /// </summary>
    public class FlexDocTests
    {
        [Fact]
        public void BodyRowsFlowOverPagesUnderHeaderAndNumberedFooter()
        {
            // A green header, 80 rows fixed at 20 high, and a footer with a special cell and a
            // page-number cell; the rows need two pages.
            FlexDoc doc = new FlexDoc(false, "flow");
            HeaderSection header = new HeaderSection();
            header.Add(Grid(1, 1, Color.Green));
            BodySection body = new BodySection();
            FlexGrid rows = Grid(80, 2, Color.White);
            rows.AutoHeight = false;
            rows.DefaultRowHeight = 20;
            body.Add(rows);
            FooterSection footer = new FooterSection();
            FlexGrid footerGrid = new FlexGrid(1, 2);
            Cell special = new Cell(footerGrid, "", 1, 1, HAlignFlag.Left);
            special.CellType = CellType.SpecialCell;
            Cell pageNo = new Cell(footerGrid, "", 1, 1, HAlignFlag.Right);
            pageNo.CellType = CellType.PageNoCell;
            footerGrid.SetCell(0, 0, special);
            footerGrid.SetCell(0, 1, pageNo);
            footerGrid.Columns.SetPercent(50m, 50m);
            footer.Add(footerGrid);
            doc.Header = header;
            doc.Body = body;
            doc.Footer = footer;
            doc.HeaderToBodySpace = 0;
            // As LocalPersonalTax does: the footer's special cell reads the body result of its page.
            List<string> seen = new List<string>();
            doc.DrawSpecialCell += delegate(object sender, DrawSpecialCellArgs e)
            {
                DrawResult dr = e.Cell.FlexGrid.Section.Doc.CurrentBodyResult;
                // Records the page-number text drawn on that page, the body's last row index, and
                // whether the body ended on that page.
                if (dr != null) seen.Add(pageNo.Text + ":" + dr.EndRowIndex + ":" + dr.IsEnd);
            };

            Bitmap[] pages = Print(doc);

            // One callback per page: the first page stops partway (IsEnd False), and the second
            // ends the body, with EndRowIndex reported as -1.
            Assert.Equal(2, pages.Length);
            Assert.Equal(2, seen.Count);
            Assert.StartsWith("第1页:", seen[0]);
            Assert.EndsWith(":False", seen[0]);
            Assert.Equal("第2页:-1:True", seen[1]);
            // The header repeats on every page.
            foreach (Bitmap page in pages) Assert.True(Has(page, Color.Green));
        }

        [Fact]
        public void ColumnsOverflowToTheNextPageForEveryBandOfRows()
        {
            FlexDoc doc = new FlexDoc(false, "columns");
            FlexGrid grid = new FlexGrid(80, 2);
            grid.AutoHeight = false;
            grid.DefaultRowHeight = 20;
            for (int i = 0; i < 80; i++)
            {
                grid.SetCell(i, 0, ColorCell(grid, Color.Red));
                grid.SetCell(i, 1, ColorCell(grid, Color.Blue));
            }
            // Two columns at 60% each add up to more than the width, so the second column prints
            // on a page of its own. Each band of rows gives a red page and then a blue page: 4
            // pages for the 80 rows.
            grid.Columns.SetPercent(60m, 60m);
            doc.Body = new BodySection();
            doc.Body.Add(grid);

            Bitmap[] pages = Print(doc);

            Assert.Equal(4, pages.Length);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(i % 2 == 0, Has(pages[i], Color.Red));
                Assert.Equal(i % 2 == 1, Has(pages[i], Color.Blue));
            }
        }

        [Fact]
        public void PageBreakStartsTheNextGridOnANewPage()
        {
            FlexDoc doc = new FlexDoc(false, "break");
            doc.Body = new BodySection();
            doc.Body.Add(Grid(1, 1, Color.Red));
            // The break pushes the second grid onto a new page even though both one-row grids
            // would fit on one.
            doc.Body.Add(new PageBreak());
            doc.Body.Add(Grid(1, 1, Color.Blue));

            Bitmap[] pages = Print(doc);

            Assert.Equal(2, pages.Length);
            Assert.True(Has(pages[0], Color.Red) && !Has(pages[0], Color.Blue));
            Assert.True(Has(pages[1], Color.Blue) && !Has(pages[1], Color.Red));
        }

        [Fact]
        public void SpannedCellCoversItsColumnsAndItsRowGrowsToTheText()
        {
            FlexDoc doc = new FlexDoc(false, "span");
            FlexGrid grid = new FlexGrid(2, 2);
            // One row spanning two columns, with four lines separated by CRLF.
            Cell wide = new Cell(grid, "一\r\n二\r\n三\r\n四", 1, 2, HAlignFlag.Center);
            wide.BackColor = Color.Red;
            grid.SetCell(0, 0, wide);
            grid.Columns.SetPercent(50m, 50m);
            doc.Body = new BodySection();
            doc.Body.Add(grid);

            Bitmap page = Print(doc)[0];

            // AutoHeight is left on, so row 0 grows to hold four lines and ends up more than three
            // times as high as the empty row 1.
            Assert.True(grid.Rows.GetHeight(0) > 3 * grid.Rows.GetHeight(1));
            // Red reaches into the second column.
            int y = 39 + 16 + grid.Rows.GetHeight(0) / 2;
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(39 + (827 - 78) * 3 / 4, y).ToArgb());
        }

        [Fact]
        public void BottomBorderIsDrawnUnderTheCell()
        {
            FlexDoc doc = new FlexDoc(false, "border");
            FlexGrid grid = new FlexGrid(1, 1);
            grid.AutoHeight = false;
            grid.DefaultRowHeight = 40;
            Cell cell = new Cell(grid, "", 1, 1, HAlignFlag.Left);
            cell.Border = BordersEdgeFlag.Bottom;
            grid.SetCell(0, 0, cell);
            grid.Columns.SetPercent(100m);
            doc.Body = new BodySection();
            doc.Body.Add(grid);

            Bitmap page = Print(doc)[0];

            // With the row fixed at 40 high, the bottom edge at y 95 must be dark, and the top
            // edge at 55, which has no border, must stay light.
            int top = 39 + 16;
            Assert.True(page.GetPixel(300, top + 40).GetBrightness() < 0.5f);
            Assert.True(page.GetPixel(300, top).GetBrightness() > 0.5f);
        }

        [Fact]
        public void FooterUnderBodyFollowsTheLastRow()
        {
            FlexDoc doc = new FlexDoc(false, "under");
            FlexGrid grid = Grid(1, 1, Color.Red);
            grid.AutoHeight = false;
            grid.DefaultRowHeight = 40;
            doc.Body = new BodySection();
            doc.Body.Add(grid);
            doc.Footer = new FooterSection();
            doc.Footer.Add(Grid(1, 1, Color.Blue));
            doc.Footer.IsAllWayUnderBody = true;

            Bitmap page = Print(doc)[0];

            // The 40-high red row covers y 55 to 94, so 93 is red and 100, just below it, is
            // already blue.
            int bodyTop = 39 + 16;
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(300, bodyTop + 38).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(300, bodyTop + 45).ToArgb());
        }

        [Fact]
        public void DataSourceGridFormatsColoursAndAlignsItsColumns()
        {
            DataTable table = new DataTable();
            table.Columns.Add("日期", typeof(DateTime));
            table.Columns.Add("金额", typeof(decimal));
            table.Rows.Add(new DateTime(2019, 3, 2), 1234.5m);
            table.Rows.Add(DBNull.Value, 7m);
            FlexDoc doc = new FlexDoc(false, "data");
            DataSourceGrid grid = new DataSourceGrid(new DataView(table), new DataColumn[] { table.Columns[0], table.Columns[1] });
            grid.SetColumnFormat(0, "yyyy年MM月dd日");
            grid.SetColumnFormat(1, "n2");
            grid.SetColumnBackColor(1, Color.Blue);
            grid.SetColumnAlign(1, HAlignFlag.Right, VAlignFlag.Center);
            doc.Body = new BodySection();
            doc.Body.Add(grid);

            Bitmap page = Print(doc)[0];

            // The date format renders 2 March 2019 as 2019年03月02日 and the null date as empty text;
            // n2 is compared with the current culture's own rendering, because the group and
            // decimal signs depend on that culture.
            Assert.Equal("2019年03月02日", grid.GetCell(0, 0).Text);
            Assert.Equal("", grid.GetCell(1, 0).Text);
            Assert.Equal(1234.5m.ToString("n2"), grid.GetCell(0, 1).Text);
            // The alignment applies to every row of the column; the second row is checked here.
            Assert.Equal(HAlignFlag.Right, grid.GetCell(1, 1).HAlign);
            Assert.True(Has(page, Color.Blue));
        }

        [Fact]
        public void LandscapeLaysOutOnTheWidePage()
        {
            FlexDoc doc = new FlexDoc(true, "landscape");
            doc.Body = new BodySection();
            doc.Body.Add(Grid(1, 1, Color.White));
            PrinterMargins used = null;
            // Set on each page, so after a print it holds the last page's margins.
            doc.StartPrintPage += delegate(object sender, StartPrintPageArgs e) { used = e.Margins; };

            Print(doc);
            Assert.True(used.Width > used.Height);
            // The left margin stays 39 in landscape as well.
            Assert.Equal(39, used.X1);

            // A changed clone is assigned back to PageSettings; the second print overwrites used,
            // so this check reads the portrait layout.
            PageSettings portrait = (PageSettings)doc.PageSettings.Clone();
            portrait.Landscape = false;
            doc.PageSettings = portrait;
            Print(doc);
            Assert.True(used.Width < used.Height);
        }

        private static FlexGrid Grid(int rowCount, int columnCount, Color backColor)
        {
            FlexGrid grid = new FlexGrid(rowCount, columnCount);
            for (int i = 0; i < rowCount; i++)
                for (int j = 0; j < columnCount; j++)
                    grid.SetCell(i, j, ColorCell(grid, backColor));
            grid.Columns.SetPercent(100m / columnCount);
            return grid;
        }

        private static Cell ColorCell(FlexGrid grid, Color backColor)
        {
            Cell cell = new Cell(grid, "x", 1, 1, HAlignFlag.Left);
            cell.BackColor = backColor;
            return cell;
        }

        private static Bitmap[] Print(FlexDoc doc)
        {
            // Documnet is read as named; PreviewPrintController renders pages into images instead
            // of sending them to a printer, and GetPreviewPageInfo returns one per page, in order.
            PrintDocument pd = doc.Documnet;
            PreviewPrintController controller = new PreviewPrintController();
            pd.PrintController = controller;
            pd.Print();
            PreviewPageInfo[] infos = controller.GetPreviewPageInfo();
            Bitmap[] pages = new Bitmap[infos.Length];
            for (int i = 0; i < infos.Length; i++) pages[i] = (Bitmap)infos[i].Image;
            return pages;
        }

        private static bool Has(Bitmap page, Color color)
        {
            BitmapData data = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                // Stride / 4 ints per row also covers any row padding; because the match is exact,
                // blended edge pixels never count, only solid fills.
                int[] pixels = new int[data.Stride / 4 * page.Height];
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                return Array.IndexOf(pixels, color.ToArgb()) >= 0;
            }
            finally
            {
                // Unlocked in finally so the bitmap stays usable even if the copy throws.
                page.UnlockBits(data);
            }
        }
    }
}
