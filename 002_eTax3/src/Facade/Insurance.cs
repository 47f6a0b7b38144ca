/*
 * Turns social-insurance records into Excel workbooks (through NHDigital.Spreadsheet) and a
 * printable report (through FlexPrinter). ExportToExcel and GetPrintDocument both load an XML
 * string into the typed InsuranceDataset and read its first table through a DataView. The print
 * path stacks a title grid, a blank band and a column-header grid in the page header, then adds a
 * bound data grid whose column percentages match the header grid. GetExportToTempFiles and
 * ExportToDJZ write three workbooks from two DataSets. Two of them hold person rows filtered by
 * the text in column 2, and one holds every insurance row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using NHDigital.Spreadsheet;
using FlexPrinter;
using eTax3.Windows.Schema;
using eTax3.Common;

namespace eTax3.Facade
{
    public class Insurance
    {
        /// <summary>
        /// Maps each output column j of ExportToExcel to a source column ordinal, so output column
        /// 2 comes from table column 22 and output column 16 from column 23. Its 17 entries set the
        /// width of each data row, while the header labels cover only the first 14 columns.
        /// </summary>
        private int[] col = new int[] { 0, 1, 22, 2, 3, 18, 19, 4, 5, 6, 7, 8, 9, 10, 11, 12, 23 };

        public Insurance()
		{
		}

        //--------------------------------------------------------------------------------------
        #region 导出Excel
        //dataSet有多笔数据

        public void ExportToExcel(string dataSetXML, string excelFilePath)
        {
            System.IO.StringReader strReader = new System.IO.StringReader(dataSetXML);
            // The typed dataset supplies the column types, and the bool and DateTime checks in the
            // row loop depend on them.
            DataSet dataSet = new eTax3.Windows.Schema.InsuranceDataset();

            dataSet.ReadXml(strReader, XmlReadMode.Auto);

            // A DataView with no filter or sort yields the table rows in their stored order.
            DataView dataView = new DataView(dataSet.Tables[0]);

            ExcelFile excelFile = new ExcelFile();
            ExcelWorksheetCollection excelWorksheets = excelFile.Worksheets;
            ExcelWorksheet sheet = excelWorksheets.Add("50103-陕西");

            //第一行的标题-------------------------------------------------------------------------------
            string[] headerLabels = {
                "养老失业保险", "基本医疗保险", "职工生育保险费", "工伤保险费", //单位应申报数 
                "企业", "个人","大病", "公务员补助", "本年撤保人数", "按基数缴纳总人数", "按实际发生缴纳总人数",
                "迁入起始日期", "迁出转移截至日期", "备注" };
            //-------------------------------------------------------------------------------第一行的标题
            int index = 0;
            // One style object is shared by every header cell and by the merged group cell.
            CellStyle headerStyle = new CellStyle();
            headerStyle.HorizontalAlignment = HorizontalAlignmentStyle.Centered;
            headerStyle.VerticalAlignment = VerticalAlignmentStyle.Centered;
            headerStyle.Font.Weight = ExcelFont.BoldWeight;
            headerStyle.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);
            Color backGroundColor = System.Drawing.Color.LightGray;
            headerStyle.FillPattern.SetSolid(backGroundColor);
            headerStyle.WrapText = true;
            //设置混合表头文本
            for (index = 0; index < headerLabels.Length; index++)
            {
                // Columns 11 and 12 take their label only in row 1, because row 0 above them is
                // merged into a single group cell after the loop. Every other label fills a
                // two-row vertical merge covering rows 0 and 1.
                switch (index)
                {//表头存在单元格的合并
                    case 11:
                    case 12:
                        {
                            sheet.Cells[1, index].Value = headerLabels[index];
                            sheet.Cells[1, index].Style = headerStyle;
                            break;
                        }
                    default:
                        {
                            // Arguments are first row, first column, last row, last column, so (0,
                            // index, 1, index) covers both header rows of one column.
                            CellRange cr = sheet.Cells.GetSubrangeAbsolute(0, index, 1, index);
                            cr.Merged = true;
                            cr.Style = headerStyle;
                            cr.Value = headerLabels[index];
                            break;
                        }
                }
            }
            // Spans row 0 over columns 11 and 12. The loop above never wrote those two cells, so
            // this merge does not overlap any other merged range.
            CellRange transferRange = sheet.Cells.GetSubrangeAbsolute(0, 11, 0, 12);
            transferRange.Merged = true;
            transferRange.Style = headerStyle;
            transferRange.Value = "转移";
            //-------------------------------------------------------------------------------横表头

            index = 2;
            // Data starts at row 2 because rows 0 and 1 hold the two-level header.
            foreach (DataRowView aDetailRow in dataView)
            {                
                for (int j = 0; j < col.Length;j++)
                {

                    // Indexing by ordinal ties this to the column order of the schema, not to
                    // column names.
                    object objValue = aDetailRow[col[j]];
                    // A null bool cell prints as an empty string, because DBNull.ToString()
                    // returns "". Otherwise true becomes 是 and false becomes 否. The empty check
                    // must come first, since casting DBNull to bool would throw.
                    if (dataView.Table.Columns[col[j]].DataType == typeof(bool))                    
                        if (objValue.ToString() == "")
                            objValue = "";
                        else if ((bool)objValue == true)
                            objValue = "是";
                        else
                            objValue = "否";
                    // Non-empty dates are written as eight digits: year, month and day with no
                    // separators. Null dates fall through as DBNull.
                    if (dataView.Table.Columns[col[j]].DataType == typeof(DateTime) && objValue.ToString() != "")
                        objValue = ((DateTime)objValue).ToString("yyyyMMdd");
                    // Sets a two-decimal number format on the whole output column 2, with a
                    // trailing space-width pad. It is reapplied for every row, but the result is
                    // the same each time.
                    if (j == 2)
                        excelFile.Worksheets[0].Columns[j].Style.NumberFormat = "0.00_ ";
                    sheet.Cells[index, j].Value = objValue;
                    // Each data cell gets its own thin black border and font, so the header style
                    // is never reused for data.
                    sheet.Cells[index, j].Style.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);//文本边框
                    sheet.Cells[index, j].Style.Font.Name = "宋体";
                    // Output columns 3 through 6, inclusive, get a light yellow fill to mark them
                    // apart from the other values.
                    if (3 <= j && j <= 6)
                        sheet.Cells[index, j].Style.FillPattern.SetSolid(System.Drawing.Color.LightYellow);
                    //单位应申报数 
                }
                // The row counter moves once per record, so the sheet row equals the record
                // position plus 2.
                index++;
            }
            //-------------------------------------------------------------------------------星表格
            double[] chineseCharacterWidths = {
                /* 单位基本信息： 单位编号*/3.83,/*单位名称*/3.83,/*传输完成标志*/3.83, 
                /* 职工个人身份证号码*/8.57,/*职工姓名*/2.20,/*险种类别*/3.00,/*职工类别*/4.00,/*单位险基数*/3.83,/*单位险金额*/5.2,
                /*按本月9%计算失业申报数*/6.26, /*按本月0.5%计算失业申报数*/6.26,/*合计*/6.26, /*地方扩展补缴及划转金额*/8.49,/* 补缴/转移入时间*/8.49,
                /*职工个人身份证号码*/8.57, /*职工姓名*/2.20, /*基数*/3,/*金额*/3,/*险种类别*/2.75, /*原因*/3, /*发生日期*/4, /* 新增险种险种类别/城镇居民职工标志*/5, /* 备注 */ 20.37 
            };

            // There are 23 width entries, more than the 17 data columns, so trailing columns are
            // sized even when empty.
            for (index = 0; index < chineseCharacterWidths.Length; index++)
            {
                // Each width counts Chinese characters and is scaled by 12 × 256 / 0.6 = 5120,
                // then rounded up. For example, 3.83 × 5120 = 19609.6, which becomes 19610 width
                // units.
                excelFile.Worksheets[0].Columns[index].Width = (int)System.Math.Ceiling(chineseCharacterWidths[index] * 12 * 256 / 0.6);
            }
            //-------------------------------------------------------------------------------
            sheet.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            // Prints in landscape and scales the sheet so that its full width fits one page.
            sheet.PrintOptions.Portrait = false;
            sheet.PrintOptions.FitWorksheetWidthToPages = 1;
            //--------------------------------------------------------------------------------  
            sheet.PrintOptions.FooterMargin = 0.4;
            sheet.PrintOptions.HeaderMargin = 0.4;
            // SaveXls writes the binary .xls format to the given path.
            excelFile.SaveXls(excelFilePath);
        }
        #endregion
        //--------------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------------
        #region 打印单位五险缴纳汇总
        /// <summary>
        /// 打印险种申报表
        /// </summary>
        /// <param name="dataSetXML">数据集</param>
        /// <param name="nsrbm">纳税人编码</param>
        /// <param name="nsrmc">纳税人名称</param>
        /// <param name="dwsbh">申报号</param>
        /// <param name="fr">法人</param>
        /// <param name="qh">区县</param>
        /// <returns>flex报表文件</returns>
        public FlexDoc GetPrintDocument(string dataSetXML, string nsrbm, string nsrmc, string dwsbh, string fr, string qh)
        {
            System.IO.StringReader strReader = new System.IO.StringReader(dataSetXML);
            DataSet dataSet = new eTax3.Windows.Schema.InsuranceDataset();
            // If the XML cannot be read, the message is shown in a dialog and null is returned, so
            // callers must check for null before printing.
            try
            {
                dataSet.ReadXml(strReader, XmlReadMode.Auto);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return null;
            }

            DataView dataView = new DataView(dataSet.Tables[0]);

            FlexDoc XZDoc = new FlexDoc(true, "");
            BodySection XZBody = new BodySection();
            FooterSection XZFooter = new FooterSection();
            HeaderSection XZHeader = new HeaderSection();

            // The header is built from the title grid, an 8-unit blank band, then the
            // column-header grid. The body grid follows directly under that last grid.
            XZHeader.Add(Header1(nsrbm, nsrmc, dwsbh, qh));
            XZHeader.Add(new BlankBand(8));
            XZHeader.Add(Header2());
            XZDoc.Header = XZHeader;

            XZFooter.Add(Footer(fr));
            XZDoc.Footer = XZFooter;

            XZBody.Add(dataGrid(dataView));
            XZDoc.Body = XZBody;
            // A zero gap joins Header2's column labels to the data grid. The two grids use
            // identical column percentages, so the header columns line up with the data columns.
            XZDoc.HeaderToBodySpace = 0;

            return XZDoc;
        }

        private FlexGrid Header1(string nsrbm, string nsrmc, string dwsbh, string qh)
        {
            // Two rows by three columns. The title in row 0 spans all three columns, using the
            // same row-span, column-span argument order as Header2's cells.
            FlexGrid myGrid = new FlexGrid(2, 3);

            Cell myCell = new Cell(myGrid, "单位五险信息修改申报表", new Font("宋体", 9, FontStyle.Bold), 1, 3, HAlignFlag.Center);

            Cell myCell5 = new Cell(myGrid, nsrmc + "    税务代码:" + nsrbm + "    申报号:" + dwsbh, new Font("宋体", 6, FontStyle.Bold), 1, 1, HAlignFlag.Left);
            // qh must start with a year-month prefix of seven characters that DateTime.Parse
            // accepts once "-01" is appended. A shorter string throws from Substring, and a prefix
            // that does not parse throws FormatException.
            DateTime datatime = DateTime.Parse(qh.Substring(0, 7) + "-01");
            // The period end is the first of the month plus one month minus one day, which is the
            // month's last day. For February this is the 28th or 29th depending on the year.
            Cell myCell1 = new Cell(myGrid, "所属期间自" + datatime.ToString("yyyyMMdd") + "至" + datatime.AddMonths(1).AddDays(-1).ToString("yyyyMMdd"), new Font("宋体", 6, FontStyle.Bold), 1, 1, HAlignFlag.Center);
            // The fill date shows the raw qh string, not the parsed date.
            Cell myCell3 = new Cell(myGrid, "填报日期:" + qh, new Font("宋体", 6, FontStyle.Bold), 1, 1, HAlignFlag.Right);

            myCell.Border = BordersEdgeFlag.Bottom;
            myCell5.Border = BordersEdgeFlag.Bottom;
            myCell1.Border = BordersEdgeFlag.Bottom;
            myCell3.Border = BordersEdgeFlag.Bottom;

            myGrid.SetCell(0, 0, myCell);
            myGrid.SetCell(1, 0, myCell5);
            myGrid.SetCell(1, 1, myCell1);
            myGrid.SetCell(1, 2, myCell3);
            // The three percentages add up to 100 and set the widths of the name, period and
            // fill-date cells.
            myGrid.Columns.SetPercent(new decimal[] { 35, 37, 28 });
            return myGrid;
        }

        private FlexGrid Header2()
        {
            // There are thirteen labels, one per printed data column. The first group of four
            // describes insurance-type changes and the second group of four describes staff
            // additions or removals.
            string[] head = {"险种类别","地方扩展\n补缴及\n划转金额",
                "缴费基数","本期单位缴纳","本月起本年末累计\n缴费基数","本月起本年末累计\n本险种金额",//险种变动
                "缴费基数","本期单位缴纳","本月起末本年末累计\n缴费基数","本月起末本年末累计\n本险种金额",//人员增减
                "补缴时间","转移入时间","备注"};
            // Two rows let grouped labels sit under a shared caption.
            FlexGrid heads = new FlexGrid(2, head.Length);            
            Color flxBackColor = Color.White;
            for (int i = 0; i < head.Length; i++)
            {
                // Labels 10 and 11 sit in row 1 only, under the group cell placed at row 0, column
                // 10. Every other label spans both rows from row 0.
                switch ( i)
                {
                    case 10:
                    case 11:
                        {
                            Cell aCell1 = new Cell(heads, head[i], 1, 1, HAlignFlag.Center);
                            aCell1.VAlign = VAlignFlag.Center;
                            aCell1.BackColor = flxBackColor;
                            heads.SetCell(1, i, aCell1);
                            break;
                        }
                    default:
                        {
                            Cell aCell = new Cell(heads, head[i], 2, 1, HAlignFlag.Center);
                            aCell.VAlign = VAlignFlag.Center;
                            aCell.BackColor = flxBackColor;
                            heads.SetCell(0, i, aCell);
                            break;
                        }
                }
            }
            // Spans row 0 across columns 10 and 11 to form the shared caption over those two
            // labels.
            Cell aCell2 = new Cell(heads, "补缴/转移", 1, 2, HAlignFlag.Center);
            aCell2.BackColor = flxBackColor;
            heads.SetCell(0, 10, aCell2);

            // These percentages must stay identical to those in dataGrid, or the printed header
            // columns drift away from the data columns.
            heads.Columns.SetPercent(new decimal[] { 4.99M, 4.99M, 11.17M, 2.87M, 4.99M, 7.78M, 4.99M, 4.99M, 6.96M, 28.14M, 6.11M, 6.11M, 6.21M });
            heads.DefaultFont = new Font("宋体", 8);
            return heads;
        }

        private FlexGrid Footer(string fr)
        {
            // The grid is declared with four columns, but cells and percentages are set only for
            // the first three.
            FlexGrid Footer = new FlexGrid(2, 4);

            float size = 8f;
            Cell aCell1 = new Cell(Footer, "经办人：", new Font("宋体", size), 1, 1, HAlignFlag.Left);
            // The fill date is the machine's current date, in the current culture's long date
            // format, taken when the document is built.
            Cell aCell2 = new Cell(Footer, "填报日期：" + System.DateTime.Now.ToLongDateString(), new Font("宋体", size), 1, 1, HAlignFlag.Center);
            Cell aCell3 = new Cell(Footer, "法定代表人：", new Font("宋体", size), 1, 1, HAlignFlag.Right);

            Cell aCell4 = new Cell(Footer, "填报人：" + fr, new Font("宋体", size), 1, 1, HAlignFlag.Left);
            Cell aCell5 = new Cell(Footer, "联系电话：", new Font("宋体", size), 1, 1, HAlignFlag.Center);
            Cell aCell6 = new Cell(Footer, "代理机构公章：", new Font("宋体", size), 1, 1, HAlignFlag.Right);

            aCell3.CellType = CellType.TABLET;
            aCell1.Border = BordersEdgeFlag.Bottom;
            aCell2.Border = BordersEdgeFlag.Bottom;
            aCell3.Border = BordersEdgeFlag.Bottom;
            aCell4.Border = BordersEdgeFlag.Bottom;
            aCell5.Border = BordersEdgeFlag.Bottom;
            aCell6.Border = BordersEdgeFlag.Bottom;

            Footer.SetCell(0, 0, aCell1);
            Footer.SetCell(0, 1, aCell2);
            Footer.SetCell(0, 2, aCell3);
            Footer.SetCell(1, 0, aCell4);
            Footer.SetCell(1, 1, aCell5);
            Footer.SetCell(1, 2, aCell6);

            Footer.DefaultFont = new Font("宋体", 6);
            Footer.Columns.SetPercent(new decimal[] { 30, 40, 30 });
            return Footer;
        }

        /// <summary>
        /// 打印联名单
        /// </summary>
        /// <param name="dataView"></param>
        /// <returns></returns>
        private FlexGrid dataGrid(DataView dataView)
        {
            // Prints table columns 1 through 13, which leaves out column 0. The count of 13
            // matches Header2's labels and the percentage arrays.
            int[] dataCol = {  1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11,12,13 };

            DataColumn[] dataCols = new DataColumn[dataCol.Length];
            for (int i = 0; i < dataCol.Length; i++)
            {
                dataCols[i] = dataView.Table.Columns[dataCol[i]];
            }
            // The grid is bound to the view, so it prints one row per view row, with the selected
            // columns in dataCols order.
            DataSourceGrid grid = new DataSourceGrid(dataView, dataCols);

            // Automatic height is off so that every row uses the fixed default height of 19.
            grid.AutoHeight = false;
            grid.DefaultFont = new Font("宋体", 8f);

            grid.Columns.SetPercent(new decimal[] { 4.99M, 4.99M, 11.17M, 2.87M, 4.99M, 7.78M, 4.99M, 4.99M, 6.96M, 28.14M, 6.11M, 6.11M, 6.21M });
            grid.DefaultRowHeight = 19;
            // Format indices are positions within dataCols, not table ordinals, so position 8 is
            // table column 9 and positions 10 to 12 are table columns 11 to 13.
            grid.SetColumnFormat(8, "#");
            grid.SetColumnFormat(10, "N2");
            grid.SetColumnFormat(11, "N2");
            grid.SetColumnFormat(12, "N2");

            {
                Color flxBackColor = Color.White;

                // Grid positions 8 and 9 are skipped and keep the grid's default background. All
                // other columns get white.
                for (int j = 0; j < dataCol.Length; j++)
                {
                    if (j == 8 || j == 9)
                        continue;
                    grid.SetColumnBackColor(j, flxBackColor);
                }
                // Only positions 0, 1, 3 and 5 are centered. The rest keep the grid's default
                // alignment.
                grid.SetColumnAlign(0, HAlignFlag.Center, VAlignFlag.Center);
                grid.SetColumnAlign(1, HAlignFlag.Center, VAlignFlag.Center);
                grid.SetColumnAlign(3, HAlignFlag.Center, VAlignFlag.Center);
                grid.SetColumnAlign(5, HAlignFlag.Center, VAlignFlag.Center);
            }
            return grid;
        }
        #endregion

        //--------------------------------------------------------------------------------------

        public void GetExportToTempFiles(DataSet rySet, DataSet xzSet, string qh, out string addFile, out string removeFile, out string modifyFile)
        {
            //获得本机工作目录
            string tempDir = Application.StartupPath + @"\社会保险" + @"\TempFile";

            //如果目录不存在，则继续创建目录
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);

            //判断目录中是不是有文件存在,有则删除之
            DirectoryInfo drfi = new DirectoryInfo(tempDir);
            // Only files directly inside the folder are removed, not subfolders. A locked file
            // makes Delete throw, which stops the export before any workbook is written.
            FileInfo[] fi = drfi.GetFiles();

            foreach (FileInfo f in fi)
                f.Delete();

            // The period string qh is placed in each file name, so it must contain only characters
            // that are valid in a path. The out parameters hand the three paths back to the
            // caller.
            addFile = tempDir + @"\社会保险-个体-" + qh + @"-增员-存输.xls";
            removeFile = tempDir + @"\社会保险-个体-" + qh + @"-减员-存输.xls";
            modifyFile = tempDir + @"\社会保险-个体-" + qh + @"-险种-存输.xls";

            //将DateSetXML拆成为三个表
            CreatePersonExcel(rySet, addFile, true);
            // The add and remove workbooks both read rySet. The bool argument picks which rows go
            // into each file.
            CreatePersonExcel(rySet, removeFile, false);
            CreateInsuranceExcel(xzSet, modifyFile);
        }

        #region 生成JDM格式excel

        /// <summary>
        /// Writes the same three workbooks as GetExportToTempFiles, but into a folder the caller
        /// chooses and without clearing it first.
        /// </summary>
        public void ExportToDJZ(DataSet rySet, DataSet xzSet, string qh,string folder)
        {
            //创建三个人员文件
            string addFile = folder + @"\社会保险-个体-" + qh + @"-增员-存输.xls";
            string removeFile = folder + @"\社会保险-个体-" + qh + @"-减员-存输.xls";
            string modifyFile = folder + @"\社会保险-个体-" + qh + @"-险种-存输.xls";

            CreatePersonExcel(rySet, addFile, true);
            CreatePersonExcel(rySet, removeFile, false);
            CreateInsuranceExcel(xzSet, modifyFile);
        }

        #region  excel文件A:人员增加/删除
        /// <summary>
        /// 创建excel文件A
        /// </summary>
        private void CreatePersonExcel(DataSet dataSet, string excelFilePath, bool type)//true is add file
        {
            ExcelFile excelFile = new ExcelFile();
            ExcelWorksheetCollection excelWorksheets = excelFile.Worksheets;
            // Each call creates a fresh workbook with one sheet, so the add and remove files share
            // no state.
            ExcelWorksheet sheet = excelWorksheets.Add("个体社保人员申报");  //创建新的sheet
           
            //设置excel头部样式
            CellStyle headerStyle = new CellStyle();
            headerStyle.HorizontalAlignment = HorizontalAlignmentStyle.Centered;
            headerStyle.VerticalAlignment = VerticalAlignmentStyle.Centered;
            headerStyle.Font.Weight = ExcelFont.BoldWeight;
            headerStyle.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);//第二项color.Black是border的颜色
            Color backGroundColor = System.Drawing.Color.CornflowerBlue;
            headerStyle.FillPattern.SetSolid(backGroundColor);
            headerStyle.WrapText = true;

            //设置excel头部第一栏
            int headRowId = 0;
            // Ten labels give ten output columns. The border loop and the width loop below are
            // both bounded by this count.
            string[] headerLabels = { "解析人员姓名", "解析人员身份证号", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "testFlag", "操作类别", "处理状态" };

            for (int i = 0; i < headerLabels.Length; i++)
            {
                sheet.Cells[headRowId, i].Value = headerLabels[i];
                sheet.Cells[headRowId, i].Style = headerStyle;
            }

            for (int i = 0; i < headerLabels.Length; i++)
            {
                // The "@" format marks every column as text, so spreadsheet software keeps long ID
                // numbers as written instead of turning them into numeric values.
                excelFile.Worksheets[0].Columns[i].Style.NumberFormat = "@";
            }

            //设置excel中表详细内容
            string pType = type == true ? "增员" : "减员";//判断是增员还是减员

            //赋值rowIndex,注意，rowIndex从1开始
            int rowIndex = 1; 

            // A DataSet with no tables still produces a workbook that holds only the header row.
            if (dataSet.Tables.Count != 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)//将所有行都写入excel
                {
                    // The match is exact string equality. A row whose column 2 holds any other
                    // text appears in neither person workbook.
                    if (dr[2].ToString() == pType)//筛选人员增加与减少
                    {                   
                        // Source column 5 is written to both output columns 2 and 4. Source column
                        // 0 goes to output 6, and the matched operation text itself goes to output
                        // 8.
                        sheet.Cells[rowIndex, 0].Value = (dr[3].ToString());
                        sheet.Cells[rowIndex, 1].Value = (dr[4].ToString());
                        sheet.Cells[rowIndex, 2].Value = (dr[5].ToString());
                        sheet.Cells[rowIndex, 3].Value = (dr[6].ToString());
                        sheet.Cells[rowIndex, 4].Value = (dr[5].ToString());
                        sheet.Cells[rowIndex, 5].Value = (dr[9].ToString());
                        sheet.Cells[rowIndex, 6].Value = (dr[0].ToString());
                        sheet.Cells[rowIndex, 7].Value = (dr[8].ToString());
                        sheet.Cells[rowIndex, 8].Value = (dr[2].ToString());
                        sheet.Cells[rowIndex, 9].Value = (dr[1].ToString());

                        //设置表格文本形式
                        for (int j = 0; j < headerLabels.Length; j++)
                        {
                            // Borders and font are set per cell because data cells do not inherit
                            // the header style.
                            sheet.Cells[rowIndex, j].Style.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);//文本边框
                            sheet.Cells[rowIndex, j].Style.Font.Name = "宋体";
                        }
                        rowIndex++;
                    }
                }
            }

            //调整excel列宽
            for (int i = 0; i < headerLabels.Length; i++)
            {
                // AutoFit sizes each column to its content, and the width is then doubled.
                sheet.Columns[i].AutoFit();//自动调宽
                sheet.Columns[i].Width *= 2;//将列宽*2使得更美观
            }

            //设置firstsheet为自动打印格式
            sheet.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            // Landscape output, scaled so the full sheet width prints on one page.
            sheet.PrintOptions.Portrait = false;//将横版打印由竖版改为横版
            sheet.PrintOptions.FitWorksheetWidthToPages = 1;//打印页面纸页宽度为1
            sheet.PrintOptions.FooterMargin = 0.4;
            sheet.PrintOptions.HeaderMargin = 0.4;

            //输出excel文档
            excelFile.SaveXls(excelFilePath);
        }
        #endregion 创建excel文件A

        #region  excel文件B:人员信息修改or险种信息修改
        /// <summary>
        /// 创建excel文件B:人员信息修改or险种信息修改
        /// </summary>
        private void CreateInsuranceExcel(DataSet dataSet, string excelFilePath)
        {
            ExcelFile excelFile = new ExcelFile();
            ExcelWorksheetCollection excelWorksheets = excelFile.Worksheets;
            // Unlike the person workbooks, this one writes every row of the first table with no
            // filter.
            ExcelWorksheet sheet = excelWorksheets.Add("个体社保人员险种申报");  //创建新的sheet

            //设置excel头部样式
            CellStyle headerStyle = new CellStyle();
            headerStyle.HorizontalAlignment = HorizontalAlignmentStyle.Centered;
            headerStyle.VerticalAlignment = VerticalAlignmentStyle.Centered;
            headerStyle.Font.Weight = ExcelFont.BoldWeight;
            headerStyle.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);
            Color backGroundColor = System.Drawing.Color.CornflowerBlue;
            headerStyle.FillPattern.SetSolid(backGroundColor);
            headerStyle.WrapText = true;

            //设置excel头部第一栏
            int headRowId = 0;
            // Eighteen labels set the column count used by the row mapping, the border loop and
            // the width loop.
            string[] headerLabels = { "解析人员姓名", "解析人员身份证号", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取", "解析生成系统获取" };
            for (int i = 0; i < headerLabels.Length; i++)
            {
                sheet.Cells[headRowId, i].Value = headerLabels[i];
                sheet.Cells[headRowId, i].Style = headerStyle;
            }

            // Only output columns 1 and 3 are forced to text format. The others keep the default
            // format even though string values are written.
            excelFile.Worksheets[0].Columns[1].Style.NumberFormat = "@";
            excelFile.Worksheets[0].Columns[3].Style.NumberFormat = "@";

            //赋值rowIndex,注意，rowIndex从1开始
            int rowIndex = 1;

            // An empty DataSet gives a workbook with only its header row.
            if (dataSet.Tables.Count != 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    // Source ordinals run up to 37, so the first table needs at least 38 columns
                    // or the indexer throws. Source 0 goes to output 6, and sources 17, 36, 37,
                    // 18, 19, 20 and 35 are interleaved with the earlier ordinals.
                    sheet.Cells[rowIndex, 0].Value = (dr[1].ToString());
                    sheet.Cells[rowIndex, 1].Value = (dr[2].ToString());
                    sheet.Cells[rowIndex, 2].Value = (dr[3].ToString());
                    sheet.Cells[rowIndex, 3].Value = (dr[4].ToString());
                    sheet.Cells[rowIndex, 4].Value = (dr[5].ToString());
                    sheet.Cells[rowIndex, 5].Value = (dr[6].ToString());
                    sheet.Cells[rowIndex, 6].Value = (dr[0].ToString());
                    sheet.Cells[rowIndex, 7].Value = (dr[17].ToString());
                    sheet.Cells[rowIndex, 8].Value = (dr[36].ToString());
                    sheet.Cells[rowIndex, 9].Value = (dr[37].ToString());
                    sheet.Cells[rowIndex, 10].Value = (dr[7].ToString());
                    sheet.Cells[rowIndex, 11].Value = (dr[8].ToString());
                    sheet.Cells[rowIndex, 12].Value = (dr[9].ToString());
                    sheet.Cells[rowIndex, 13].Value = (dr[10].ToString());
                    sheet.Cells[rowIndex, 14].Value = (dr[18].ToString());
                    sheet.Cells[rowIndex, 15].Value = (dr[19].ToString());
                    sheet.Cells[rowIndex, 16].Value = (dr[20].ToString());
                    sheet.Cells[rowIndex, 17].Value = (dr[35].ToString());

                    //设置表格文本形式
                    for (int j = 0; j < headerLabels.Length; j++)
                    {
                        // Borders and font are set on all 18 cells of each written row.
                        sheet.Cells[rowIndex, j].Style.Borders.SetBorders(MultipleBorders.All, System.Drawing.Color.Black, LineStyle.Thin);
                        sheet.Cells[rowIndex, j].Style.Font.Name = "宋体";
                    }

                    rowIndex++;
                }
            }

            //调整excel列宽
            for (int i = 0; i < headerLabels.Length; i++)
            {
                // Same sizing rule as the person workbook: AutoFit first, then double the width.
                sheet.Columns[i].AutoFit();//自动调宽
                sheet.Columns[i].Width *= 2;//将列宽*2使得更美观
            }

            //设置firstsheet为自动打印格式
            sheet.PrintOptions.AutomaticPageBreakScalingFactor = 60;
            // Landscape output, scaled so the full sheet width prints on one page.
            sheet.PrintOptions.Portrait = false;//将横版打印由竖版改为横版
            sheet.PrintOptions.FitWorksheetWidthToPages = 1;//打印页面纸页宽度为1
            sheet.PrintOptions.FooterMargin = 0.4;
            sheet.PrintOptions.HeaderMargin = 0.4;

            //输出excel文档
            excelFile.SaveXls(excelFilePath);
        }
        #endregion 创建excel文件B
        #endregion
        //--------------------------------------------------------------------------------------

    }
}
