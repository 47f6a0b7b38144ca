/*
 * Turns a personal income tax data set, given as XML, into a summary that is exported to an Excel
 * sheet or built as a printable FlexDoc. CreatReport merges source rows that share a taxpayer id,
 * period start and end, nationality, rate and deduction value into one row, counting them and
 * summing their amounts. ExportToExcel and GetPrintDocument each parse the XML into a local or
 * foreign typed data set, call CreatReport, then lay out the result. Both outputs use the Index
 * array, so printed columns follow one shared order, and PopulateDetailGrid reads its columns from
 * the dsReport table that CreatReport last filled.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NHDigital.Spreadsheet;
using FlexPrinter;
using System.Drawing;
using eTax3.Common;
using eTax3.Windows.Schema;

namespace eTax3.Facade
{
	/// <summary>
	/// Holds two pieces of state: dsReport, the summary table written by CreatReport and read again
	/// by PopulateDetailGrid, and Index, which maps each output column to a summary table column.
	/// In Index, output column 9 takes table column 11, column 10 takes table column 9 and column
	/// 11 takes table column 10; every other output column keeps its table position.
	/// </summary>
	public class PersonalTotalReport
	{
        //报表数据集
		PersonalTotalDataset dsReport;

        //在index中设置每列的打印顺序，0表示纳税人识别号，……，12表示应补退税额
        int [] Index = {0, 1, 2, 3, 4, 5, 6, 7, 8, 11,9, 10, 12 };

        /// <summary>
        /// 构造函数
        /// </summary>
		public PersonalTotalReport()
		{
			// CreatReport replaces this data set on each call, so this instance only serves until
			// the first report is built.
			dsReport = new PersonalTotalDataset();
        }

        /// <summary>
        /// 创建报表的结果集
        /// </summary>
        /// <param name="isLocal">本地还是涉外</param>
        /// <param name="reportDataset">数据</param>
        /// <returns>返回报表结果集</returns>
        public DataSet CreatReport(bool isLocal, DataSet reportDataset)
        {
            string nsrsbh = "";
            DateTime ssrq1 = new DateTime();
            DateTime ssrq2 = new DateTime();
            string gjdqdm = "";
            // The key values and the amounts of the current source row; each is set again for
            // every row in the loop.
            decimal rate, jyjlzgs, sds, jmse, sl, zxkc, fjkc, sbj;

            DataRow readDr;
            int sl_count;
            // The running totals already stored in a matched summary row; they are read before
            // this row's amounts are added.
            decimal sl_sum, sds_sum, jmse_sum, zxkc_sum, fjkc_sum, sbj_sum;
            // PopulateDetailGrid takes its DataColumn objects from this field, so it must run
            // after this call for its columns to belong to the table that the returned data set
            // holds.
            dsReport = new PersonalTotalDataset();

            // Only the first table of the input is read, and its rows are merged in the order they
            // appear.
            foreach (DataRow row in reportDataset.Tables[0].Rows)
            {
                nsrsbh = row[PersonalTotalDataset.FIELD_纳税人识别号].ToString();
                ssrq1 = (DateTime)row[PersonalTotalDataset.FIELD_所属时间起];
                ssrq2 = (DateTime)row[PersonalTotalDataset.FIELD_所属时间止];
                gjdqdm = "";
                // For local reports the nationality stays empty, so rows that differ only in
                // nationality fall into one group.
                if (!isLocal) gjdqdm = row[PersonalTotalDataset.FIELD_国籍].ToString();
                // A DBNull cell gives "" from ToString(), so empty cells count as 0; a non-empty
                // cell is unboxed, which needs it to hold a decimal, or the cast throws.
                rate = row[PersonalTotalDataset.FIELD_税率].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_税率];
                jyjlzgs = row[PersonalTotalDataset.FIELD_减除金额].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_减除金额];
                sl = row[PersonalTotalDataset.FIELD_累计收入额].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_累计收入额];
                sds = row[PersonalTotalDataset.FIELD_累计预扣预缴税额].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_累计预扣预缴税额];
                jmse = row[PersonalTotalDataset.FIELD_累计已享受的减免税额].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_累计已享受的减免税额];
                zxkc = row[PersonalTotalDataset.FIELD_累计专项扣除].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_累计专项扣除];
                fjkc = row[PersonalTotalDataset.FIELD_累计专项附加扣除].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_累计专项附加扣除];
                sbj = row[PersonalTotalDataset.FIELD_应补退税额].ToString() == "" ? 0 : (decimal)row[PersonalTotalDataset.FIELD_应补退税额];
                // Looks up a summary row by six key values: taxpayer id, period start, period end,
                // nationality, rate and the deduction value in jyjlzgs. Rate and deduction are
                // part of the key and are never summed.
                readDr = dsReport.个人所得税汇总表.FindBy所得项目所属时间起所属时间止国籍税率速算扣除数(nsrsbh, ssrq1, ssrq2, gjdqdm, rate, jyjlzgs);
                if (readDr != null)
                {
                    // The FIELD_分类方式 column of a summary row holds how many source rows were
                    // merged into it; an empty count is read as 0.
                    sl_count = readDr[PersonalTotalDataset.FIELD_分类方式].ToString() == "" ? 0 : (int)readDr[PersonalTotalDataset.FIELD_分类方式];
                    sl_sum = readDr[PersonalTotalDataset.FIELD_累计收入额].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_累计收入额];
                    sds_sum = readDr[PersonalTotalDataset.FIELD_累计预扣预缴税额].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_累计预扣预缴税额];
                    jmse_sum = readDr[PersonalTotalDataset.FIELD_累计已享受的减免税额].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_累计已享受的减免税额];
                    zxkc_sum = readDr[PersonalTotalDataset.FIELD_累计专项扣除].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_累计专项扣除];
                    fjkc_sum = readDr[PersonalTotalDataset.FIELD_累计专项附加扣除].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_累计专项附加扣除];
                    sbj_sum = readDr[PersonalTotalDataset.FIELD_应补退税额].ToString() == "" ? 0 : (decimal)readDr[PersonalTotalDataset.FIELD_应补退税额];

                    // Adds this row's amounts to the stored totals, e.g. two rows with the same
                    // key and income 100 and 250 end as one row with count 2 and income 350.
                    readDr[PersonalTotalDataset.FIELD_分类方式] = sl_count + 1;
                    readDr[PersonalTotalDataset.FIELD_累计预扣预缴税额] = sds_sum + sds;
                    readDr[PersonalTotalDataset.FIELD_累计收入额] = sl_sum + sl;
                    readDr[PersonalTotalDataset.FIELD_累计已享受的减免税额] = jmse_sum + jmse;
                    readDr[PersonalTotalDataset.FIELD_累计专项扣除] = zxkc_sum + zxkc;
                    readDr[PersonalTotalDataset.FIELD_累计专项附加扣除] = fjkc_sum + fjkc;
                    readDr[PersonalTotalDataset.FIELD_应补退税额] = sbj_sum + sbj;
                }
                else
                {
                    // No row with this key yet, so one is added with count 1 and this row's
                    // amounts as the starting totals.
                    dsReport.个人所得税汇总表.Add个人所得税汇总表Row(nsrsbh, ssrq1, ssrq2, gjdqdm, 1, sl, rate, jyjlzgs, sds, jmse, zxkc, fjkc, sbj);
                }
            }
            // Each call fills a new dsReport, so a second call on one object starts from no rows
            // and leaves the data set of an earlier call as it was.
            return dsReport;
        }

        #region 导出Excel
        //导出Excel

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="dataSetXML">数据集xml</param>
        /// <param name="excelFilePath">Excel存储路径</param>
        /// <param name="isLocal">是国内还是涉外报表</param>
        public void ExportToExcel(string dataSetXML, string excelFilePath, bool isLocal)
        {

            //数据集转换
            StringReader sr = new StringReader(dataSetXML);

            // The typed data set is picked by isLocal, so the XML must match the local or foreign
            // layout.
            DataSet dsPersonal = null;

            if (isLocal == true)
                dsPersonal = new LocalPersonalTaxDataset();
            else
                dsPersonal = new ForeignPersonalTaxDataset();

            // If the XML fails to parse, the error is shown to the user and passed on to the
            // caller, and no report is written.
            try
            {
                // InferSchema adds tables or columns found in the XML that the typed data set
                // lacks, instead of skipping them.
                dsPersonal.ReadXml(sr, XmlReadMode.InferSchema);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
            // The export is built from the merged summary, not from the raw rows.
            DataSet ds = CreatReport(isLocal, dsPersonal);

            DataView myDataView = new DataView(ds.Tables[0]);

            //创建Excel电子表单
            ExcelFile xls = new ExcelFile();
            ExcelWorksheetCollection xlsSheets = xls.Worksheets;
            // The sheet name and every header text are looked up by key through
            // EFilePortal.findCommonMeaningByFlag.
            ExcelWorksheet xlsSheet = xlsSheets.Add(/*报表表明*/EFilePortal.findCommonMeaningByFlag("report_name_明细"));

            //设置表头样式
            CellStyle titleStyle = new CellStyle();

            // The header style centers text, uses a bold font, thin black borders, a light gray
            // fill and text wrapping.
            titleStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            titleStyle.VerticalAlignment = VerticalAlignmentStyle.Center;
            titleStyle.Font.Weight = ExcelFont.BoldWeight;
            titleStyle.Borders.SetBorders(MultipleBorders.Left | MultipleBorders.Top | MultipleBorders.Right | MultipleBorders.Bottom, Color.Black, LineStyle.Thin);
            Color color = Color.LightGray;
            titleStyle.FillPattern.SetSolid(color);
            titleStyle.WrapText=true;
            //设置表头标题
            int rowIndex = 0;
            // Header texts are written to columns 0 to 12 in this order without going through
            // Index, so each title must name the table column that Index puts at that output
            // position.
            string[] aryTitle = new string[13] { /*纳税人识别号*/EFilePortal.findCommonMeaningByFlag("report_colname_纳税人识别号"), 
                /*所属时期起*/EFilePortal.findCommonMeaningByFlag("report_colname_所属时期起"),
                /*所属时期止*/EFilePortal.findCommonMeaningByFlag("report_colname_所属时期止"), 
                /*国籍（地区*/EFilePortal.findCommonMeaningByFlag("report_colname__国籍_地区"),
                /*分类方式*/EFilePortal.findCommonMeaningByFlag("report_colname__分类方式"), 
                /*税率厉*/EFilePortal.findCommonMeaningByFlag("report_colname__税率"),
                /*速算扣除数*/EFilePortal.findCommonMeaningByFlag("report_colname__速算扣除数"), 
                /*累计减除费用*/EFilePortal.findCommonMeaningByFlag("report_colname__累计减除费用"),
                /*累计专项扣除*/EFilePortal.findCommonMeaningByFlag("report_colname__累计专项扣除"), 
                /*累计专项附加扣除*/EFilePortal.findCommonMeaningByFlag("report_colname__累计专项附加扣除"),
                /*累计预扣预缴税额*/EFilePortal.findCommonMeaningByFlag("report_colname__累计预扣预缴税额"),
                /*累计已享受的减免税额*/EFilePortal.findCommonMeaningByFlag("report_colname__累计已享受的减免税额"),
                /*应补退税额*/EFilePortal.findCommonMeaningByFlag("report_colname__应补退税额")
            };
            // Header row 0 gets one title cell per column, each with the shared header style.
            for (int i = 0; i < aryTitle.Length; i++)
            {
                xlsSheet.Cells[0, i].Value = aryTitle[i];
                xlsSheet.Cells[0, i].Style = titleStyle;
            }

            //添充数据
            rowIndex = 1;
            // Data rows start at sheet row 1, below the header, one sheet row per summary row.
            foreach (DataRowView tmpDrv in myDataView)
            {
                for (int j = 0; j < Index.Length; j++)
                {
                    // Output column j reads table column Index[j], which gives the columns their
                    // print order.
                    object val = tmpDrv[Index[j]];
                    // Boolean cells become localized yes or no text, and an empty value stays
                    // empty; the else belongs to the inner if.
                    if (tmpDrv.DataView.Table.Columns[Index[j]].DataType == typeof(bool))
                        if (val.ToString() == "")
                            val = "";
                        else
                            val = (bool)val ? EFilePortal.findCommonMeaningByFlag("flag_YesNo_是") : EFilePortal.findCommonMeaningByFlag("flag_YesNo_否");
                    // Date cells are formatted with the date format text; empty cells are written
                    // as they are.
                    if (tmpDrv.DataView.Table.Columns[Index[j]].DataType == typeof(DateTime) && val.ToString() != "")
                        val = ((DateTime)val).ToString(EFilePortal.findCommonMeaningByFlag("flag_DateFormat"));
                    xlsSheet.Cells[rowIndex, j].Value = val;
                    // Each data cell gets its own thin black border on all four sides.
                    xlsSheet.Cells[rowIndex, j].Style.Borders.SetBorders(MultipleBorders.Left | MultipleBorders.Top | MultipleBorders.Bottom | MultipleBorders.Right, Color.Black, LineStyle.Thin);
                }
                rowIndex++;
            }

            //设置页面
            double[] columnWidth = new double[13] {5.74,4.67,4.97,15.19,3.41,9.54,3.70,8.76,8.96,8.76,8.76,8.76,8.76 };
            // Widths are set for Index.Length columns, so columnWidth must have at least that many
            // entries.
            for (int i = 0; i < Index.Length; i++)
            {
                // Each width is scaled by 338.92 / 0.6 and rounded up, e.g. 5.74 × 564.87 ≈
                // 3242.33, which becomes 3243.
                xlsSheet.Columns[i].Width = (int)Math.Ceiling(columnWidth[i] * 338.92 / 0.6);
                // Sheet columns 1 to 3 are centered; under Index they hold table columns 1 to 3.
                if (i == 1 || i == 2 || i == 3)
                {
                    xlsSheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                }
            }
            // Prints at 100 percent scaling, landscape, fit to one page wide.
            xlsSheet.PrintOptions.AutomaticPageBreakScalingFactor = 100;
            xlsSheet.PrintOptions.Portrait = false;//品阔页面
            xlsSheet.PrintOptions.FitWorksheetWidthToPages = 1;

            // Header and footer margins are both 0.4.
            xlsSheet.PrintOptions.FooterMargin = 0.4;
            xlsSheet.PrintOptions.HeaderMargin = 0.4;
            //保存Excel表
            xls.SaveXls(excelFilePath);
        }
        #endregion

        #region 获取打印文档
        /// <summary>
        /// 获取打印文档
        /// </summary>
        /// <param name="isLocal">是否国内</param>
        /// <param name="dataSetXML">数据的Xml</param>
        /// <param name="nsrbm">纳税人识别号</param>
        /// <param name="nsrmc">纳税人名称</param>
        /// <param name="fr">填表人</param>
        /// <param name="qh">所属期</param>
        /// <returns>返回报表</returns>
        public FlexDoc GetPrintDocument(bool isLocal,string dataSetXML, string nsrbm, string nsrmc, string fr, string qh)
        {
            // Parses the XML the same way as ExportToExcel, with the typed data set chosen by
            // isLocal.
            StringReader sr = new StringReader(dataSetXML);
            DataSet dsPersonal = null;

            if (isLocal == true)
                dsPersonal = new LocalPersonalTaxDataset();
            else
                dsPersonal = new ForeignPersonalTaxDataset();

            // Unlike ExportToExcel, a parse failure here shows the message and returns null, so
            // callers must check for null before using the document.
            try
            {
                dsPersonal.ReadXml(sr, XmlReadMode.InferSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            // The printed body is built from the merged summary, viewed through a DataView.
            DataSet ds = CreatReport(isLocal, dsPersonal);
            DataView myDataView = new DataView(ds.Tables[0]);

            #region 创建格式文档
            //创建文档
            FlexDoc flexDoc = new FlexDoc(true, /*报表表名*/EFilePortal.findCommonMeaningByFlag("report_name_明细"));

            //创建3个节：页头,主体,页尾--------------
            BodySection bodySection = new BodySection();
            FooterSection footerSection = new FooterSection();
            HeaderSection headerSection = new HeaderSection();

            // The report title text differs for local and foreign reports.
            string title = isLocal ? EFilePortal.findCommonMeaningByFlag("report_title_国内个人所得税扣缴情况明细报表") : EFilePortal.findCommonMeaningByFlag("report_title_涉外个人所得税扣缴情况明细报表");
            // The page header holds the title and taxpayer block, then an 8-unit blank band, then
            // the column title row.
            headerSection.Add(CreateTextGrid(title, nsrbm, nsrmc, qh));
            headerSection.Add(new BlankBand(8));
            headerSection.Add(CreateTitleGrid());

            // The footer holds the printer, print time, page number and form-filler lines, with
            // shrxm taken from fr.
            footerSection.Add(CreateDateTimeGrid(fr));

            //设置区域不在x之外,这样设置，使用区域能自动合并
            footerSection.IsAllWayUnderBody = false;

            flexDoc.Header = headerSection;
            flexDoc.Footer = footerSection;

            // PopulateDetailGrid reads columns from dsReport, which the CreatReport call above has
            // just filled.
            bodySection.Add(PopulateDetailGrid(myDataView));
            flexDoc.Body = bodySection;

            // No gap is left between the header section and the body.
            flexDoc.HeaderToBodySpace = 0;
            #endregion
            //返回报表
            return flexDoc;
        }

        /// <summary>
        /// Builds a 2 by 3 header grid: the title in row 0, then the taxpayer name and id, the
        /// period and the name again in row 1.
        /// </summary>
        private FlexGrid CreateTextGrid(string headTextInfo,string nsrbm,string nsrmc,string qh){
            // Takes the first 7 characters of qh and appends a looked-up suffix before parsing; qh
            // shorter than 7 characters makes Substring throw, and text that does not parse makes
            // DateTime.Parse throw.
            DateTime dt = DateTime.Parse(qh.Substring(0, 7) + /*.01*/EFilePortal.findCommonMeaningByFlag("flag_ForMonth"));
			FlexGrid textGrid = new FlexGrid( 2, 3 );
            Cell headTextCell = new Cell(textGrid, /*报告表名*/headTextInfo, new Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 11f, FontStyle.Bold), 1, 3, HAlignFlag.Center);
            Cell NsrbmCell = new Cell(textGrid, nsrmc + EFilePortal.findCommonMeaningByFlag("flag_CellInterval1") + nsrbm + EFilePortal.findCommonMeaningByFlag("flag_CellInterval2"), new Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 8f, FontStyle.Bold), 1, 1, HAlignFlag.Left);
            // The period runs from dt to one month later minus one day, e.g. if dt is the first
            // day of a 30-day month the end is its 30th.
            Cell ssqCell = new Cell(textGrid,/*所属期*/EFilePortal.findCommonMeaningByFlag("report_colname_所属期")+ dt.ToString(/*XXXX-XX-XX*/EFilePortal.findCommonMeaningByFlag("flag_DateFormat")) +/* ~ */EFilePortal.findCommonMeaningByFlag("flag_SymbolWave") + dt.AddMonths(1).AddDays(-1).ToString(/*XXXX-XX-XX*/EFilePortal.findCommonMeaningByFlag("flag_DateFormat")), new Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 8f, FontStyle.Bold), 1, 1, HAlignFlag.Center);
            Cell nsrmcCell=new Cell(textGrid,/*纳税人名称*/EFilePortal.findCommonMeaningByFlag("report_colname_纳税人名称")+ nsrmc, new Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 8f, FontStyle.Bold), 1, 1, HAlignFlag.Right);

            // Each header cell gets only a bottom border.
            headTextCell.Border = BordersEdgeFlag.Bottom;
            NsrbmCell.Border = BordersEdgeFlag.Bottom;
            ssqCell.Border = BordersEdgeFlag.Bottom;
            nsrmcCell.Border = BordersEdgeFlag.Bottom;

            textGrid.SetCell(0, 0, headTextCell);
            textGrid.SetCell(1, 0, NsrbmCell);
            textGrid.SetCell(1, 1, ssqCell);
            textGrid.SetCell(1, 2, nsrmcCell);

            ColumnInfoCollection columns = textGrid.Columns;
            // Column shares 35, 30 and 35 percent add up to 100.
            columns.SetPercent(new decimal[]{ 35m, 30m, 35m });

			return textGrid;
        }

        /// <summary>
        /// Builds the one-row column header of the printed report, using the same titles and widths
        /// as the Excel export.
        /// </summary>
        private FlexGrid CreateTitleGrid()
        {
            //设置表头标题
            string[] aryTitle = new string[13] { /*纳税人识别号*/EFilePortal.findCommonMeaningByFlag("report_colname_纳税人识别号"), 
                /*所属时期起*/EFilePortal.findCommonMeaningByFlag("report_colname_所属时期起"),
                /*所属时期止*/EFilePortal.findCommonMeaningByFlag("report_colname_所属时期止"), 
                /*国籍（地区*/EFilePortal.findCommonMeaningByFlag("report_colname__国籍_地区"),
                /*分类方式*/EFilePortal.findCommonMeaningByFlag("report_colname__分类方式"), 
                /*税率厉*/EFilePortal.findCommonMeaningByFlag("report_colname__税率"),
                /*速算扣除数*/EFilePortal.findCommonMeaningByFlag("report_colname__速算扣除数"), 
                /*累计减除费用*/EFilePortal.findCommonMeaningByFlag("report_colname__累计减除费用"),
                /*累计专项扣除*/EFilePortal.findCommonMeaningByFlag("report_colname__累计专项扣除"), 
                /*累计专项附加扣除*/EFilePortal.findCommonMeaningByFlag("report_colname__累计专项附加扣除"),
                /*累计预扣预缴税额*/EFilePortal.findCommonMeaningByFlag("report_colname__累计预扣预缴税额"),
                /*累计已享受的减免税额*/EFilePortal.findCommonMeaningByFlag("report_colname__累计已享受的减免税额"),
                /*应补退税额*/EFilePortal.findCommonMeaningByFlag("report_colname__应补退税额")
            };
            // One row with one cell per title.
            FlexGrid result = new FlexGrid(1, aryTitle.Length);
            Color clr = System.Drawing.Color.White;
            for (int i = 0; i < aryTitle.Length; i++)
            {
                Cell _cell = new Cell(result, aryTitle[i], 1, 1, HAlignFlag.Center);
                _cell.VAlign = VAlignFlag.Center;
                // Title cells are centered both ways on a white background.
                _cell.BackColor = clr;
                result.SetCell(0, i, _cell);
            }
            // The title row uses a 6-point bold font.
            result.DefaultFont = new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 6f, FontStyle.Bold);
            ColumnInfoCollection columns = result.Columns;
            
            // These percentages are the same values as the Excel columnWidth array, so the title
            // row lines up with the detail grid.
            columns.SetPercent(new decimal[]{ 5.74m, 4.67m, 4.97m, 15.19m, 3.41m, 9.54m, 3.70m
                                                , 8.76m, 8.96m, 8.76m, 8.76m, 8.76m, 8.76m } );

            return result;
        }

        /// <summary>
        /// Builds the footer grid: row 0 shows the printer label, print time and page number, row 1
        /// shows the form filler, the copies note and the form name.
        /// </summary>
        private FlexGrid CreateDateTimeGrid(string shrxm)
        {
            FlexGrid dateTimeGrid = new FlexGrid(2, 4);
            Cell dyzCell = new Cell(dateTimeGrid, /*打印者：*/EFilePortal.findCommonMeaningByFlag("flag_Prefix_打印者"), new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Left);
            // The print time is read from the clock when the document is built, not when it is
            // printed.
            Cell nowDtCell = new Cell(dateTimeGrid, /*打印时间：*/EFilePortal.findCommonMeaningByFlag("flag_Prefix_打印时间") + System.DateTime.Now.ToLongDateString(), new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Center);
            // The text is empty: the page number is added at render time because of the CellType
            // set below.
            Cell pageCell = new Cell(dateTimeGrid, "", new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Right);
            Cell srCell = new Cell(dateTimeGrid, /*填表人：*/EFilePortal.findCommonMeaningByFlag("flag_Prefix_填表人") + shrxm, new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Left);
            Cell jgCell = new Cell(dateTimeGrid, /*此表一式两份 当地税务机关、纳税人各一份*/EFilePortal.findCommonMeaningByFlag("flag_Message_此表一式两份"), new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Center);
            Cell otherCell = new Cell(dateTimeGrid, /*综合所得个人所得税全员全额扣缴申报表（明细）*/EFilePortal.findCommonMeaningByFlag("flag_Message_综合所得个人所得税全员全额扣缴申报表（明细）"), new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 9f), 1, 1, HAlignFlag.Right);
            // Marks the right cell of row 0 as the page number cell.
            pageCell.CellType = CellType.PageNoCell;

            // Each footer cell gets only a bottom border.
            dyzCell.Border = BordersEdgeFlag.Bottom;
            nowDtCell.Border = BordersEdgeFlag.Bottom;
            pageCell.Border = BordersEdgeFlag.Bottom;
            srCell.Border = BordersEdgeFlag.Bottom;
            jgCell.Border = BordersEdgeFlag.Bottom;
            otherCell.Border = BordersEdgeFlag.Bottom;
            
            // Only grid columns 0 to 2 are filled, matching the three column percentages below.
            dateTimeGrid.SetCell(0, 0, dyzCell);
            dateTimeGrid.SetCell(0, 1, nowDtCell);
            dateTimeGrid.SetCell(0, 2, pageCell);
            dateTimeGrid.SetCell(1, 0, srCell);
            dateTimeGrid.SetCell(1, 1, jgCell);
            dateTimeGrid.SetCell(1, 2, otherCell);
            dateTimeGrid.DefaultFont = new System.Drawing.Font(/*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 6f);
            ColumnInfoCollection columns = dateTimeGrid.Columns;
            // Footer column shares are 30, 40 and 30 percent.
            columns.SetPercent(new decimal[]{ 30m, 40m, 30m });

			return dateTimeGrid;
        }

        /// <summary>
        /// Builds the body grid straight from the summary view, showing the columns in Index order
        /// with the same widths as the title row.
        /// </summary>
        private FlexGrid PopulateDetailGrid(DataView myDataView)
        {
            // Picks table columns by their position in Index so the printed column order matches
            // the Excel export.
            DataColumn[] dc = new DataColumn[Index.Length];
            for (int i = 0; i < Index.Length; i++)
                dc[i] = dsReport.个人所得税汇总表.Columns[Index[i]];
            DataSourceGrid dsGrid = new DataSourceGrid(myDataView, dc);
			// Row heights are not fitted to content.
			dsGrid.AutoHeight = false;
            dsGrid.DefaultFont = new System.Drawing.Font( /*字体颜色名*/EFilePortal.findCommonMeaningByFlag("flag_XSL_XINSONG_DEFAULT"), 6f);
            //设置Grid的列宽度
            ColumnInfoCollection columns = dsGrid.Columns;
            
            columns.SetPercent(new decimal[] { 5.74m, 4.67m, 4.97m, 15.19m, 3.41m, 9.54m, 3.70m
                                                , 8.76m, 8.96m, 8.76m, 8.76m, 8.76m, 8.76m } );

            //指定了Grid的列格式
            dsGrid.SetColumnFormat(1, /*XXXX-XX-XX*/EFilePortal.findCommonMeaningByFlag("flag_DateFormat"));
            dsGrid.SetColumnFormat(2, /*XXXX-XX-XX*/EFilePortal.findCommonMeaningByFlag("flag_DateFormat"));
            // The first three grid columns are centered both ways.
            dsGrid.SetColumnAlign(0, HAlignFlag.Center, VAlignFlag.Center);
            dsGrid.SetColumnAlign(1, HAlignFlag.Center, VAlignFlag.Center);
            dsGrid.SetColumnAlign(2, HAlignFlag.Center, VAlignFlag.Center);
			return dsGrid;
        }
        #endregion
    }
}
