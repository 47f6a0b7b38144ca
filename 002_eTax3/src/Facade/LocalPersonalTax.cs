/*
 * Turns personal income tax withholding rows, passed in as dataset XML, into either an .xls
 * worksheet or a FlexPrinter print document. Both paths load the XML into a
 * LocalPersonalTaxDataset and ignore any inline schema. Both then lay out a two-row column heading
 * over the same 28 data columns with matching width proportions; the export can add two more
 * columns when their data is present. GetPrintDocument stacks a title grid, a taxpayer grid and
 * the heading grid in the page header, puts the data rows in the body and a summary grid in the
 * footer. While the document is drawn, doc_DrawSpecialCell writes each page's tax subtotal into
 * the footer, reading the dataset and pageStartRow fields that GetPrintDocument sets, so
 * GetPrintDocument must run first.
 */
using System;
using System.Data;
using eTax3.Windows.Schema;
using System.Windows.Forms;
using FlexPrinter;
using System.Drawing;
using NHDigital.Spreadsheet;
using System.IO;

using System.Security.Authentication;
using System.Security;
using System.Security.Cryptography.X509Certificates;



namespace eTax3.Facade
{
    /// <summary>
    /// Holds the period string used for heading text and the state the footer subtotal needs across
    /// pages; pageStartRow is shared by every print document built from one instance.
    /// </summary>
    public class LocalPersonalTax
    {
        /// <summary>
        /// ExportToExcel and the parameterless GetFlexGrid parse this as a year from characters 0-3
        /// and a month from characters 5-6, so it needs at least seven characters with one
        /// separator, e.g. "2015-03" gives March 2015; a shorter string throws
        /// ArgumentOutOfRangeException, non-digits throw FormatException and a month outside 1-12
        /// makes the DateTime constructor throw.
        /// </summary>
        private string nsyf;//所属月份
        /// <summary>
        /// Loaded by GetPrintDocument and read later by doc_DrawSpecialCell while pages are drawn;
        /// it stays null until GetPrintDocument runs, and each call replaces it, so the handler
        /// sums whatever data the latest call loaded.
        /// </summary>
        private LocalPersonalTaxDataset localPersonalTaxDataSet;

        /// <summary>
        /// Index of the first table row on the page being drawn; doc_DrawSpecialCell moves it past
        /// each page and sets it back to 0 after the last page, and GetPrintDocument also clears
        /// it.
        /// </summary>
        private int pageStartRow = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="qh"></param>
        public LocalPersonalTax(string qh)
        {
            pageStartRow = 0;
            // No format check happens here; a bad period only fails later, when a heading is
            // built.
            this.nsyf = qh;//所属月份
        }

        #region 导出到Excel

        /// <summary>
        /// Writes every row of the XML data to one worksheet under a two-row heading and saves it
        /// as .xls at excelFilePath. A failure while writing rows is shown in a message box rather
        /// than thrown, and widths, print options and the save still run afterwards, so the file
        /// keeps the rows written before the failure.
        /// </summary>
        public void ExportToExcel(string dataSetXML, string excelFilePath)
        {
            StringReader sr = new StringReader(dataSetXML);
            DataSet dataSet = new LocalPersonalTaxDataset();
            // IgnoreSchema loads the data into the typed dataset's own columns, so the column
            // types the row loop tests, bool and DateTime, come from LocalPersonalTaxDataset
            // rather than from the XML.
            dataSet.ReadXml(sr, System.Data.XmlReadMode.IgnoreSchema);

            // An unfiltered, unsorted view, so rows are written in table order.
            DataView view = new DataView(dataSet.Tables[0]);
            
            ExcelFile ef = new ExcelFile();
            ExcelWorksheetCollection wsc = ef.Worksheets;
            ExcelWorksheet ws1 = wsc.Add("导出文件");

            // This one style object is given to every heading cell and merged range.
            CellStyle titleStyle = new CellStyle();
            titleStyle.Font.Name = "宋体";
            titleStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            titleStyle.VerticalAlignment = VerticalAlignmentStyle.Center;
            titleStyle.Font.Weight = ExcelFont.BoldWeight;
            titleStyle.Borders.SetBorders(MultipleBorders.All, Color.Black,
                    LineStyle.Thin);
            Color backColor1 = Color.LightGray;
            titleStyle.FillPattern.SetSolid(backColor1);
            titleStyle.WrapText = true;
            
            // When table column 29 or 30 (全年工作月份数, 入职日期) has a value in any row, the sheet gets
            // two extra columns (28 and 29) for them, titled 财产租赁所得 and 其他所得. Otherwise it has 28
            // columns, which match the printed layout.
            bool flag = dataSet.Tables[0].Select("全年工作月份数 is not null or 入职日期 is not null").Length > 0;
            // titleCount must agree with exportColumnIndex and columnWidth below. All three are sized by
            // the same flag: 30 entries when it is set, 28 when it is not.
            int titleCount = flag ? 30 : 28;
            int currentRow = 0;
            string[] strTitle = new string[titleCount];
            strTitle[0] = "1、基本信息";
            strTitle[1] = "2015年版（A表）";
            strTitle[2] = "（不分页以较小字号打印）";
            strTitle[3] = "扣缴义务人";
            strTitle[4] = "纳税人识别号";
            strTitle[5] = "（统一社会信用代码）";
            strTitle[6] = "税款所属期起";
            strTitle[7] = "税款所属期止";
            strTitle[8] = "填表日期";
            strTitle[9] = "国籍(地区)";
            strTitle[10] = "证件名称";
            strTitle[11] = "证件号码";
            strTitle[12] = "纳税人姓名";

            // Periods from February 2014 on get the heading with （人数）; e.g. "2014-01" gives the
            // shorter text and "2014-02" the longer one.
            DateTime dt = new DateTime(int.Parse(nsyf.Substring(0, 4)), int.Parse(nsyf.Substring(5, 2)), 1);
            if (dt >= new DateTime(2014, 2, 1))
                strTitle[13] = "绝大部分是外籍个人（人数）";
            else
                strTitle[13] = "绝大部分是外籍个人";
            strTitle[14] = "2、申报信息（第13至30列电脑自动生成，如有调整须重新计算）";
            strTitle[15] = "（一）基本情况";
            strTitle[16] = "项目及对应行次";
            strTitle[17] = "综合所得";
            strTitle[18] = "经营所得";
            strTitle[19] = "利息、股息、红利所得";
            strTitle[20] = "财产转让所得";
            strTitle[21] = "偶然所得";
            strTitle[22] = "合计";
            strTitle[23] = "单一投资者终止经营纳税人标注“Y”";
            strTitle[24] = "November";
            strTitle[25] = "December";
            strTitle[26] = "（二）已缴（退）税情况";
            strTitle[27] = "已缴（退）税额";
            if (flag)
            {
                strTitle[28] = "财产租赁所得";
                strTitle[29] = "其他所得";
            }
            // Heading cells normally merge rows 0 and 1 of their column. Columns 11-13, and 28-29
            // when present, fill only row 1, leaving row 0 for the group titles merged across them
            // below. When flag is false the array has 28 entries, so cases 28 and 29 are never
            // reached.
            for (int i = 0; i < strTitle.Length; i++)
            {
                switch (i)
                {
                    case 11:
                    case 12:
                    case 13:
                    case 28:
                    case 29:
                        ws1.Cells[1, i].Value = strTitle[i];
                        ws1.Cells[1, i].Style = titleStyle;
                        break;
                    default:
                        CellRange rangeX1 = ws1.Cells.GetSubrangeAbsolute(0, i, 1, i);
                        rangeX1.Merged = true;
                        rangeX1.Style = titleStyle;
                        rangeX1.Value = strTitle[i];
                        break;
                }
            }
            // The group title spans row 0 over columns 11-13, the cells the loop above left empty.
            CellRange range14 = ws1.Cells.GetSubrangeAbsolute(0, 11, 0, 13);
            range14.Merged = true;
            range14.Style = titleStyle;
            range14.Value = "四. 被投资单位信息";
            if (flag)
            {
                CellRange range29 = ws1.Cells.GetSubrangeAbsolute(0, 28, 0, 29);
                range29.Merged = true;
                range29.Style = titleStyle;
                range29.Value = "五. 备注";
            }
            // Data starts below the two heading rows.
            currentRow = 2;
            // 从w2列开始一直到w29列
            int[] exportColumnIndex;
            // exportColumnIndex[j] is the table column written to sheet column j. Table column 0
            // is never exported, and sheet columns 24-26 take table columns 27, 25 and 26 in that
            // order, e.g. sheet column 24 holds table column 27. Its length, 28 or 30, also bounds
            // the width loop below.
            if (flag) exportColumnIndex = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 27, 25, 26, 28, 29 ,30};
            else exportColumnIndex = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 27, 25, 26, 28 };
           

            try
            {
                foreach (DataRowView row in view)
                {
                    for (int j = 0; j < exportColumnIndex.Length; j++)
                    {
                        object objectValue = row[exportColumnIndex[j]];
                        // A null bool reads as "" through DBNull and is written as an empty
                        // string; true and false become Y and N.
                        if (row.DataView.Table.Columns[exportColumnIndex[j]].DataType == typeof(bool))
                        {
                            if (objectValue.ToString() == "")
                                objectValue = "";
                            else
                                objectValue = ((bool)objectValue) ? "Y" : "N";
                        }
                        // Non-null dates are written as yyyy-MM-dd text rather than as date
                        // values; values of every other type are written as they are.
                        if (row.DataView.Table.Columns[exportColumnIndex[j]].DataType == typeof(DateTime) && objectValue.ToString() != "")
                        {
                            objectValue = ((DateTime)objectValue).ToString("yyyy-MM-dd");
                        }
                        ws1.Cells[currentRow, j].Value = objectValue;
                        // Borders and font are set on each data cell because data rows do not use
                        // the heading style object.
                        ws1.Cells[currentRow, j].Style.Borders.SetBorders(
                    MultipleBorders.All, Color.Black, LineStyle.Thin);
                        ws1.Cells[currentRow, j].Style.Font.Name = "宋体";

                        // Sheet columns 21, 22, 23 and 27, which hold table columns 22, 23, 24 and
                        // 28, get a light yellow fill.
                        switch (j)
                        {
                            case 21:
                                ws1.Cells[currentRow, j].Style.FillPattern.SetSolid(
                            Color.LightYellow);
                                break;
                            case 22:
                                ws1.Cells[currentRow, j].Style.FillPattern.SetSolid(
                            Color.LightYellow);
                                break;
                            case 23:
                                ws1.Cells[currentRow, j].Style.FillPattern.SetSolid(
                            Color.LightYellow);
                                break;
                            case 27:
                                ws1.Cells[currentRow, j].Style.FillPattern.SetSolid(
                            Color.LightYellow);
                                break;
                        }
                        // j等于1是纳税人识别号，这一列要设置文字格式
                        if (j == 1)
                            ws1.Columns[j].Style.NumberFormat = "@";
                    }
                    // One sheet row per view row, directly under the previous one.
                    currentRow++;
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show("导出到excel时出现错误：" + exx.Message);
            }

            // The first 28 widths are the proportions the print grids pass to SetPercent and add
            // up to 100; the flag version appends 4.80 and 4.20 for the two extra columns. The
            // array needs at least as many entries as exportColumnIndex, which bounds the loop.
            double[] columnWidth = new double[] { 3.24, 8.00, 3.34, 3.54, 3.54, 3.00, 3.00, 2.71, 4.44, 3.44, 2.84, 3.5, 3.5, 3.00, 3.54, 3.54, 4.14, 2.94, 3.04, 3.16, 5.23, 2.41, 3.59, 3.39, 3.39, 3.39, 3.54, 3.61 };
            if (flag) columnWidth = new double[] { 3.24, 8.00, 3.34, 3.54, 3.54, 3.00, 3.00, 2.71, 4.44, 3.44, 2.84, 3.5, 3.5, 3.00, 3.54, 3.54, 4.14, 2.94, 3.04, 3.16, 5.23, 2.41, 3.59, 3.39, 3.39, 3.39, 3.54, 3.61,4.80,4.20 };
            // Each width is scaled by 381.889 / 0.6 and rounded up, e.g. 3.24 × 381.889 / 0.6 ≈
            // 2062.2 is stored as 2063, and 8.00 gives 5092.
            for (int col = 0; col < exportColumnIndex.Length; col++)
                ws1.Columns[col].Width = (int)Math.Ceiling((columnWidth[col] * 381.889) / 0.6);

            // Landscape, scaled to 60 percent and fitted to one page across, with 0.4 header and
            // footer margins.
            ws1.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            ws1.PrintOptions.Portrait = false;
            ws1.PrintOptions.FitWorksheetWidthToPages = 1;
            ws1.PrintOptions.FooterMargin = 0.4;
            ws1.PrintOptions.HeaderMargin = 0.4;
            // Saved in the .xls format whatever extension excelFilePath has.
            ef.SaveXls(excelFilePath);
        }

        #endregion

        #region 申报主函数

        /// <summary>
        /// Builds the print document: a header with title, taxpayer and column heading grids, a
        /// body with one grid row per table row, and a footer with the summary and per-page
        /// subtotal. QH only feeds the title line; the text for heading column 13 comes from the
        /// constructor's period.
        /// </summary>
        public FlexDoc GetPrintDocument(string nsrbm, string nsrmc, string dataSetXML,string QH)
        {
            // These locals are never assigned, so the taxpayer grid prints empty cells for the
            // strings and "0" for XUGW, and nothing is appended to the footer's signature label
            // from TBRQ.
            string SWJGZZMC = ""; int XUGW = 0; string SWDJZH = "";
            string NSRSBH = ""; string SKSSQQ = "", SKSSQZ = "", TBRQ = "";

            StringReader sr = new StringReader(dataSetXML);
            // Kept in the field rather than a local because doc_DrawSpecialCell reads it while the
            // returned document is drawn.
            localPersonalTaxDataSet = new LocalPersonalTaxDataset();
            localPersonalTaxDataSet.ReadXml(sr, System.Data.XmlReadMode.IgnoreSchema);
            DataView view = new DataView(localPersonalTaxDataSet.Tables[0]);

            FlexDoc doc = new FlexDoc(true, "个税打印");     // 普通模式
            BodySection body = new BodySection();
            FooterSection footer = new FooterSection();
            HeaderSection header = new HeaderSection();

            // Header grids stack in the order added: title, taxpayer details, then the two-row
            // column heading.
            header.Add(GetHeaderTitle(QH));

            header.Add(GetFlexGrid(nsrbm, nsrmc, NSRSBH, XUGW, SWJGZZMC, SWDJZH, SKSSQQ, SKSSQZ));
            header.Add(GetFlexGrid());

            // The footer grid holds the special cell that the handler hooked up below fills for
            // each page.
            footer.Add(GetPersonalTaxList(localPersonalTaxDataSet, TBRQ));

            doc.Header = header;
            doc.Footer = footer;
            //----------------样式一

            body.Add(GetFlexGrid(view));

            doc.Body = body;

            doc.HeaderToBodySpace = 0;
            // Each call hooks the handler onto its own new document; resetting pageStartRow lets
            // the first page's subtotal start at table row 0.
            doc.DrawSpecialCell += new FlexPrinter.FlexDoc.OnDrawSpecialCellHandler(doc_DrawSpecialCell);
            this.pageStartRow = 0;
            return doc;
        }

        /// <summary>
        /// Three-column title block with no borders. Row 0 holds the report name across all
        /// columns. Row 1 holds the fill date (the current date in the machine's long date format),
        /// the period and the money unit. Row 2 holds a multi-line signature block over the first
        /// two columns and the tax office stamp label on the right. Columns take 28, 44 and 28
        /// percent.
        /// </summary>
        private FlexGrid GetHeaderTitle(string qh)
        {
            FlexPrinter.FlexGrid FlexGrid1 = new FlexGrid(3, 3);
            Cell c0r0 = new Cell(FlexGrid1, "代扣代收个人所得税报告表", new Font("宋体", 8F, FontStyle.Bold), 1, 3, HAlignFlag.Center);
            Cell c0r1 = new Cell(FlexGrid1, "填表日期" + DateTime.Now.ToLongDateString(), 1, 1, HAlignFlag.Left);
            Cell c1r1 = new Cell(FlexGrid1, "所属期：" + qh, 1, 1, HAlignFlag.Center);
            Cell c2r1 = new Cell(FlexGrid1, "金额单位：元（列至角分）", 1, 1, HAlignFlag.Left);
            // Each part ends with its own CRLF, so the parts print on separate lines inside the
            // one cell.
            string[] strValue = new string[] { "扣缴义务人(单位公章)：\r\n", "经办人：                         联系电话：\r\n", "经办人（代征人）：                     代扣代收专用章：\r\n\r\n", "受理日期：    年  月  日" };
            string strView = "";
            for (int i = 0; i < strValue.Length; i++)
            {
                strView += strValue[i];
            }

            strView += "此栏打印完税证\r\n上的纳税人名称";
            Cell c2r0 = new Cell(FlexGrid1, strView, 1, 2, HAlignFlag.Left);
            Cell c2r2 = new Cell(FlexGrid1, "税务机关（章）", 1, 1, HAlignFlag.Right);
            c0r0.Border = BordersEdgeFlag.None;
            c0r1.Border = BordersEdgeFlag.None;
            c1r1.Border = BordersEdgeFlag.None;
            c2r1.Border = BordersEdgeFlag.None;
            c2r0.Border = BordersEdgeFlag.None;
            c2r2.Border = BordersEdgeFlag.None;

            FlexGrid1.SetCell(0, 0, c0r0);
            FlexGrid1.SetCell(1, 0, c0r1);
            FlexGrid1.SetCell(1, 1, c1r1);
            FlexGrid1.SetCell(1, 2, c2r1);
            FlexGrid1.SetCell(2, 0, c2r0);
            FlexGrid1.SetCell(2, 2, c2r2);

            FlexGrid1.DefaultFont = new Font("黑体", 6F);
            FlexGrid1.Columns.SetPercent(new decimal[] { 28, 44, 28 });

            return FlexGrid1;
        }

        /// <summary>
        /// Two-row taxpayer block of label and value pairs over 12 columns: labels sit in even
        /// columns and values in odd ones. In row 1 the first value spans columns 1-3 and the last
        /// spans columns 7-11 to fill the row. The 12 percentages add up to 100.
        /// </summary>
        private FlexGrid GetFlexGrid(string nsrbm, string nsrmc, string nSRSBH, int xUGW, string sWJGZZMC, string sWDJZH, string sKSSQQ, string sKSSQZ)
        {
            FlexGrid FlexGrid1 = new FlexGrid(2, 12);
            FlexGrid1.SetCell(0, 0, new Cell(FlexGrid1, "", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 1, new Cell(FlexGrid1, nsrbm, 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(0, 2, new Cell(FlexGrid1, "纳税人识别号", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 3, new Cell(FlexGrid1, "", 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(0, 4, new Cell(FlexGrid1, "登记注册类型", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 5, new Cell(FlexGrid1, nsrmc, 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(0, 6, new Cell(FlexGrid1, "主管所属分局", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 7, new Cell(FlexGrid1, nSRSBH, 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(0, 8, new Cell(FlexGrid1, "征收方式", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 9, new Cell(FlexGrid1, xUGW.ToString(), 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(0, 10, new Cell(FlexGrid1, "注册地址", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(0, 11, new Cell(FlexGrid1, sWJGZZMC, 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(1, 0, new Cell(FlexGrid1, "经营地址", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(1, 1, new Cell(FlexGrid1, sWDJZH, 1, 3, HAlignFlag.Left));
            FlexGrid1.SetCell(1, 4, new Cell(FlexGrid1, "联系电话", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(1, 5, new Cell(FlexGrid1, sKSSQQ, 1, 1, HAlignFlag.Left));
            FlexGrid1.SetCell(1, 6, new Cell(FlexGrid1, "联系人", 1, 1, HAlignFlag.Center));
            FlexGrid1.SetCell(1, 7, new Cell(FlexGrid1, sKSSQZ, 1, 5, HAlignFlag.Left));


            // Only the cells placed above get the white background.
            Color backColor1 = Color.White;
            FlexGrid1.GetCell(0, 0).BackColor = backColor1;
            FlexGrid1.GetCell(0, 1).BackColor = backColor1;
            FlexGrid1.GetCell(0, 2).BackColor = backColor1;
            FlexGrid1.GetCell(0, 3).BackColor = backColor1;
            FlexGrid1.GetCell(0, 4).BackColor = backColor1;
            FlexGrid1.GetCell(0, 5).BackColor = backColor1;
            FlexGrid1.GetCell(0, 6).BackColor = backColor1;
            FlexGrid1.GetCell(0, 7).BackColor = backColor1;
            FlexGrid1.GetCell(0, 8).BackColor = backColor1;
            FlexGrid1.GetCell(0, 9).BackColor = backColor1;
            FlexGrid1.GetCell(0, 10).BackColor = backColor1;
            FlexGrid1.GetCell(0, 11).BackColor = backColor1;
            FlexGrid1.GetCell(1, 0).BackColor = backColor1;
            FlexGrid1.GetCell(1, 1).BackColor = backColor1;
            FlexGrid1.GetCell(1, 4).BackColor = backColor1;
            FlexGrid1.GetCell(1, 5).BackColor = backColor1;
            FlexGrid1.GetCell(1, 6).BackColor = backColor1;
            FlexGrid1.GetCell(1, 7).BackColor = backColor1;
            FlexGrid1.Columns.SetPercent(new decimal[] { (decimal)8.28, (decimal)11.52, (decimal)9.19, (decimal)12.73, (decimal)8.58, (decimal)14.08, (decimal)6.48, (decimal)5.65, (decimal)7.17, (decimal)5.78, (decimal)4.39, (decimal)6.15 });
            FlexGrid1.DefaultFont = new Font("宋体", 6F);
            return FlexGrid1;
        }

        /// <summary>
        /// Two-row column heading over the same 28 columns and width proportions as the body grid,
        /// so headings line up with the data. Unlike ExportToExcel it never adds columns 28 and 29.
        /// </summary>
        private FlexGrid GetFlexGrid()
        {
            string[] strTitle = new string[28];
            strTitle[0] = "1、基本信息";
            strTitle[1] = "2015年版（A表）";
            strTitle[2] = "（不分页以较小字号打印）";
            strTitle[3] = "扣缴义务人";
            strTitle[4] = "纳税人识别号";
            strTitle[5] = "（统一社会信用代码）";
            strTitle[6] = "税款所属期起";
            strTitle[7] = "税款所属期止";
            strTitle[8] = "填表日期";
            strTitle[9] = "国籍(地区)";
            strTitle[10] = "证件名称";
            strTitle[11] = "证件号码";
            strTitle[12] = "纳税人姓名";

            DateTime dt = new DateTime(int.Parse(nsyf.Substring(0, 4)), int.Parse(nsyf.Substring(5, 2)), 1);
            if (dt >= new DateTime(2014, 2, 1))
                strTitle[13] = "绝大部分是外籍个人（人数）";
            else
                strTitle[13] = "绝大部分是外籍个人";
            strTitle[14] = "2、申报信息（第13至30列电脑自动生成，如有调整须重新计算）";
            strTitle[15] = "（一）基本情况";
            strTitle[16] = "项目及对应行次";
            strTitle[17] = "综合所得";
            strTitle[18] = "经营所得";
            strTitle[19] = "利息、股息、红利所得";
            strTitle[20] = "财产转让所得";
            strTitle[21] = "偶然所得";
            strTitle[22] = "合计";
            strTitle[23] = "单一投资者终止经营纳税人标注“Y”";
            strTitle[24] = "November";
            strTitle[25] = "December";
            strTitle[26] = "（二）已缴（退）税情况";
            strTitle[27] = "已缴（退）税额";

            FlexPrinter.FlexGrid FlexGrid1 = new FlexGrid(2, strTitle.Length);
            Color backColor1 = Color.White;
            for (int i = 0; i < strTitle.Length; i++)
            {
                // Cells spanning two rows sit in row 0; columns 11-13 take single cells in row 1,
                // under the group title added after the loop.
                if (i != 11 && i != 12 && i != 13)
                {
                    Cell opFlexGrid = new Cell(FlexGrid1, strTitle[i], 2, 1, HAlignFlag.Center);
                    opFlexGrid.VAlign = VAlignFlag.Center;
                    opFlexGrid.BackColor = Color.White;
                    FlexGrid1.SetCell(0, i, opFlexGrid);

                }
                else
                {
                    Cell opFlexGrid = new Cell(FlexGrid1, strTitle[i], 1, 1, HAlignFlag.Center);
                    opFlexGrid.VAlign = VAlignFlag.Center;
                    opFlexGrid.BackColor = backColor1;
                    FlexGrid1.SetCell(1, i, opFlexGrid);

                }
            }
            Cell c03 = new Cell(FlexGrid1, "四. 被投资单位信息", 1, 3, HAlignFlag.Center);
            c03.BackColor = backColor1;
            FlexGrid1.SetCell(0, 11, c03);
            // The same 28 proportions as the body grid; they add up to 100.
            FlexGrid1.Columns.SetPercent(new decimal[] { (decimal)3.24, (decimal)8.00, (decimal)3.34, (decimal)3.54, (decimal)3.54, (decimal)3, (decimal)3, (decimal)2.71, (decimal)4.44, (decimal)3.44, (decimal)2.84, (decimal)3.5, (decimal)3.5, (decimal)3, (decimal)3.54, (decimal)3.54, (decimal)4.14, (decimal)2.94, (decimal)3.04, (decimal)3.16, (decimal)5.23, (decimal)2.41, (decimal)3.59, (decimal)3.39, (decimal)3.39, (decimal)3.39, (decimal)3.54, (decimal)3.61 });
            FlexGrid1.DefaultFont = new Font("宋体", 6F);
            return FlexGrid1;
        }

        /// <summary>
        /// Seven-column footer with the whole-batch total, name, month and date labels, signature
        /// fields, and one SpecialCell whose text doc_DrawSpecialCell writes for each page.
        /// </summary>
        private FlexGrid GetPersonalTaxList(DataSet dataSet, string TBRQ)
        {
            // A sum over no rows or only nulls gives DBNull, whose text is "", so the total falls
            // back to 0; otherwise the result is unboxed as decimal, which needs the column to be
            // decimal-typed.
            object sum = dataSet.Tables[0].Compute("Sum(应扣补退税额)", null);

            decimal sumed = sum.ToString() == "" ? 0 : (decimal)sum;
            FlexPrinter.FlexGrid FlexGrid1 = new FlexGrid(7, 7);
            Cell c0r0 = new Cell(FlexGrid1, "个人所得税明细表", 1, 7, HAlignFlag.Center);
            c0r0.CellType = CellType.FanWen;

            // "n" adds group separators and two decimals in the current culture, e.g. 1234.5
            // prints as 1,234.50 in an English culture. This is the total over all rows, unlike
            // the per-page subtotal.
            Cell c1r0 = new Cell(FlexGrid1, "本次申报金额 " + sumed.ToString("n"), 1, 7, HAlignFlag.Center);

            c0r0.Font = new Font("宋体", 8F);
            c1r0.Font = new Font("宋体", 8F);

            Cell c2r0 = new Cell(FlexGrid1, "纳税人姓名", 4, 1, HAlignFlag.Center);
            Cell c2r1 = new Cell(FlexGrid1, "所属月份", 1, 3, HAlignFlag.Right);

            Cell c2r4 = new Cell(FlexGrid1, "金额单位（列至角分）", 4, 1, HAlignFlag.Center);
            Cell c2r5 = new Cell(FlexGrid1, "所属月份", 1, 2, HAlignFlag.Right);
            c2r1.Border = BordersEdgeFlag.None;
            c2r5.Border = BordersEdgeFlag.Right;

            Cell c3r1 = new Cell(FlexGrid1, "申报日期", 1, 3, HAlignFlag.Center);
            Cell c3r5 = new Cell(FlexGrid1, "申报日期", 1, 2, HAlignFlag.Center);
            c3r1.Border = BordersEdgeFlag.None;
            c3r5.Border = BordersEdgeFlag.Right;

            // The date is taken when the grid is built, in the machine's long date format.
            Cell c4r1 = new Cell(FlexGrid1, System.DateTime.Now.ToLongDateString(), 1, 3, HAlignFlag.Right);
            Cell c4r5 = new Cell(FlexGrid1, System.DateTime.Now.ToLongDateString(), 1, 2, HAlignFlag.Right);
            c4r1.Border = BordersEdgeFlag.None;
            c4r5.Border = BordersEdgeFlag.Right;

            Cell c5r1 = new Cell(FlexGrid1, "扣缴义务人复核签名：" + TBRQ, 1, 1, HAlignFlag.Left);
            Cell c5r2 = new Cell(FlexGrid1, "填  报", 1, 1, HAlignFlag.Left);
            Cell c5r3 = new Cell(FlexGrid1, "", 1, 1, HAlignFlag.Left);
            Cell c5r5 = new Cell(FlexGrid1, "女", 1, 2, HAlignFlag.Left);
            c5r1.Border = BordersEdgeFlag.Bottom;
            c5r2.Border = BordersEdgeFlag.Bottom;
            c5r3.Border = BordersEdgeFlag.Bottom;
            c5r5.Border = BordersEdgeFlag.Bottom | BordersEdgeFlag.Right;
            Cell c6r0 = new Cell(FlexGrid1, "代扣代收税款专用章", 1, 2, HAlignFlag.Left);
            Cell c6r2 = new Cell(FlexGrid1, "接收人：", 1, 2, HAlignFlag.Left);
            Cell c6r4 = new Cell(FlexGrid1, "审核人：", 1, 1, HAlignFlag.Left);
            Cell c6r5 = new Cell(FlexGrid1, "经办人", 1, 1, HAlignFlag.Center);
            Cell c6r6 = new Cell(FlexGrid1, "", 1, 1, HAlignFlag.Right);
            // Marked SpecialCell so it is drawn through the document's DrawSpecialCell event,
            // where the handler replaces its empty text with the page subtotal.
            c6r6.CellType = CellType.SpecialCell;
            c6r0.Border = BordersEdgeFlag.Bottom | BordersEdgeFlag.Left;
            c6r2.Border = BordersEdgeFlag.Bottom;
            c6r4.Border = BordersEdgeFlag.Bottom;
            c6r5.Border = BordersEdgeFlag.Bottom;
            c6r6.Border = BordersEdgeFlag.Bottom | BordersEdgeFlag.Right;

            //设置格子
            FlexGrid1.SetCell(0, 0, c0r0);
            FlexGrid1.SetCell(1, 0, c1r0);
            FlexGrid1.SetCell(2, 0, c2r0);
            FlexGrid1.SetCell(2, 1, c2r1);
            FlexGrid1.SetCell(2, 4, c2r4);
            FlexGrid1.SetCell(2, 5, c2r5);
            FlexGrid1.SetCell(3, 1, c3r1);
            FlexGrid1.SetCell(3, 5, c3r5);
            FlexGrid1.SetCell(4, 1, c4r1);
            FlexGrid1.SetCell(4, 5, c4r5);
            FlexGrid1.SetCell(5, 1, c5r1);
            FlexGrid1.SetCell(5, 2, c5r2);
            FlexGrid1.SetCell(5, 3, c5r3);
            FlexGrid1.SetCell(5, 5, c5r5);
            FlexGrid1.SetCell(6, 0, c6r0);
            FlexGrid1.SetCell(6, 2, c6r2);
            FlexGrid1.SetCell(6, 4, c6r4);
            FlexGrid1.SetCell(6, 5, c6r5);
            FlexGrid1.SetCell(6, 6, c6r6);
            FlexGrid1.DefaultFont = new Font("黑体", 6F);
            // The seven percentages add up to 100.
            FlexGrid1.Columns.SetPercent(new decimal[] { (decimal)8, (decimal)14, (decimal)14, (decimal)14, (decimal)8, (decimal)20, (decimal)22 });
            return FlexGrid1;
        }

        /// <summary>
        /// Body grid bound to the view, showing table columns 1-28 in table order, so grid column k
        /// shows table column k+1. Unlike the Excel export, columns 25-27 keep table order and
        /// table columns 29 and 30 are never printed. Rows have a fixed height of 11 rather than a
        /// height sized to their text.
        /// </summary>
        private FlexGrid GetFlexGrid(DataView srbdataView)
        {

            DataColumn[] columns = new DataColumn[28];
            for (int i = 1; i < 29; i++)
            {
                columns[i - 1] = srbdataView.Table.Columns[i];
            }
            DataSourceGrid FlexGrid1 = new DataSourceGrid(srbdataView, columns);
            FlexGrid1.AutoHeight = false;
            FlexGrid1.DefaultRowHeight = 11;
            FlexGrid1.DefaultFont = new Font("宋体", 6F);
            FlexGrid1.Columns.SetPercent(new decimal[] { (decimal)3.24, (decimal)8.00, (decimal)3.34, (decimal)3.54, (decimal)3.54, (decimal)3, (decimal)3, (decimal)2.71, (decimal)4.44, (decimal)3.44, (decimal)2.84, (decimal)3.5, (decimal)3.5, (decimal)3, (decimal)3.54, (decimal)3.54, (decimal)4.14, (decimal)2.94, (decimal)3.04, (decimal)3.16, (decimal)5.23, (decimal)2.41, (decimal)3.59, (decimal)3.39, (decimal)3.39, (decimal)3.39, (decimal)3.54, (decimal)3.61 });
            // Format indices are grid columns, so 5 and 6 are table columns 6 and 7, printed as
            // dates. Columns 8-16 and 18-27 print with two decimals, and columns 0-4, 7 and 17 get
            // no format.
            FlexGrid1.SetColumnFormat(5, "yyyy年MM月dd日");
            FlexGrid1.SetColumnFormat(6, "yyyy年MM月dd日");

            FlexGrid1.SetColumnFormat(8, "N2");
            FlexGrid1.SetColumnFormat(9, "N2");
            FlexGrid1.SetColumnFormat(10, "N2");
            FlexGrid1.SetColumnFormat(11, "N2");
            FlexGrid1.SetColumnFormat(12, "N2");
            FlexGrid1.SetColumnFormat(13, "N2");
            FlexGrid1.SetColumnFormat(14, "N2");
            FlexGrid1.SetColumnFormat(15, "N2");
            FlexGrid1.SetColumnFormat(16, "N2");

            FlexGrid1.SetColumnFormat(18, "N2");
            FlexGrid1.SetColumnFormat(19, "N2");
            FlexGrid1.SetColumnFormat(20, "N2");
            FlexGrid1.SetColumnFormat(21, "N2");
            FlexGrid1.SetColumnFormat(22, "N2");
            FlexGrid1.SetColumnFormat(23, "N2");
            FlexGrid1.SetColumnFormat(24, "N2");
            FlexGrid1.SetColumnFormat(25, "N2");
            FlexGrid1.SetColumnFormat(26, "N2");
            FlexGrid1.SetColumnFormat(27, "N2");
            Color backColor1 = Color.White;
            // Grid columns 21-24 get an explicit white background.
            FlexGrid1.SetColumnBackColor(21, backColor1);
            FlexGrid1.SetColumnBackColor(22, backColor1);
            FlexGrid1.SetColumnBackColor(23, backColor1);
            FlexGrid1.SetColumnBackColor(24, backColor1);
            // Columns 0, 3, 4, 7 and 17 are centred both ways; the rest keep the grid's default
            // alignment.
            FlexGrid1.SetColumnAlign(0, HAlignFlag.Center, VAlignFlag.Center);
            FlexGrid1.SetColumnAlign(3, HAlignFlag.Center, VAlignFlag.Center);//证件号码	证件号码
            FlexGrid1.SetColumnAlign(4, HAlignFlag.Center, VAlignFlag.Center);
            FlexGrid1.SetColumnAlign(7, HAlignFlag.Center, VAlignFlag.Center);
            FlexGrid1.SetColumnAlign(17, HAlignFlag.Center, VAlignFlag.Center);

            return FlexGrid1;
        }

        #endregion

        /// <summary>
        /// Sums 应扣补退税额 over the rows printed on the current page. pageStartRow holds the first table row
        /// of the page being drawn, and EndRowIndex gives the last row. The sum assumes the body
        /// grid shows rows in table order, one per table row.
        /// </summary>
        private void doc_DrawSpecialCell(object sender, FlexPrinter.DrawSpecialCellArgs e)
        {
            // The body result for the page being drawn; when it is null the special cell keeps its
            // current text and pageStartRow does not move.
            FlexPrinter.DrawResult dr = e.Cell.FlexGrid.Section.Doc.CurrentBodyResult;
            if (dr != null)
            {
                int endRowIndex = dr.EndRowIndex;
                // On the last page the sum runs to the final table row, whatever EndRowIndex says.
                if (dr.IsEnd)
                    endRowIndex = localPersonalTaxDataSet.个人所得税表.Rows.Count - 1;
                decimal pageSum = 0;//本次申报总和
                // Example: with 45 rows and pages ending at rows 19 and 39, the first page sums
                // rows 0-19, the second 20-39, and the last page, marked IsEnd, sums rows 40-44.
                for (int i = pageStartRow; i <= endRowIndex; i++)
                {

                    // A null amount reads as "" and counts as 0; other values go through their
                    // string form and decimal.Parse, which uses the current culture.
                    decimal rowAmount = (localPersonalTaxDataSet.个人所得税表.Rows[i]["应扣补退税额"].ToString() == "") ? 0 : decimal.Parse(localPersonalTaxDataSet.个人所得税表.Rows[i]["应扣补退税额"].ToString());
                    pageSum += rowAmount;
                }
                e.Cell.Text = "本次申报金额：" + pageSum.ToString("n");
                // After the last page the start goes back to 0, so drawing the document again
                // starts from the first row; otherwise the next page starts right after this
                // page's last row.
                if (dr.IsEnd)
                    pageStartRow = 0;
                else
                    pageStartRow = endRowIndex + 1;
            }
        }
    }

}
