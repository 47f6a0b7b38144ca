/*
 * Turns a foreign-income personal tax dataset, passed in as XML text, into either an .xls workbook
 * or a paginated print document. ExportToExcel does its own work end to end: it reads the XML,
 * writes a two-row header, writes one worksheet row per table row with the columns reordered
 * through an index map, then sets widths and print options and saves. GetPrintDocument reads the
 * XML and stores the dataset in the ds field, then assembles the header, footer and body from the
 * Build helpers. BuildBody reads that field, so the field must be set before BuildBody runs. Page
 * subtotals are computed during printing by a DrawSpecialCell handler that keeps its position in
 * pageStartRow.
 */
using System;
using System.Data;
using System.IO;

using FlexPrinter;
using NHDigital.Spreadsheet;
using System.Drawing;

namespace eTax3.Facade
{
    public class ForeignPersonalTax
    {
        /// <summary>
        /// Dataset last loaded by GetPrintDocument; BuildBody takes its column definitions from
        /// here rather than from a parameter.
        /// </summary>
        private eTax3.Windows.Schema.ForeignPersonalTaxDataset ds;
        /// <summary>
        /// Index of the first table row on the page being drawn. The DrawSpecialCell handler
        /// advances it after each page and resets it to 0 after the last page, and GetPrintDocument
        /// resets it before returning.
        /// </summary>
        private int pageStartRow;

        public ForeignPersonalTax()
        {
            pageStartRow = 0;
        }

        /// <summary>
        /// Loads the XML into a fresh local dataset, leaving the ds field untouched, and writes the
        /// first table to an .xls file at excelFilePath. Rows follow the DataView's default order.
        /// </summary>
        public void ExportToExcel(string dataSetXML, string excelFilePath)
        {
            StringReader strreader = new StringReader(dataSetXML);
            eTax3.Windows.Schema.ForeignPersonalTaxDataset ds = new eTax3.Windows.Schema.ForeignPersonalTaxDataset();
            ds.ReadXml(strreader, System.Data.XmlReadMode.InferSchema);
            DataView dv = new DataView(ds.Tables[0]);

            ExcelFile newFile = new ExcelFile();
            ExcelWorksheetCollection sheets = newFile.Worksheets;
            ExcelWorksheet worksheet = sheets.Add("5初申报报表-国（境）外所得个人所得税税额抵免计算申报表(A107201)");
            // One shared header style: bold, centred, with thin black grid borders, a light gray
            // fill and wrapped text. The same instance is assigned to every header cell.
            CellStyle style = new CellStyle();
            style.Font.Name = "宋体";
            style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            style.VerticalAlignment = VerticalAlignmentStyle.Center;
            style.Font.Weight = ExcelFont.BoldWeight;
            style.Borders.SetBorders(MultipleBorders.Horizontal | MultipleBorders.Vertical, Color.Black, LineStyle.Thin);
            Color gray = Color.LightGray;
            style.FillPattern.SetSolid(gray);
            style.WrapText = true;

            int rowIndex = 0;
            // One caption a column, in the export order of exportColumnIndex below.
            string[] bt = new string[] {"填报时间","税款所属时间起","税款所属时间止","第五行序号","国家（地区）","境外所得源泉扣缴的所得税额合计","不予抵免的所得税额=（4.2列)+（4.3列/5.2列）","可抵免境外所得税额=4.1列-4.4列","境外一次总所得额合计",
	    "证券代码","纳税人名称","投资者分类码","纳税人识别号","征收机构","纳税人手机号","纳税人邮箱",
	    "纳税人固定电话","纳税人固定电话分机","纳税人固定电话区号","联系人姓名","受益所有人权利行使情况","证件名称","证件编码","弥补以前年度亏损额合计",
	    "联系人电话","代理人姓名","代理人比例","代理人身份证件类型","代理人身份证件编码","代理人联系电话","代理人所属国家（地区）代码",
	    "期初余额","本期发生额合计","上期结转可抵免所得税额合计","本期准予抵免所得税额","本期实际抵免所得税额","其他抵免折算所得税额","本期结转下期可抵免所得税额","期末余额"
};
            // Captions 18–21 occupy only row 1, because row 0 above them holds two merged group
            // titles set after this loop. Every other caption is merged across rows 0 and 1 in its
            // own column.
            for (int i = 0; i < bt.Length; i++)
            {
                switch (i)
                {
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                        worksheet.Cells[1, i].Value = bt[i];
                        worksheet.Cells[1, i].Style = style;
                        break;
                    default:
                        CellRange cr = worksheet.Cells.GetSubrangeAbsolute(0, i, 1, i);
                        cr.Merged = true;
                        cr.Style = style;
                        cr.Value = bt[i];
                        break;
                }
            }
            // Each header row is set to twice its current height plus 30, so a height of 300
            // becomes 630, which leaves room for the wrapped captions.
            worksheet.Rows[0].Height = worksheet.Rows[0].Height * 2 + 30;
            worksheet.Rows[1].Height = worksheet.Rows[1].Height * 2 + 30;
            // The group title over columns 18–19 fills the row-0 gap left by the loop.
            CellRange range = worksheet.Cells.GetSubrangeAbsolute(0, 18, 0, 19);
            range.Merged = true;
            range.Style = style;
            range.Value = "代理人信息";
            // Second group title, over columns 20–21.
            range = worksheet.Cells.GetSubrangeAbsolute(0, 20, 0, 21);
            range.Merged = true;
            range.Style = style;
            range.Value = "境外所得税收抵免情况";

            // Data starts below the two header rows.
            rowIndex = 2;
            // Maps export column i to source column exportColumnIndex[i]; columns 33–38 are placed right
            // after 1–3 and column 39 after 17. Its length (39) also sets how many width entries
            // are read, so columnWidth must be at least this long.
            int[] exportColumnIndex = new int[] {1, 2, 3, 33, 34, 35, 36, 37, 38,  
	    4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17,  39, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
            foreach (DataRowView drv in dv)
            {
                for (int i = 0; i < exportColumnIndex.Length; i++)
                {
                    // Values are read by source column position, so moving columns in the dataset
                    // schema changes what lands under each caption.
                    object value = drv[exportColumnIndex[i]];

                    // Boolean cells become 是 or 否. A DBNull value prints as an empty string and
                    // stays empty, so the cast to bool is never tried on it.
                    if (drv.DataView.Table.Columns[exportColumnIndex[i]].DataType == typeof(System.Boolean))
                        if (value.ToString() == "") value = "";
                        else value = (bool)value ? "是" : "否";
                    // Non-empty dates are written as year-month-day text, which drops the time
                    // part.
                    if (drv.DataView.Table.Columns[exportColumnIndex[i]].DataType == typeof(System.DateTime) && value.ToString() != "")
                        value = ((DateTime)value).ToString("yyyy-MM-dd");

                    worksheet.Cells[rowIndex, i].Value = value;
                    // Each data cell gets its own border and font settings here instead of the
                    // gray header style.
                    worksheet.Cells[rowIndex, i].Style.Borders.SetBorders(MultipleBorders.Horizontal | MultipleBorders.Vertical, Color.Black, LineStyle.Thin);
                    worksheet.Cells[rowIndex, i].Style.Font.Name = "宋体";

                    Color yellow = Color.LightYellow;
                    // Export columns 32, 33, 37 and 38 are filled light yellow. Through the map
                    // these hold source columns 26, 27, 31 and 32, under the captions 本期发生额合计,
                    // 上期结转可抵免所得税额合计, 本期结转下期可抵免所得税额 and 期末余额.
                    switch (i)
                    {
                        case 32:
                        case 33:
                        case 37:
                        case 38:
                            worksheet.Cells[rowIndex, i].Style.FillPattern.SetSolid(yellow);
                            break;
                        default:
                            break;
                    }
                }
                rowIndex++;
            }
            // One width per export column, in the same order as bt and exportColumnIndex.
            double[] columnWidth = new double[] { 3.38 , 4.13 , 4.33 , 4.33 , 4.13 , 4.33 , 4.33 , 4.33 , 2.5 , 2.5 , 4.33 , 2.3 , 1.82 , 
                                                 2.3 , 3.93 , 3 , 2.83 , 2.83 , 4.69 , 4.69 , 4.69 , 4.69 , 4.69 , 2.4 , 3 , 2.9 , 3.05 , 
                                                 2.55 , 2 , 3.23 , 3.23 , 3.53 , 1.43 , 3.08 , 3.58 , 2.85 , 2.7 , 2.8 , 4.05 };
            // Each width is scaled by 338.92/0.6 and rounded up. For example, 3.38 × 338.92 / 0.6
            // ≈ 1909.25, which is stored as 1910, and 1.43 gives 808.
            for (int i = 0; i < exportColumnIndex.Length; i++)
                worksheet.Columns[i].Width =
                (int)Math.Ceiling(columnWidth[i] * 338.92 / 0.6);

            // Landscape layout, fitted to one page wide, with 0.4 header and footer margins.
            worksheet.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            worksheet.PrintOptions.Portrait = false;
            worksheet.PrintOptions.FitWorksheetWidthToPages = 1;
            worksheet.PrintOptions.FooterMargin = 0.4;
            worksheet.PrintOptions.HeaderMargin = 0.4;

            //generate excel file
            newFile.SaveXls(excelFilePath);
        }

        /// <summary>
        /// Builds a FlexDoc for printing. The title, taxpayer block and column header form the
        /// header section, the summary and signature block form the footer, and the data rows form
        /// the body. QH is printed after 所属年份 in the title.
        /// </summary>
        public FlexDoc GetPrintDocument(string nsrbm, string nsrmc, string dataSetXML, string QH)
        {
            // Statistics
            string a = "";
            int b = 0;
            string c = "";
            string d = "";
            string e = "";
            string f = "";
            // Statistics stays empty, so the agent seal line in the footer prints only its label.
            string Statistics = "";

            // 加载DataSet
            StringReader strreader = new StringReader(dataSetXML);
            eTax3.Windows.Schema.ForeignPersonalTaxDataset ds = new eTax3.Windows.Schema.ForeignPersonalTaxDataset();
            ds.ReadXml(strreader, System.Data.XmlReadMode.InferSchema);
            // This assignment must come before BuildBody, which reads its columns from the field.
            this.ds = ds;

            // 参数设置
            DataView dv = new DataView(ds.Tables[0]);
            FlexDoc doc = new FlexDoc(true, "微软雅黑");

            // Define Sections
            BodySection body = new BodySection();
            FooterSection footer = new FooterSection();
            HeaderSection header = new HeaderSection();

            header.Add(BuildTitle(QH));
            // nsrmc and nsrbm fill the name and ID cells; the a–f values are all empty or 0, so
            // the period row and the currency cell print blank or "0".
            header.Add(BuildBasicInfo(nsrbm, nsrmc, a, b, c, d, e, f));
            header.Add(BuildThead());

            // The footer's summary carries the grand total over all rows; the per-page figure
            // comes from the handler below.
            footer.Add(BuildSummaryLine(ds, Statistics));

            doc.Header = header;
            doc.Footer = footer;

            body.Add(BuildBody(dv));
            doc.Body = body;

            // No gap between the header grids and the body rows.
            doc.HeaderToBodySpace = 0;

            // Handles the footer cell that BuildSummaryLine marks as SpecialCell. It replaces that
            // cell's 审核意见 text with the sum of rows pageStartRow through the current body result's
            // end row.
            doc.DrawSpecialCell += delegate(object sender, DrawSpecialCellArgs args)
            {
                DrawResult dr = args.Cell.FlexGrid.Section.Doc.CurrentBodyResult;

                // With no body result, the cell keeps its text and pageStartRow does not move.
                if (dr != null)
                {
                    int iEndRow = dr.EndRowIndex;
                    // On the last page the range runs to the table's final row; for example, 25
                    // rows give an iEndRow of 24.
                    if (dr.IsEnd)
                        iEndRow = ds.个人所得税表.Rows.Count - 1;

                    decimal sum = 0;
                    // pageStartRow carries the first row of the current page between DrawSpecialCell
                    // calls, so pages must be drawn in order; e.g. page 1 ends at row 9, so page 2
                    // sums from row 10.
                    for (int i = pageStartRow; i <= iEndRow; i++)
                    {
                        // Per-page sum of column "应扣补退税额" over rows pageStartRow..iEndRow; an empty
                        // cell counts as 0, but any non-numeric text makes decimal.Parse throw
                        // during printing.
                        decimal price = ds.个人所得税表.Rows[i]["应扣补退税额"].ToString() == "" ? 0 : decimal.Parse(ds.个人所得税表.Rows[i]["应扣补退税额"].ToString());
                        sum += price;
                    }
                    // F2 has no thousands separator, unlike the grand total line, so 12345.6
                    // prints as 合计：12345.60.
                    args.Cell.Text = "合计：" + sum.ToString("F2");

                    // Resetting after the last page lets the document be drawn again from row 0.
                    if (dr.IsEnd)
                        pageStartRow = 0;
                    else
                        pageStartRow = iEndRow + 1;
                }
            };

            // Each new document starts at row 0, even if an earlier one stopped partway.
            pageStartRow = 0;
            return doc;
        }


        /// <summary>
        /// Three-row title grid. Row 0 holds the form title across all three columns. Row 1 holds
        /// the fill date, 所属年份 with QH, and a blank cell. Row 2 holds the currency note over two
        /// columns and a fixed 第1页 label.
        /// </summary>
        private FlexGrid BuildTitle(string QH)
        {
            FlexGrid g = new FlexGrid(3, 3);
            Cell c1 = new Cell(g, "国（境）外所得个人所得税税额抵免计算申报表(A107201)", new Font("微软雅黑", 11, FontStyle.Bold), 1, 3, HAlignFlag.Center);
            // The date is printed in the current culture's long date format at the moment the
            // document is built.
            Cell c2 = new Cell(g, "填报日期：" + DateTime.Now.ToLongDateString(), 1, 1, HAlignFlag.Left);
            Cell c3 = new Cell(g, "所属年份：" + QH, 1, 1, HAlignFlag.Center);
            Cell c4 = new Cell(g, " ", 1, 1, HAlignFlag.Left);
            // Joined, with two trailing spaces added, this gives "金额单位：人民币元  （列至角分）  ".
            string[] carr = new string[] { "金额单位：", "人民币元", "  ", "（列至角分）" };
            string cstr = "";
            for (int i = 0; i < carr.Length; i++)
                cstr += carr[i];
            cstr += "  ";
            Cell c5 = new Cell(g, cstr, 1, 2, HAlignFlag.Left);
            Cell c6 = new Cell(g, "第1页", 1, 1, HAlignFlag.Right);
            c1.Border = BordersEdgeFlag.All;
            c2.Border = BordersEdgeFlag.All;
            c3.Border = BordersEdgeFlag.All;
            c4.Border = BordersEdgeFlag.All;
            c5.Border = BordersEdgeFlag.All;
            c6.Border = BordersEdgeFlag.All;

            g.SetCell(0, 0, c1);
            g.SetCell(1, 0, c2);
            g.SetCell(1, 1, c3);
            g.SetCell(1, 2, c4);
            g.SetCell(2, 0, c5);
            g.SetCell(2, 2, c6);

            g.DefaultFont = new Font("微软雅黑", 8);
            // The middle column is widest; 28 + 44 + 28 = 100.
            g.Columns.SetPercent(28, 44, 28);
            return g;
        }

        /// <summary>
        /// Two-row, 12-column taxpayer block whose parameters do not fill cells in declaration
        /// order. StatisticsM, StatisticsN, StatisticsX, StatisticsY and StatisticsZ land in
        /// columns 1, 5, 7, 9 and 11 of the period row. Column 3 is always blank, and StatisticsK
        /// fills the five merged columns after 货币单位.
        /// </summary>
        private FlexGrid BuildBasicInfo(string nsrbm, string nsrmc, string StatisticsX, int StatisticsY, string StatisticsZ, string StatisticsM, string StatisticsN, string StatisticsK)
        {
            FlexGrid g = new FlexGrid(2, 12);
            g.SetCell(0, 0, new Cell(g, "税款所属时间：自", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 1, new Cell(g, StatisticsM, 1, 1, HAlignFlag.Left));
            g.SetCell(0, 2, new Cell(g, "年", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 3, new Cell(g, "", 1, 1, HAlignFlag.Left));
            g.SetCell(0, 4, new Cell(g, "月", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 5, new Cell(g, StatisticsN, 1, 1, HAlignFlag.Left));
            g.SetCell(0, 6, new Cell(g, "至", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 7, new Cell(g, StatisticsX, 1, 1, HAlignFlag.Left));
            g.SetCell(0, 8, new Cell(g, "年", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 9, new Cell(g, StatisticsY.ToString(), 1, 1, HAlignFlag.Left));
            g.SetCell(0, 10, new Cell(g, "月", 1, 1, HAlignFlag.Center));
            g.SetCell(0, 11, new Cell(g, StatisticsZ, 1, 1, HAlignFlag.Left));
            g.SetCell(1, 0, new Cell(g, "纳税人名称", 1, 1, HAlignFlag.Center));
            // The name cell spans columns 1–3, so columns 2 and 3 of row 1 get no cell of their
            // own and are not coloured below.
            g.SetCell(1, 1, new Cell(g, nsrmc, 1, 3, HAlignFlag.Left));
            g.SetCell(1, 4, new Cell(g, "纳税人识别号", 1, 1, HAlignFlag.Center));
            g.SetCell(1, 5, new Cell(g, nsrbm, 1, 1, HAlignFlag.Left));
            g.SetCell(1, 6, new Cell(g, "货币单位", 1, 1, HAlignFlag.Center));
            g.SetCell(1, 7, new Cell(g, StatisticsK, 1, 5, HAlignFlag.Left));
            // Only positions that hold a placed cell are given a white background; spanned
            // positions are skipped.
            Color white = Color.White;
            g.GetCell(0, 0).BackColor = white;
            g.GetCell(0, 1).BackColor = white;
            g.GetCell(0, 2).BackColor = white;
            g.GetCell(0, 3).BackColor = white;
            g.GetCell(0, 4).BackColor = white;
            g.GetCell(0, 5).BackColor = white;
            g.GetCell(0, 6).BackColor = white;
            g.GetCell(0, 7).BackColor = white;
            g.GetCell(0, 8).BackColor = white;
            g.GetCell(0, 9).BackColor = white;
            g.GetCell(0, 10).BackColor = white;
            g.GetCell(0, 11).BackColor = white;
            g.GetCell(1, 0).BackColor = white;
            g.GetCell(1, 1).BackColor = white;
            g.GetCell(1, 4).BackColor = white;
            g.GetCell(1, 5).BackColor = white;
            g.GetCell(1, 6).BackColor = white;
            g.GetCell(1, 7).BackColor = white;

            // The twelve percentages add up to 100.
            g.Columns.SetPercent(8.28M, 11.52M, 9.19M, 12.73M, 8.58M, 14.08M, 6.48M, 5.65M, 7.17M, 5.78M, 4.39M, 6.15M);
            g.DefaultFont = new Font("微软雅黑", 6);
            return g;
        }

        /// <summary>
        /// Two-row column header for the body grid, laid out to the same 33 column widths.
        /// </summary>
        private FlexGrid BuildThead()
        {
            string[] carr = new string[] {"第五行序号","国家（地区）","所得来源国（地区）名称",
                                        "境外世纪取得的所得额","抵免限额占应纳税额的比例","期初余额","可抵免境外所得","可抵免境外所得税额",
                                          "境外所得抵免限额","境外实际已纳所得税额","抵免方式","境外一次总所得额合计","弥补以前年度亏损额合计",
                                            "以前年度分国不分项可抵免税额合计","以前年度分项不分国可抵免税额合计",
                                          "第③列","第㉑列","第㉒列","（第⑦列-第③列）与第①列孰小",
                                          "","","","","","","","","","","","","",""};
            FlexGrid g = new FlexGrid(2, carr.Length);
            Color white = Color.White;
            // Captions 12–15 go in row 1 only; all others span both rows from row 0.
            for (int i = 0; i < carr.Length; i++)
                if (!(i == 12 || i == 13 || i == 14 || i == 15))
                {
                    Cell c = new Cell(g, carr[i], 2, 1, HAlignFlag.Center);
                    c.VAlign = VAlignFlag.Center;
                    c.BackColor = white;
                    g.SetCell(0, i, c);
                }
                else
                {
                    Cell c = new Cell(g, carr[i], 1, 1, HAlignFlag.Center);
                    c.VAlign = VAlignFlag.Center;
                    c.BackColor = white;
                    g.SetCell(1, i, c);
                }
            // Row-0 group titles: c11 sits over columns 12–13 and c12 over 14–15, above the
            // single-row captions.
            Cell c11 = new Cell(g, "『符合抵免条件的『间接抵免』境外所得可抵免税额或者超限额抵免额计算』", 1, 2, HAlignFlag.Center);
            Cell c12 = new Cell(g, "第十条第二项第（二）至（四）目", 1, 2, HAlignFlag.Center);
            c11.BackColor = white;
            c12.BackColor = white;
            g.SetCell(0, 12, c11);
            g.SetCell(0, 14, c12);
            // These are the same 33 percentages as in BuildBody, so header and data columns line
            // up; change both lists together.
            g.Columns.SetPercent(3.28M, 4.03M, 4.23M, 1.7M, 2.2M, 2.2M, 1.72M, 2.2M, 3.83M, 3M, 2.73M, 2.73M, 3.1M,
                                     4.59M, 4.59M, 4.69M, 2.4M, 3.69M, 3.00M, 2.9M, 3.05M, 2.55M, 2.0M, 3.13M, 3.13M, 3.43M, 1.43M, 3.08M, 3.58M, 2.85M, 2.7M, 2.8M, 3.55M);
            g.DefaultFont = new Font("微软雅黑", 6);
            return g;
        }
        /// <summary>
        /// Seven-row footer. It holds the per-page total cell and the grand total, then the
        /// signature, acceptance and agent lines. x is appended after the agent seal label, and the
        /// last cell prints the page number.
        /// </summary>
        private FlexGrid BuildSummaryLine(System.Data.DataSet ds, string x)
        {
            // Compute returns DBNull when the table has no rows or only empty values. Its ToString
            // is empty, so the total becomes 0.
            object objSum = ds.Tables[0].Compute("Sum(应扣补退税额)", null);
            // The cast to decimal requires the 应扣补退税额 column to be typed decimal; any other numeric
            // type throws here.
            decimal decSum = (objSum.ToString() == "" ? 0 : (decimal)objSum);
            FlexGrid g = new FlexGrid(7, 7);
            Cell c7 = new Cell(g, "审核意见", 1, 7, HAlignFlag.Center);
            // Marked SpecialCell so the DrawSpecialCell handler in GetPrintDocument fills in the
            // page subtotal.
            c7.CellType = CellType.SpecialCell;
            // Grand total with thousands separators, so 12345.6 prints as 合计：12,345.60.
            Cell c8 = new Cell(g, "合计：" + decSum.ToString("#,##0.00"), 1, 7, HAlignFlag.Center);
            c7.Font = new Font("微软雅黑", 8);
            c8.Font = new Font("微软雅黑", 8);
            // The copy note spans four rows, rows 2–5, down column 0 beside the signature lines.
            Cell c9 = new Cell(g, "此表一式二份，一份纳税人留存，一份主管税务机关留存。", 4, 1, HAlignFlag.Center);

            Cell c13 = new Cell(g, "纳税人或代理人（签字或盖章）：", 1, 3, HAlignFlag.Right);
            // The date blanks span rows 2–5 in column 4.
            Cell c14 = new Cell(g, "年      月      日", 4, 1, HAlignFlag.Center);
            Cell c17 = new Cell(g, "经办人：", 1, 2, HAlignFlag.Right);
            c13.Border = BordersEdgeFlag.All;
            c17.Border = BordersEdgeFlag.Right;
            Cell c18 = new Cell(g, "受理税务机关（章）：", 1, 3, HAlignFlag.Center);
            Cell c19 = new Cell(g, "受理人：", 1, 2, HAlignFlag.Center);
            c18.Border = BordersEdgeFlag.All;
            c19.Border = BordersEdgeFlag.Right;
            // Both acceptance columns print today's date in long format.
            Cell c20 = new Cell(g, DateTime.Now.ToLongDateString(), 1, 3, HAlignFlag.Right);
            Cell c21 = new Cell(g, DateTime.Now.ToLongDateString(), 1, 2, HAlignFlag.Right);
            c20.Border = BordersEdgeFlag.All;
            c21.Border = BordersEdgeFlag.Right;
            Cell c22 = new Cell(g, "代理机构（签章）：" + x, 1, 1, HAlignFlag.Left);
            Cell c23 = new Cell(g, "主管税务机关：", 1, 1, HAlignFlag.Left);
            Cell c24 = new Cell(g, "受理日期：", 1, 1, HAlignFlag.Left);
            Cell c25 = new Cell(g, "年 月 日", 1, 2, HAlignFlag.Left);
            c22.Border = BordersEdgeFlag.Bottom;
            c23.Border = BordersEdgeFlag.Bottom;
            c24.Border = BordersEdgeFlag.Bottom;
            c25.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Bottom;
            Cell c26 = new Cell(g, "代理人经办人：", 1, 2, HAlignFlag.Left);
            Cell c27 = new Cell(g, "联系电话：", 1, 2, HAlignFlag.Left);
            Cell c28 = new Cell(g, "", 1, 1, HAlignFlag.Left);
            Cell c29 = new Cell(g, "", 1, 1, HAlignFlag.Center);
            Cell c30 = new Cell(g, "", 1, 1, HAlignFlag.Right);
            // Page number cell, filled by the print engine.
            c30.CellType = CellType.PageNoCell;
            c26.Border = BordersEdgeFlag.Left | BordersEdgeFlag.Bottom;
            c27.Border = BordersEdgeFlag.Bottom;
            c28.Border = BordersEdgeFlag.Bottom;
            c29.Border = BordersEdgeFlag.Bottom;
            c30.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Bottom;

            g.SetCell(0, 0, c7);
            g.SetCell(1, 0, c8);
            g.SetCell(2, 0, c9);
            g.SetCell(2, 1, c13);
            g.SetCell(2, 4, c14);
            g.SetCell(2, 5, c17);
            g.SetCell(3, 1, c18);
            g.SetCell(3, 5, c19);
            g.SetCell(4, 1, c20);
            g.SetCell(4, 5, c21);
            g.SetCell(5, 1, c22);
            g.SetCell(5, 2, c23);
            g.SetCell(5, 3, c24);
            g.SetCell(5, 5, c25);
            g.SetCell(6, 0, c26);
            g.SetCell(6, 2, c27);
            g.SetCell(6, 4, c28);
            g.SetCell(6, 5, c29);
            g.SetCell(6, 6, c30);

            g.DefaultFont = new Font("微软雅黑", 6);
            // The seven percentages sum to 100.
            g.Columns.SetPercent(8M, 14M, 14M, 14M, 8M, 20M, 22M);
            return g;
        }

        /// <summary>
        /// Body grid bound to dv, with 33 columns taken from this.ds, so GetPrintDocument must have
        /// set the field first. Source columns 1–17 go to positions 0–16, column 39 goes to
        /// position 17, and columns 18–32 keep their own positions. Source columns 0 and 33–38 are
        /// not printed, while ExportToExcel does include 33–38.
        /// </summary>
        private DataSourceGrid BuildBody(DataView dv)
        {
            DataColumn[] columns = new DataColumn[33];
            for (int i = 1; i < 18; i++)
                columns[i - 1] = ds.个人所得税表.Columns[i];
            columns[17] = ds.个人所得税表.Columns[39];
            for (int i = 18; i < 33; i++)
                columns[i] = ds.个人所得税表.Columns[i];
            DataSourceGrid g = new DataSourceGrid(dv, columns);
            // Rows have a fixed 11-unit height rather than growing with their content.
            g.AutoHeight = false;
            g.DefaultRowHeight = 11;
            g.DefaultFont = new Font("微软雅黑", 6);




            g.Columns.SetPercent(3.28M, 4.03M, 4.23M, 1.70M, 2.20M, 2.20M, 1.72M, 2.20M, 3.83M, 3.00M, 2.73M, 2.73M, 3.1M,
                                 4.59M, 4.59M, 4.69M, 2.4M, 3.69M, 3.00M, 2.9M, 3.05M, 2.55M, 2.0M, 3.13M, 3.13M, 3.43M, 1.43M, 3.08M, 3.58M, 2.85M, 2.7M, 2.8M, 3.55M);
            // Formats apply to grid positions, not source columns; positions 10 and 11 are source
            // columns 11 and 12, shown as dates. N2 prints 1234.5 as 1,234.50 with the current
            // culture's separators, while positions 5 and 22 use four decimals.
            g.SetColumnFormat(4, "N2");
            g.SetColumnFormat(5, "N4");
            g.SetColumnFormat(6, "N2");
            g.SetColumnFormat(7, "N2");
            g.SetColumnFormat(9, "N2");
            g.SetColumnFormat(10, "yyyy-MM-dd");
            g.SetColumnFormat(11, "yyyy-MM-dd");
            g.SetColumnFormat(12, "N2");
            g.SetColumnFormat(13, "N2");
            g.SetColumnFormat(14, "N2");
            g.SetColumnFormat(15, "N2");
            g.SetColumnFormat(16, "N2");
            g.SetColumnFormat(17, "N2");
            g.SetColumnFormat(19, "N2");
            g.SetColumnFormat(20, "N2");
            g.SetColumnFormat(22, "N4");
            g.SetColumnFormat(23, "N2");
            g.SetColumnFormat(24, "N2");
            g.SetColumnFormat(25, "N2");
            g.SetColumnFormat(26, "N2");
            g.SetColumnFormat(27, "N2");
            g.SetColumnFormat(28, "N2");
            g.SetColumnFormat(29, "N2");
            g.SetColumnFormat(30, "N2");
            g.SetColumnFormat(31, "N2");
            g.SetColumnFormat(32, "N2");

            Color white = Color.White;
            // Positions 25–28, which are also source columns 25–28, get a white background.
            g.SetColumnBackColor(25, white);
            g.SetColumnBackColor(26, white);
            g.SetColumnBackColor(27, white);
            g.SetColumnBackColor(28, white);

            // Positions 0, 8, 9 and 21 are centred both horizontally and vertically.
            g.SetColumnAlign(0, HAlignFlag.Center, VAlignFlag.Center);
            g.SetColumnAlign(8, HAlignFlag.Center, VAlignFlag.Center);
            g.SetColumnAlign(9, HAlignFlag.Center, VAlignFlag.Center);
            g.SetColumnAlign(21, HAlignFlag.Center, VAlignFlag.Center);

            return g;
        }

    }

}
