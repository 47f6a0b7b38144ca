/*
 * Checks each tax and insurance report two ways. ExportToExcel writes an .xls that NPOI reads
 * back, and its cells are compared with the filled DataSet through a column map. GetPrintDocument
 * builds a FlexDoc whose body and header grids are probed and then printed to a preview
 * controller. The expected texts follow from ReportData's fill rule (text "c{column}r{row}",
 * numbers row*100+column, dates 2014-02-01 plus column plus row), so each asserted value also
 * fixes which table column a sheet or grid column shows. Other tests group rows into the personal
 * total summary or write the insurance upload files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using eTax3.Facade;
using eTax3.Windows.Schema;
using FlexPrinter;
using NPOI.SS.UserModel;
using Xunit;
using static Tests.Reports.ReportData;

namespace Tests.Reports
{
    public class ReportTests
    {
        /// <summary>
        /// Returns from..to inclusive followed by then, so nested calls build a column map in
        /// pieces; Range(1, 3, Range(33, 35)) gives 1, 2, 3, 33, 34, 35, and sheet column j is then
        /// checked against table column map[j].
        /// </summary>
        private static int[] Range(int from, int to, params int[] then)
        {
            List<int> list = new List<int>();
            for (int i = from; i <= to; i++) list.Add(i);
            list.AddRange(then);
            return list.ToArray();
        }

        [Fact]
        public void LocalPersonalTaxExportsAndPrints()
        {
            LocalPersonalTaxDataset ds = Fill(new LocalPersonalTaxDataset(), 3);
            string path = TempFile();
            new LocalPersonalTax("2014-02").ExportToExcel(ds.GetXml(), path);
            ISheet sheet = Sheet(path);
            // Data starts on sheet row 2, below two heading rows; sheet columns 24 to 26 hold
            // table columns 27, 25 and 26, and table column 0 has no place in the map.
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 2, ds.个人所得税表, r, Range(1, 24, 27, 25, 26, 28, 29, 30), "yyyy-MM-dd", "Y", "N");

            FlexDoc doc = new LocalPersonalTax("2014-02").GetPrintDocument("610100", "某公司", ds.GetXml(), "2014-02");
            // Body row index equals the data row, and body column 2 shows table column 3.
            Assert.Equal("c3r2", Body(doc, 2, 2));
            // Row 1's date is 2014-02-01 plus 6 + 1 days, so body column 5 shows table column 6 in
            // the 年月日 form.
            Assert.Equal("2014年02月08日", Body(doc, 1, 5));
            // 2*100 + 28 with two decimals: body column 27 shows table column 28.
            Assert.Equal("228.00", Body(doc, 2, 27));
            // The first page's special cell sums table column 28 over the three rows: 28 + 128 +
            // 228 = 384.
            Assert.Equal("本次申报金额：384.00", Print(doc)[0].Key);
        }

        [Fact]
        public void LocalPersonalTaxLeavesOutEmptyExtraColumns()
        {
            // The two named columns stay DBNull in every row.
            LocalPersonalTaxDataset ds = Fill(new LocalPersonalTaxDataset(), 3, "全年工作月份数", "入职日期");
            string path = TempFile();
            new LocalPersonalTax("2014-02").ExportToExcel(ds.GetXml(), path);
            // LastCellNum is one past the last cell, so the data row holds 28 cells, two fewer
            // than the 30 the full local map checks.
            Assert.Equal(28, Sheet(path).GetRow(2).LastCellNum);
        }

        [Fact]
        public void ForeignPersonalTaxExportsAndPrints()
        {
            ForeignPersonalTaxDataset ds = Fill(new ForeignPersonalTaxDataset(), 3);
            string path = TempFile();
            new ForeignPersonalTax().ExportToExcel(ds.GetXml(), path);
            ISheet sheet = Sheet(path);
            // The nested map expands to table columns 1–3, 33–38, 4–17, 39 and 18–32, 39 sheet
            // columns in all; booleans export as 是/否.
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 2, ds.个人所得税表, r, Range(1, 3, Range(33, 38, Range(4, 17, Range(39, 39, Range(18, 32))))), "yyyy-MM-dd", "是", "否");
            // Sheet column 4 shows table column 34 and column 23 shows table column 39, so the
            // headings follow their data.
            Assert.Equal("国家（地区）", Text(sheet, 0, 4));
            Assert.Equal("弥补以前年度亏损额合计", Text(sheet, 0, 23));

            FlexDoc doc = new ForeignPersonalTax().GetPrintDocument("610100", "某公司", ds.GetXml(), "2014");
            // Header grid 1 is the taxpayer block: row 0 column 1 stays blank, while the name and
            // code passed in land in row 1.
            FlexGrid taxpayer = Header(doc, 1);
            Assert.Equal(new[] { "", "某公司", "610100" }, new[] { taxpayer.GetCell(0, 1).Text, taxpayer.GetCell(1, 1).Text, taxpayer.GetCell(1, 5).Text });
            Assert.Equal("c3r1", Body(doc, 1, 2));
            // 2014-02-01 plus 11 + 2 days: body column 10 shows table column 11.
            Assert.Equal("2014-02-14", Body(doc, 2, 10));
            // 200 + 39: body column 17 shows table column 39.
            Assert.Equal("239.00", Body(doc, 2, 17));
            // 32 + 132 + 232 = 396, so the foreign total sums table column 32 under the label 合计.
            Assert.Equal("合计：396.00", Print(doc)[0].Key);
        }

        /// <summary>Each page's special cell sums the amounts of the rows printed on that page.</summary>
        [Theory]
        [InlineData(false)]
        public void PerPageSumsFollowThePages(bool local)
        {
            // 90 rows spread the body over more than one page; only the foreign case is listed as
            // inline data.
            DataSet ds = local ? (DataSet)Fill(new LocalPersonalTaxDataset(), 90) : Fill(new ForeignPersonalTaxDataset(), 90);
            FlexDoc doc = local ? new LocalPersonalTax("2014-02").GetPrintDocument("1", "2", ds.GetXml(), "2014-02")
                : new ForeignPersonalTax().GetPrintDocument("1", "2", ds.GetXml(), "2014");
            List<KeyValuePair<string, int>> pages = Print(doc);
            Assert.True(pages.Count > 1);
            // Print records one entry for each special-cell draw that has a body result, which
            // makes one entry per page.
            Assert.Equal(doc.Pages, pages.Count);
            int first = 0;
            foreach (KeyValuePair<string, int> page in pages)
            {
                // -1 marks the page where the body ended, whose last row is 89; otherwise
                // EndRowIndex is the page's last row, inclusive.
                int last = page.Value < 0 ? 89 : page.Value;
                decimal sum = 0;
                for (int r = first; r <= last; r++) sum += (decimal)ds.Tables[0].Rows[r]["应扣补退税额"];
                // Local totals use the "n" format with group separators and foreign ones use F2,
                // each after a full-width colon.
                Assert.EndsWith("：" + sum.ToString(local ? "n" : "F2"), page.Key);
                first = last + 1;
            }
            // The pages must cover all 90 rows in order, with no gap and no overlap.
            Assert.Equal(90, first);
        }

        [Fact]
        public void LocalRegiestReportExportsAndPrints()
        {
            LocalPersonRegiestDataset ds = Fill(new LocalPersonRegiestDataset(), 3);
            string path = TempFile();
            new LocalRegiestReport().ExportToExcel(ds.GetXml(), path);
            ISheet sheet = Sheet(path);
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 1, ds.Tables[0], r, Range(1, 16), "yyyy-MM-dd", "是", "否");

            FlexDoc doc = new LocalRegiestReport().GetPrintDocument("610100", "某公司", ds.GetXml(), "2014-02");
            // Body column 3 shows table column 4.
            Assert.Equal("c4r2", Body(doc, 2, 3));
            // The print heading of column 14 matches the Excel heading.
            Assert.Equal(Text(sheet, 0, 14), Header(doc, 2).GetCell(1, 14).Text);
            // 2014-02-01 plus 11 + 1 days: body column 10 shows table column 11.
            Assert.Equal("2014-02-13", Body(doc, 1, 10));
            // Print asserts that at least one page came out.
            Print(doc);
        }

        [Fact]
        public void ForeingRegeistReportExportsAndPrints()
        {
            ForeignPersonRegiestDataset ds = Fill(new ForeignPersonRegiestDataset(), 3);
            string path = TempFile();
            new ForeingRegeistReport().ExportToExcel(ds.GetXml(), path);
            ISheet sheet = Sheet(path);
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 1, ds.Tables[0], r, Range(1, 22), "yyyy-MM-dd", "Y", "N");

            FlexDoc doc = new ForeingRegeistReport().GetPrintDocument("610100", "某公司", ds.GetXml(), "2014-02");
            Assert.Equal("c4r2", Body(doc, 2, 3));
            // Row 1 is odd, so the bool is false, and it prints as False rather than the export's
            // Y/N.
            Assert.Equal("False", Body(doc, 1, 10));
            FlexGrid taxpayer = Header(doc, 2);
            // Here name and code share row 0 of header grid 2, column 5 stays blank, and the code
            // cell spans one column.
            Assert.Equal(new[] { "某公司", "610100", "" }, new[] { taxpayer.GetCell(0, 1).Text, taxpayer.GetCell(0, 3).Text, taxpayer.GetCell(0, 5).Text });
            Assert.Equal(1, taxpayer.GetCell(0, 3).ColumnSpan);
            FlexGrid rows = (FlexGrid)doc.Body.GetItem(0);
            int width = 0;
            // Adds up what GetWidthOfPix gives each body column for a width of 10000; together the
            // columns must take 99 to 100 percent of it.
            for (int k = 0; k < rows.Columns.Count; k++) width += rows.Columns.GetWidthOfPix(k, 10000);
            Assert.InRange(width, 9900, 10000);
            Print(doc);
        }

        [Fact]
        public void InsuranceExportsPrintsAndWritesUploadFiles()
        {
            InsuranceDataset ds = Fill(new InsuranceDataset(), 3);
            string path = TempFile();
            new Insurance().ExportToExcel(ds.GetXml(), path);
            ISheet sheet = Sheet(path);
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 2, ds.Tables[0], r, new[] { 0, 1, 22, 2, 3, 18, 19, 4, 5, 6, 7, 8, 9, 10, 11, 12, 23 }, "yyyyMMdd", "是", "否");

            FlexDoc doc = new Insurance().GetPrintDocument(ds.GetXml(), "610100", "某公司", "001", "法人", "2014-02");
            // Body column 4 shows table column 5.
            Assert.Equal("c5r1", Body(doc, 1, 4));
            // 200 + 9 with no decimals: body column 8 shows table column 9.
            Assert.Equal("209", Body(doc, 2, 8));
            // 200 + 13 with two decimals.
            Assert.Equal("213.00", Body(doc, 2, 12));
            Print(doc);

            // Ten text columns; column 2 marks rows 0 and 2 as 增员 and row 1 as 减员, which splits
            // them between the two people files.
            DataSet people = Plain(10, 3, (row, r) => row[2] = r == 1 ? "减员" : "增员");
            // Two rows of 38 text columns for the 险种 file.
            DataSet kinds = Plain(38, 2, (row, r) => { });
            string folder = Path.Combine(Path.GetTempPath(), "djz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Writes one file per kind into folder, each named by the period and the kind.
            new Insurance().ExportToDJZ(people, kinds, "2014-02", folder);
            ISheet added = Sheet(Path.Combine(folder, "社会保险-个体-2014-02-增员-存输.xls"));
            // LastRowNum 2 means rows 0 to 2: one heading row, then people rows 0 and 2.
            Assert.Equal(2, added.LastRowNum);
            Assert.Equal("c3r2", Text(added, 2, 0));
            // Sheet column 0 holds people column 3, and sheet column 9 holds people column 1.
            Assert.Equal("c1r2", Text(added, 2, 9));
            ISheet removed = Sheet(Path.Combine(folder, "社会保险-个体-2014-02-减员-存输.xls"));
            // The single 减员 row is people row 1, with people column 4 in sheet column 1.
            Assert.Equal(1, removed.LastRowNum);
            Assert.Equal("c4r1", Text(removed, 1, 1));
            ISheet changed = Sheet(Path.Combine(folder, "社会保险-个体-2014-02-险种-存输.xls"));
            // Here data starts on sheet row 2, so kinds row 1 sits there, with kinds column 36 in
            // sheet column 8.
            Assert.Equal("c36r1", Text(changed, 2, 8));

            string add, remove, modify;
            // The same three exports, written to files whose paths come back through the out
            // parameters.
            new Insurance().GetExportToTempFiles(people, kinds, "2014-02", out add, out remove, out modify);
            Assert.Equal("c3r0", Text(Sheet(add), 1, 0));
            Assert.Equal("c4r1", Text(Sheet(remove), 1, 1));
            // The temporary change file puts kinds column 37 in sheet column 9.
            Assert.Equal("c37r1", Text(Sheet(modify), 2, 9));
            // Removes the 社会保险 folder that the temporary-file export leaves beside the program.
            Directory.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "社会保险"), true);
            Directory.Delete(folder, true);
        }

        /// <summary>The summary merges rows with equal keys; the foreign one also keys on nationality.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PersonalTotalGroupsRowsByKey(bool local)
        {
            DataSet ds = local ? (DataSet)Fill(new LocalPersonalTaxDataset(), 4) : Fill(new ForeignPersonalTaxDataset(), 4);
            DataTable t = ds.Tables[0];
            foreach (string column in new[] { "身份证明号码", "所属时间起", "所属时间止", "税率", "速算扣除数" })
                for (int r = 1; r < 4; r++) t.Rows[r][column] = t.Rows[0][column];
            // Row 3's 速算扣除数 now differs, so it falls into a group of its own.
            t.Rows[3]["速算扣除数"] = 1m;
            // Foreign rows also key on 国籍, which only row 2 shares with row 0, giving groups {0,
            // 1, 2} and {3} locally but {0, 2}, {1} and {3} for foreign.
            if (!local) t.Rows[2]["国籍"] = t.Rows[0]["国籍"];

            DataTable total = new PersonalTotalReport().CreatReport(local, ds).Tables[0];
            Assert.Equal(local ? 2 : 3, total.Rows.Count);
            // The first summary row is row 0's group: 3 people locally, 2 for foreign.
            Assert.Equal(local ? 3 : 2, total.Rows[0]["汇总人数"]);
            decimal tax = 0;
            // The group's expected tax is the sum over rows 0 to 2, leaving out row 1 for foreign.
            for (int r = 0; r < 3; r++) if (local || r != 1) tax += (decimal)t.Rows[r]["应扣补退税额"];
            Assert.Equal(tax, total.Rows[0]["应扣补退税额"]);
            // The summary's 所得项目 column carries the shared 身份证明号码 value.
            Assert.Equal(t.Rows[0]["身份证明号码"], total.Rows[0]["所得项目"]);
            // Locally 国籍 comes out as an empty string.
            Assert.Equal(local ? "" : t.Rows[0]["国籍"], total.Rows[0]["国籍"]);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PersonalTotalReportExportsAndPrints(bool local)
        {
            DataSet ds = local ? (DataSet)Fill(new LocalPersonalTaxDataset(), 3) : Fill(new ForeignPersonalTaxDataset(), 3);
            string path = TempFile();
            PersonalTotalReport report = new PersonalTotalReport();
            report.ExportToExcel(ds.GetXml(), path, local);
            ISheet sheet = Sheet(path);
            Assert.Equal("个人所得税扣缴情况明细报表", sheet.SheetName);
            Assert.Equal("纳税人识别号", Text(sheet, 0, 0));
            // Each filled row has its own 身份证明号码 text, so the summary holds three one-row groups,
            // which are checked from sheet row 1.
            DataTable total = new PersonalTotalReport().CreatReport(local, ds).Tables[0];
            for (int r = 0; r < 3; r++)
                AssertRow(sheet, r + 1, total, r, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 11, 9, 10, 12 }, "yyyy-MM-dd", "是", "否");

            FlexDoc doc = report.GetPrintDocument(local, ds.GetXml(), "610100", "某公司", "张三", "2014-02");
            Assert.Equal("1", Body(doc, 2, 4));
            Assert.Equal(ds.Tables[0].Rows[2]["身份证明号码"], Body(doc, 2, 0));
            // Body column 1 shows 所属时间起 as yyyy-MM-dd.
            Assert.Equal(((DateTime)ds.Tables[0].Rows[1]["所属时间起"]).ToString("yyyy-MM-dd"), Body(doc, 1, 1));
            Print(doc);
        }
    }
}
