/*
 * Turns a merchant-registration DataSet, passed in as an XML string, into either an .xls workbook
 * or a FlexPrinter print document. Both paths parse the XML into a LocalPersonRegiestDataset and
 * read only its first table through a DataView. The shared aryIndex field maps table columns to
 * output columns. Excel gets all sixteen mapped columns, while the print document shows the first
 * fifteen. The printed header captions, built separately from the body grid, use the same column
 * percentages so the two line up.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using NHDigital.Spreadsheet;
using FlexPrinter;
using eTax3.Windows.Schema;
namespace eTax3.Facade
{
    #region 商户登记表报表
    public class LocalRegiestReport
    {
        /// <summary>
        /// Output column i reads table column aryIndex[i], so table column 0 is never shown. The
        /// first table must therefore have at least 17 columns for the Excel export and 16 for the
        /// print body.
        /// </summary>
        int[] aryIndex = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="dataSetXML">数据集XML字符串</param>
        /// <param name="excelFilePath">Excel保存文件路径</param>
        public void ExportToExcel(string dataSetXML, string excelFilePath)
        {
            // InferSchema lets ReadXml add tables and columns that the typed dataset does not
            // already define. Everything after this uses only Tables[0], so other tables in the
            // XML are ignored.
            StringReader srDataSet = new StringReader(dataSetXML);
            DataSet dsDataSet = new LocalPersonRegiestDataset();
            dsDataSet.ReadXml(srDataSet, System.Data.XmlReadMode.InferSchema);//创建Excel文件
            DataView dvDataView = new DataView(dsDataSet.Tables[0]);
            ExcelFile efExcel = new ExcelFile();
            ExcelWorksheetCollection ewcExcelWorkSheets = efExcel.Worksheets;
            ExcelWorksheet ewsSheet = ewcExcelWorkSheets.Add("商户登记");
            //生产Excel的标题格式
            CellStyle csTitleStyle = new CellStyle();
            csTitleStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            csTitleStyle.VerticalAlignment = VerticalAlignmentStyle.Center;
            csTitleStyle.Font.Weight = ExcelFont.BoldWeight;
            // Only the header cells get this shared style. Data cells get their borders set one
            // cell at a time in the row loop below.
            csTitleStyle.Borders.SetBorders(MultipleBorders.Outside, Color.Black, LineStyle.Thin);
            Color gray = Color.LightGray;
            csTitleStyle.FillPattern.SetSolid(gray);
            // Some titles contain \r\n, so wrapping is what splits them over two lines. The row
            // height is doubled below to leave room for them.
            csTitleStyle.WrapText = true;
            int intRowIndex = 0;
            string[] strTitle = new string[] { "序号", "登记序号", "主管税务所\r\n(科、分局)", "社会信用代码\r\n(纳税人识别号)", "营业执照注册号", "纳税人名称", "生产单位名称", "主行业类型", "定点生产零售企业类型", "纳税人是否暂未生产卷烟", "是否有出口卷烟\r\n委托权", "注册市", "生产经营地址", "所在省市", "仓储地址", "法定代表人（负责人）" };
            for (int i = 0; i < strTitle.Length; i++)
            {
                ewsSheet.Cells[0, i].Value = strTitle[i];
                ewsSheet.Cells[0, i].Style = csTitleStyle;
            }
            //第一行行高加倍
            ewsSheet.Rows[0].Height = ewsSheet.Rows[0].Height * 2;
            // Data starts on row 1 because row 0 holds the titles.
            intRowIndex = 1;
            //填充Excel的数据
            foreach (DataRowView drvRow in dvDataView)
            {
                for (int i = 0; i < aryIndex.Length; i++)
                {
                    // The row is read by position through aryIndex, not by column name, so the
                    // table's column order decides what lands under each title.
                    object objTmp = drvRow[aryIndex[i]];
                    //将bool类型值转型为是否
                    if (dvDataView.Table.Columns[aryIndex[i]].DataType == typeof(bool))
                        if (objTmp.ToString() == "")
                            objTmp = "";
                        else
                            objTmp = (bool)objTmp ? "是" : "否";
                    //将时间类型的值转型为yyyy-MM-dd字符串
                    if (dvDataView.Table.Columns[aryIndex[i]].DataType == typeof(System.DateTime) && objTmp.ToString() != "")
                        objTmp = ((System.DateTime)objTmp).ToString("yyyy-MM-dd");
                    //第三列设置为文本格式
                    if (i == 2)
                        ewsSheet.Columns[i].Style.NumberFormat = "@";
                    //填充列数据列值
                    ewsSheet.Cells[intRowIndex, i].Value = objTmp;
                    //设置单元格的边框样式
                    ewsSheet.Cells[intRowIndex, i].Style.Borders.SetBorders(MultipleBorders.Outside, Color.Black, LineStyle.Thin);
                }
                // With an empty view the loop never runs, and the file holds only the title row.
                intRowIndex++;
            }
            //设置列宽和对齐方式
            double[] widths = new double[] { 4.61, 4.89, 8.23, 3.57, 1.54, 5.58, 5.01, 7.37, 7.2, 4.2, 4.4, 3.34, 25.19, 3.45, 6.29, 5.12 };
            for (int i = 0; i < aryIndex.Length; i++)
            {
                // Each width in the widths array is scaled by 381.889 / 0.6 ≈ 636.48 and rounded
                // up. For example, 4.61 × 636.48 ≈ 2934.2 gives 2935 for column 0. The array has
                // one entry per aryIndex item.
                ewsSheet.Columns[i].Width = (int)Math.Ceiling(widths[i] * 381.889 / 0.6);
                switch (i)
                {
                    //设置对齐方式为水平局中
                    case 0://序号
                    // Columns not listed here keep the default horizontal alignment.
                    case 1://登记序号
                    case 4://营业执照注册号
                    case 5://纳税人名称
                    case 6://生产单位名称
                    case 10://是否有出口卷烟
                    case 11://注册市
                        ewsSheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                        break;
                    default: break;

                }
            }
            //设置适应每页的打印比例为60%
            ewsSheet.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            //设置打印方向为横向
            ewsSheet.PrintOptions.Portrait = false;
            //设置页宽度为一页
            ewsSheet.PrintOptions.FitWorksheetWidthToPages = 1;
            // Header and footer margins are the only page margins this code sets.
            ewsSheet.PrintOptions.FooterMargin = 0.4;
            ewsSheet.PrintOptions.HeaderMargin = 0.4;
            // SaveXls writes the legacy binary .xls format to the given path.
            efExcel.SaveXls(excelFilePath);
        }
        /// <summary>
        /// 获取打印对象
        /// </summary>
        /// <param name="dataSetXML">打印的数据集XML字符串</param>
        /// <returns>打印对象</returns>
        public FlexDoc GetPrintDocument(string nsrbm, string nsrmc, string dataSetXML, string QH)
        {
            // Parses the XML the same way as ExportToExcel, so the same column-count precondition
            // applies.
            StringReader srDataSet = new StringReader(dataSetXML);
            DataSet dsDataSet = new LocalPersonRegiestDataset();
            dsDataSet.ReadXml(srDataSet, System.Data.XmlReadMode.InferSchema);
            DataView dvDataView = new DataView(dsDataSet.Tables[0]);
            // The document is built from three sections: header, footer and body.
            FlexDoc flexDoc = new FlexDoc(true, "商户登记");
            BodySection bs = new BodySection();
            FooterSection fs = new FooterSection();
            HeaderSection hs = new HeaderSection();

            // The header stacks three bands: the report title with date and region, an 8-unit
            // blank band, then the taxpayer line and column captions.
            hs.Add(CreateTitle(QH));
            hs.Add(new BlankBand(8));
            hs.Add(CreateTitle(nsrbm,nsrmc));

            flexDoc.Header = hs;
            // CreateFooter and the header grids are created fresh on every call, so DateTime.Now
            // is read each time a document is built.
            fs.Add(CreateFooter());
            flexDoc.Footer = fs;
            bs.Add(CreateBodyGrid(dvDataView));
            flexDoc.Body = bs;
            // Zero spacing places the body grid right under the caption row of the header.
            flexDoc.HeaderToBodySpace = 0;
            return flexDoc;
        }
        /// <summary>
        /// 创建FlexPrinter的表头标题
        /// </summary>
        /// <param name="qh">区划名称</param>
        /// <returns>FlexGrid</returns>
        FlexGrid CreateTitle(string qh)
        {
            // The grid is 2 rows by 2 columns. The title is set alone in row 0, and the creation
            // date and region go left and right in row 1.
            FlexGrid fg = new FlexGrid(2, 2);
            Cell title = new Cell(fg, "商户登记表", new Font("微软雅黑", 11, FontStyle.Bold), 1, 2, HAlignFlag.Center);
            // ToLongDateString follows the current culture, so the date text depends on the
            // machine's regional settings.
            Cell date = new Cell(fg, "创建时间:" + DateTime.Now.ToLongDateString(), new Font("微软雅黑", 6), 1, 1, HAlignFlag.Left);
            Cell qhmc = new Cell(fg, "所属地区:" + qh, new Font("微软雅黑", 6), 1, 1, HAlignFlag.Right);
            title.Border = BordersEdgeFlag.None;
            date.Border = BordersEdgeFlag.None;
            qhmc.Border = BordersEdgeFlag.None;
            fg.SetCell(0, 0, title);
            fg.SetCell(1, 0, date);
            fg.SetCell(1, 1, qhmc);
            // The two columns split the width equally.
            fg.Columns.SetPercent(50, 50);
            return fg;
        }
        /// <summary>
        /// 创建纳税人信息和列标题
        /// </summary>
        /// <param name="nsrbm">纳税人识别号</param>
        /// <param name="nsrmc">纳税人名称</param>
        /// <returns>FlexGrid</returns>
        FlexGrid CreateTitle(string nsrbm,string nsrmc)
        {
            // These are fifteen captions, one per column of CreateBodyGrid. The sixteenth Excel
            // column (legal representative) has no caption here, and the print body leaves it out
            // too.
            string[] arrstr = { "序号", "登记序号", "所属税务所(科、分局)", "纳税人识别号", "营业执照注册号", "纳税人名称", "生产单位名称", "主行业类型", "定点生产零售企业类型", "实际从事卷烟生产的纳税人", "是否有出口卷烟委托权", "注册市", "生产经营地址", "所在省市", "仓储地址"};
            // The grid is 2 rows by 15 columns: row 0 holds the taxpayer line and row 1 holds the
            // captions.
            FlexGrid fg = new FlexGrid(2, arrstr.Length);
            Color white = Color.White;
            Cell nsrbmTitle = new Cell(fg, "纳税人识别号:", 1, 2, HAlignFlag.Center);
            Cell nsrbmValue = new Cell(fg, nsrbm, 1, 1, HAlignFlag.Left);
            Cell basicTitle = new Cell(fg, "一、基本情况", 1, 2, HAlignFlag.Center);
            Cell blank = new Cell(fg, "", 1, 2, HAlignFlag.Left);
            Cell nsrmcTitle = new Cell(fg, "纳税人名称:", 1, 2, HAlignFlag.Center);
            Cell nsrmcValue = new Cell(fg, nsrmc, 1, 6, HAlignFlag.Left);
            nsrbmTitle.BackColor = white;
            nsrbmValue.BackColor = white;
            basicTitle.BackColor = white;
            blank.BackColor = white;
            nsrmcTitle.BackColor = white;
            nsrmcValue.BackColor = white;
            // Row 0 cells start at columns 0, 2, 3, 5, 7 and 9, with last size arguments 2, 1, 2,
            // 2, 2 and 6. Each start equals the previous start plus that size, and 9 + 6 = 15
            // fills the row exactly. Changing one size means shifting the later starts.
            fg.SetCell(0, 0, nsrbmTitle);
            fg.SetCell(0, 2, nsrbmValue);
            fg.SetCell(0, 3, basicTitle);
            fg.SetCell(0, 5, blank);
            fg.SetCell(0, 7, nsrmcTitle);
            fg.SetCell(0, 9, nsrmcValue);
            // Caption i goes in column i, so the caption order must match the table columns at
            // aryIndex[0..14].
            for (var i = 0; i < arrstr.Length; i++)
            {
                Cell lable = new Cell(fg, arrstr[i], 1, 1, HAlignFlag.Center);
                lable.VAlign = VAlignFlag.Center; 
                lable.BackColor = white;
                fg.SetCell(1, i, lable);
            }
            // DefaultFont is set after the cells are built, and none of these cells passes its own
            // font.
            fg.DefaultFont = new Font("微软雅黑", 6, FontStyle.Bold);
            // These percentages add up to 99.99 and must stay identical to the ones in
            // CreateBodyGrid, or the captions drift away from the data columns.
            fg.Columns.SetPercent(4.61m, 5.39m, 8.53m, 5.57m, 2.54m, 5.58m, 5.01m, 8.57m, 5.70m, 4.20m, 4.40m, 5.34m, 24.81m, 3.45m, 6.29m);
            return fg;
        }
        /// <summary>
        /// 创建FlexPrinter的表尾
        /// </summary>
        /// <returns>FlexGrid</returns>
        FlexGrid CreateFooter()
        {
            // The footer is a 3×5 grid. Row 0 holds labels, row 1 holds today's date under the
            // first two labels plus two more labels, and row 2 is a rule line.
            FlexGrid fg = new FlexGrid(3, 5);
            Cell zhzdr = new Cell(fg, "制单人：", 1, 1, HAlignFlag.Left);
            Cell zhshr = new Cell(fg, "复核人：", 1, 1, HAlignFlag.Left);
            // The preparation-date cell is created with a first size argument of 2 and nothing is
            // set at (1, 2), so it fills both rows of column 2.
            Cell zhrq = new Cell(fg, "制单日期：", 2, 1, HAlignFlag.Center);
            Cell zdrq = new Cell(fg, "打印日期：", 1, 1, HAlignFlag.Left);
            Cell bt = new Cell(fg, "备 注：", 1, 1, HAlignFlag.Left);
            // Both date cells show the date when the document was built, formatted by the current
            // culture.
            Cell ks = new Cell(fg, DateTime.Now.ToLongDateString(), 1, 1, HAlignFlag.Right);
            Cell ys = new Cell(fg, DateTime.Now.ToLongDateString(), 1, 1, HAlignFlag.Right);
            Cell shr = new Cell(fg, "审核人：", 1, 1, HAlignFlag.Left);
            Cell shrq = new Cell(fg, "审核日期：", 1, 1, HAlignFlag.Left);
            Cell qk = new Cell(fg, "", 1, 5, HAlignFlag.Right);
            // CellType.Hr draws this row as a horizontal rule. It is created with a size of 5, so
            // it covers all five columns.
            qk.CellType = CellType.Hr;
            // The edges set on these cells form one box around columns 0–1 and another around
            // columns 3–4. Changing one cell's flags opens a gap in its box.
            zhzdr.Border = BordersEdgeFlag.Left | BordersEdgeFlag.Top;
            zhshr.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Top;
            zdrq.Border = BordersEdgeFlag.Top | BordersEdgeFlag.Bottom;
            bt.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Top | BordersEdgeFlag.Bottom;
            ks.Border = BordersEdgeFlag.Left | BordersEdgeFlag.Bottom;
            ys.Border = BordersEdgeFlag.Bottom;
            shr.Border = BordersEdgeFlag.Bottom;
            shrq.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Bottom;
            qk.Border = BordersEdgeFlag.None;
            fg.SetCell(0, 0, zhzdr);
            fg.SetCell(0, 1, zhshr);
            fg.SetCell(0, 2, zhrq);
            fg.SetCell(0, 3, zdrq);
            fg.SetCell(0, 4, bt);
            fg.SetCell(1, 0, ks);
            fg.SetCell(1, 1, ys);
            fg.SetCell(1, 3, shr);
            fg.SetCell(1, 4, shrq);
            fg.SetCell(2, 0, qk);
            fg.DefaultFont = new Font("微软雅黑", 6);
            fg.Columns.SetPercent(18.58m, 18.58m, 6.13m, 28.4m, 28.4m);
            return fg;
        }
        /// <summary>
        /// 创建FlexPrinter的Grid表格
        /// </summary>
        /// <param name="dataSource">DataView数据集合</param>
        /// <returns>FlexGrid</returns>
        FlexGrid CreateBodyGrid(DataView dataSource)
        {
            // Only the first aryIndex.Length − 1 = 15 mapped columns (table columns 1–15) are
            // bound, so the last one is dropped from the print.
            DataColumn[] dcDataColumn = new DataColumn[aryIndex.Length - 1];
            for (int i = 0; i < aryIndex.Length - 1; i++)
                dcDataColumn[i] = dataSource.Table.Columns[aryIndex[i]];
            DataSourceGrid dsg = new DataSourceGrid(dataSource, dcDataColumn);
            // With AutoHeight off, every row uses the fixed height of 11 set below, so long text
            // does not make a row taller.
            dsg.AutoHeight = false;
            dsg.DefaultFont = new Font("微软雅黑", 6);
            dsg.Columns.SetPercent(4.61m, 5.39m, 8.53m, 5.57m, 2.54m, 5.58m, 5.01m, 8.57m, 5.70m, 4.20m, 4.40m, 5.34m, 24.81m, 3.45m, 6.29m);
            dsg.DefaultRowHeight = 11;
            // Column 10 is the export-commission column, which ExportToExcel writes as a boolean.
            // This date format only changes values the grid treats as dates.
            dsg.SetColumnFormat(10, "yyyy-MM-dd");
            for (int i = 0; i < aryIndex.Length - 1; i++)
            {
                // The same grid column indices as the captions are used here. Columns 2, 3, 12, 13
                // and 14 keep the grid's default alignment.
                switch (i)
                {
                    //设置对齐方式为垂直水平局中
                    case 0://序号
                    case 1://登记序号
                    case 4://营业执照注册号
                    case 5://纳税人名称
                    case 6://生产单位名称
                    case 7://主行业
                    case 8://定点生产
                    case 9://生产卷烟
                    case 10://出口卷烟
                    case 11://注册市
                        dsg.SetColumnAlign(i, HAlignFlag.Center, VAlignFlag.Center);
                        break;
                    default: break;
                }
            }
            return dsg;
        }
    }
    #endregion
}
