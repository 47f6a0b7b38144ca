/*
 * Builds a report of foreign-registered persons in two forms from the same dataset XML.
 * ExportToExcel writes an .xls worksheet, and GetPrintDocument assembles a FlexDoc for printing.
 * Both parse the XML into the typed dataset and read only its first table through a DataView. On
 * the print path, a title grid, a taxpayer grid and a column-title grid form the header, a
 * page-number grid forms the footer, and a data-bound grid forms the body. The exportColumnIndex
 * field sets which table columns appear, and in what order, in both outputs.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;

using NHDigital.Spreadsheet;
using FlexPrinter;

using eTax3.Windows;

namespace eTax3.Facade
{
	/// <summary>
	/// exportColumnIndex lists table columns 1 through 22, so table column 0 is never output, and
	/// output column j always shows table column exportColumnIndex[j].
	/// </summary>
	public class ForeingRegeistReport
	{
		/// <summary>
		/// 要导出的列的序号
		/// </summary>		
		private int[] exportColumnIndex = new int[]{1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
		
		public ForeingRegeistReport()
		{
		}

		#region 导出Excel
		/// <summary>
		/// Row 0 holds the styled titles and each DataView record fills the next row, so the n-th
		/// record lands in row n. SaveXls is the last call, so an exception earlier writes no file.
		/// </summary>
		public void ExportToExcel( string dataSetXML, string excelFilePath )
		{
			//准备数据
			StringReader	stream	= new StringReader(dataSetXML);
			DataSet			dataset	= new eTax3.Windows.Schema.ForeignPersonRegiestDataset();
			// Only Tables[0] is read after this, so the report rows must arrive in the dataset's
			// first table.
			dataset.ReadXml(stream, XmlReadMode.InferSchema);
			DataView view = new DataView( dataset.Tables[0] );

			ExcelFile		excelfile = new ExcelFile();
			ExcelWorksheetCollection worksheets	=	excelfile.Worksheets;
			ExcelWorksheet	worksheet		= worksheets.Add("境外注册人员信息报告表");
			// This style is applied only to the header cells, giving them bold, centered, wrapped
			// text on a light gray fill with thin black borders.
			CellStyle titleStyle = new CellStyle();
			titleStyle.HorizontalAlignment = HorizontalAlignmentStyle.Center; 
			titleStyle.VerticalAlignment = VerticalAlignmentStyle.Center; 
			titleStyle.Font.Weight = ExcelFont.BoldWeight; 
			//边框设置
			titleStyle.Borders.SetBorders(MultipleBorders.Top | MultipleBorders.Left | MultipleBorders.Bottom
				| MultipleBorders.Right , System.Drawing.Color.Black, LineStyle.Thin); 
			Color gray = Color.LightGray;
			titleStyle.FillPattern.SetSolid(gray);
			titleStyle.WrapText = true;
			
			//写标题
			int iRow=0;
			// These 22 titles pair by position with exportColumnIndex, because header cell i sits
			// above data taken from exportColumnIndex[i]. Both arrays must keep the same length
			// and order.
			string[] arrTitle = new string[]{ 
                "序号",	"注册地址",	"业户名称" ,	"姓名",	"有效证件名称",
				"有效证件号码",	"国籍或者地区",	"境内有效证件名称",	"境内有效证件号码",	"境内联系电话",
				"境内联系地址",	"境外联系地址",	"电子邮箱",	"境内办税人姓名",	"境内办税人证件名称",
				"境内办税人证件号码",	"境内办税人联系电话",	"境内办税人联系地址",
				"法定代表人(负责人)姓名",	"法定代表人(负责人)证件名称",	"法定代表人(负责人)证件号码",	"法定代表人(负责人)联系电话"};
			for (int i = 0; i < arrTitle.Length; i++) 
			{
				worksheets[0].Cells[0,i].Value = arrTitle[i];
				worksheets[0].Cells[0,i].Style = titleStyle;
			}

			//设第1行为标题行
			worksheets[0].Rows[0].Height = worksheets[0].Rows[0].Height*2;
			
			// Row 0's height was doubled to fit wrapped titles, and data starts directly below it
			// at row 1.
			iRow = 1;
			//写数据
			foreach( DataRowView rowView in view )
			{
				//生成EXCEL的每一行
				for( int j = 0; j < exportColumnIndex.Length; j++ )
				{
					// A null field comes back as DBNull, whose ToString() is empty, and the
					// empty-string checks below rely on this.
					object objValue = rowView[exportColumnIndex[j]];

					//此处对一些特殊数据类型处理
					if( rowView.DataView.Table.Columns[exportColumnIndex[j]].DataType == typeof( System.Boolean ) )
						if( objValue.ToString() == "" ) objValue = "";
						else objValue = (Boolean)objValue ? "Y": "N" ;
					// Booleans become Y or N and dates a yyyy-MM-dd string; for example, 5 March
					// 2010 becomes 2010-03-05. Empty fields are left uncast, because casting
					// DBNull would throw.
					if( rowView.DataView.Table.Columns[exportColumnIndex[j]].DataType ==typeof( DateTime ) )
						if( objValue.ToString() != "")
							objValue = ( (DateTime)objValue ).ToString("yyyy-MM-dd");

					worksheets[0].Cells[iRow,j].Value = objValue;
					// Borders are set per data cell because only the header cells share titleStyle.
					worksheets[0].Cells[iRow,j].Style.Borders.SetBorders(MultipleBorders.Top | MultipleBorders.Left |
						MultipleBorders.Bottom | MultipleBorders.Right , 
						System.Drawing.Color.Black, LineStyle.Thin);
				}

				iRow++;
			}
			
			//设置列宽
			double[] width = new double[]{3.98,3,7.33,3.33,9.66,
											 1.15,4.40,2.82,2.82,2.58,
											 2.92,5.56,3.03,3.56,4.19,
											 6.03,13.38,3.58,4.6,4.40,4.40,2.76};
			// Each width is scaled by 381.889 / 0.6 and rounded up. For column 0, 3.98 × 381.889 /
			// 0.6 ≈ 2533.2, so Width becomes 2534. The width array needs at least
			// exportColumnIndex.Length entries, or the loop throws.
			for( int i=0;i<exportColumnIndex.Length;i++ )
			{
				worksheets[0].Columns[i].Width = (int)Math.Ceiling(width[i] * 381.889 / 0.6);
				switch( i )
				{
					// Only these column indexes get centered alignment through the column style;
					// the other columns keep the default alignment.
					case 0: case 1: case 5 :case 6: case 7: case 8: case 9:
					case 10: case 19: case 20:
						worksheets[0].Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
						break;
					default:
						break;
				}
				
			}
			//	set print options
			worksheets[0].PrintOptions.AutomaticPageBreakScalingFactor = 60;
			// Landscape orientation and a one-page width let all 22 columns print across a single
			// page.
			worksheets[0].PrintOptions.Portrait = false;
			worksheets[0].PrintOptions.FitWorksheetWidthToPages = 1;
			worksheets[0].PrintOptions.FooterMargin = 0.4;
			worksheets[0].PrintOptions.HeaderMargin = 0.4;
			excelfile.SaveXls(excelFilePath);

		}
		#endregion

	
		#region GetPrintStream
		/// <summary>
		/// QH goes to the title grid and nsrbm and nsrmc to the taxpayer grid. dataSetXML is parsed
		/// exactly as in ExportToExcel. The header grids are added in the order they appear on the
		/// page.
		/// </summary>
		public FlexDoc GetPrintDocument( string nsrbm,string nsrmc,string dataSetXML, string QH)
		{
			StringReader	stream	= new StringReader(dataSetXML);
			DataSet dataSet	= new eTax3.Windows.Schema.ForeignPersonRegiestDataset();
			dataSet.ReadXml(stream, System.Data.XmlReadMode.InferSchema);
			DataView	view = new DataView( dataSet.Tables[0] );

			FlexDoc doc = new FlexDoc(true,"境外注册人员信息报告表"); 
				
			//建立 body 区
			BodySection		body	= new BodySection();
			//建立 footer 区
			FooterSection	footer	= new FooterSection();

			////建立 header 区
			HeaderSection	header	= new HeaderSection();
			header.Add(GetPrintHeadTitle(QH));
			// An 8-unit blank band separates the title grid from the taxpayer grid.
			header.Add(new BlankBand(8));
			header.Add(GetPrintTaxpayer(nsrbm, nsrmc));
			header.Add(GetPrintFieldTitle());
			doc.Header = header;

			//日期及页数
			footer.Add(GetPrintFooter());
			doc.Footer = footer;

			////打印明细数据
			body.Add(GetPrintFieldDetail(view));
			doc.Body = body;

			// Zero spacing places the detail rows directly under the column-title grid, so the two
			// grids read as one table.
			doc.HeaderToBodySpace = 0;

			return doc;
		}
		#endregion

		#region 创建表头（税务机关、纳税人、填表日期、序号）
		/// <summary>
		/// The grid is 2 × 2. Row 0 sets only the title cell, built with spans 1 and 2. Row 1 pairs
		/// the fill date on the left with the QH text on the right.
		/// </summary>
		private FlexGrid GetPrintHeadTitle(string QH)
		{
			FlexGrid grid = new FlexGrid( 2, 2);

			Cell cell1 = new Cell(grid,"境外注册人员信息报告",  new Font("小四",11,FontStyle.Bold), 1, 2, HAlignFlag.Center);
			// DateTime.Now is read when the document is built, so the printed date is the build
			// day in the current culture's long date format.
			Cell cell2 = new Cell(grid,"填表日期:" + DateTime.Now.ToLongDateString(), new Font("宋体",6), 1, 1, HAlignFlag.Left);
			Cell cell3 = new Cell(grid,"税务机关:" + QH, new Font("宋体",6), 1, 1, HAlignFlag.Right);			

			cell1.Border = BordersEdgeFlag.All;
			cell2.Border = BordersEdgeFlag.All;
			cell3.Border = BordersEdgeFlag.All;
						
			grid.SetCell(0,0,cell1);
			grid.SetCell(1,0,cell2);
			grid.SetCell(1,1,cell3);
						
			grid.Columns.SetPercent(new decimal[]{50,50});
			
			return grid;
		}
		#endregion

		#region 创建正文打印头
		/// <summary>
		/// A single row of label and value pairs, with nsrmc and nsrbm each placed after its label,
		/// and a final label followed by an empty cell. The six percentages sum to 100.
		/// </summary>
		private FlexGrid GetPrintTaxpayer(string nsrbm,string nsrmc)
		{
			FlexGrid grid = new FlexGrid( 1, 6);
			
			Cell cell1 = new Cell(grid,"纳税人",1, 1, HAlignFlag.Center);
			Cell cell2 = new Cell(grid,nsrmc,1, 1, HAlignFlag.Left);
			Cell cell3 = new Cell(grid,"纳税人识别号",1, 1, HAlignFlag.Center);
			Cell cell4 = new Cell(grid,nsrbm,1, 1, HAlignFlag.Left);
			Cell cell5 = new Cell(grid,"序号",1, 1, HAlignFlag.Center);
			Cell cell6 = new Cell(grid,"",1, 1, HAlignFlag.Left);

			System.Drawing.Color color = System.Drawing.Color.White;
			cell1.BackColor = color;
			cell2.BackColor = color;
			cell3.BackColor = color;
			cell4.BackColor = color;
			cell5.BackColor = color;
			cell6.BackColor = color;

			grid.SetCell(0,0,cell1);
			grid.SetCell(0,1,cell2);
			grid.SetCell(0,2,cell3);
			grid.SetCell(0,3,cell4);
			grid.SetCell(0,4,cell5);
			grid.SetCell(0,5,cell6);

			grid.DefaultFont = new System.Drawing.Font("小四",6, FontStyle.Bold);
			grid.Columns.SetPercent(new decimal[]{10.28M,15M,13M,14M,17M,30.72M});      
			return grid;
		}
		#endregion

		#region 创建打印明细头
		/// <summary>
		/// There are 21 titles here, one fewer than in the Excel header, matching the 21 columns
		/// that GetPrintFieldDetail binds. The percentage array is identical to the detail grid's,
		/// so each title sits over its data.
		/// </summary>
		private FlexGrid GetPrintFieldTitle()
		{			
			string[] arrTitle = new string[]{ 
                "序号",	"注册地址",	"业户名称" ,	"姓名",	"有效证件名称",
				"有效证件号码",	"国籍或者地区",	"境内有效证件名称",	"境内有效证件号码",	"境内联系电话",
				"境内联系地址",	"境外联系地址",	"电子邮箱",	"境内办税人姓名",	"境内办税人证件名称",
				"境内办税人证件号码",	"境内办税人联系电话",	"境内办税人联系地址","法定代表人(负责人)姓名",	"法定代表人(负责人)证件名称",	"法定代表人(负责人)证件号码"};
			FlexGrid grid = new FlexGrid( 1, arrTitle.Length);
			Cell[] cells =new Cell[arrTitle.Length];
			System.Drawing.Color color = System.Drawing.Color.White;
			for (int i = 0; i < arrTitle.Length; i++)
			{
				cells[i] = new Cell(grid,arrTitle[i],1, 1, HAlignFlag.Center);
				cells[i].VAlign = VAlignFlag.Center;
				cells[i].BackColor = color;
				grid.SetCell(0,i,cells[i]);
			}
			grid.DefaultFont = new System.Drawing.Font("小四",6, FontStyle.Bold);
			grid.Columns.SetPercent(new decimal[]{4.28M,3M,8M,3.33M,9.75M,
													 1.15M,4.4M,2.82M,2.82M,2.58M,
													 2.92M,5.56M,3.03M,3.56M,4.19M,
													 6.03M,15.08M,3.58M,4.6M,4.4M,
													 4.4M});
			
			//表头每行的高度
			grid.AutoHeight = false;
			// With AutoHeight off, the title row keeps a fixed height of 20 instead of sizing to
			// its text; detail rows use 11.
			grid.DefaultRowHeight=20;
			return grid;
		}
		#endregion

		#region 创建打印底端页码
		/// <summary>
		/// The grid is three rows by five columns: labels and dates fill rows 0 and 1, and row 2
		/// holds one page-number cell spanning all five columns. cell3 at (0,2) is created with 2
		/// as its first span value, and row 1 leaves column 2 unset.
		/// </summary>
		private FlexGrid GetPrintFooter()
		{
			FlexGrid grid = new FlexGrid( 3, 5);

			Cell cell1	= new Cell(grid,"经办人:",1, 1, HAlignFlag.Left);
			Cell cell2	= new Cell(grid,"负责人:",1, 1, HAlignFlag.Left);
			Cell cell3	= new Cell(grid,"填表日期:",2, 1, HAlignFlag.Center);
			Cell cell4	= new Cell(grid,"国家税务总局制",1, 1, HAlignFlag.Left);
			Cell cell5	= new Cell(grid,"税务机关(章)",1, 1, HAlignFlag.Left);
			Cell cell6	= new Cell(grid,DateTime.Now.ToLongDateString(),1, 1, HAlignFlag.Right);
			Cell cell7	= new Cell(grid,DateTime.Now.ToLongDateString(),1, 1, HAlignFlag.Right);
			Cell cell8	= new Cell(grid,"代理申报机构(签章):",1, 1, HAlignFlag.Left);
			Cell cell9	= new Cell(grid,"经办人执业证件号码:",1, 1, HAlignFlag.Left);
			Cell cell11	= new Cell(grid,"",1, 5, HAlignFlag.Right);
			// The cell type supplies the page number, so the cell's own text stays empty.
			cell11.CellType = CellType.PageNoCell;

			// Each cell draws only the edges listed for it, and cell3 gets no Border setting.
			cell1.Border = BordersEdgeFlag.Left | BordersEdgeFlag.Top;
			cell2.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Top;
			cell4.Border = BordersEdgeFlag.Top | BordersEdgeFlag.Bottom;
			cell5.Border = BordersEdgeFlag.Right | BordersEdgeFlag.Top | BordersEdgeFlag.Bottom;
			cell6.Border = BordersEdgeFlag.Left | BordersEdgeFlag.Bottom;
			cell7.Border = BordersEdgeFlag.Bottom;
			cell8.Border = BordersEdgeFlag.Bottom;
			cell9.Border = BordersEdgeFlag.Bottom | BordersEdgeFlag.Right;
			cell11.Border = BordersEdgeFlag.All;

			grid.SetCell(0,0,cell1);
			grid.SetCell(0,1,cell2);
			grid.SetCell(0,2,cell3);
			grid.SetCell(0,3,cell4);
			grid.SetCell(0,4,cell5);
			grid.SetCell(1,0,cell6);
			grid.SetCell(1,1,cell7);
			grid.SetCell(1,3,cell8);
			grid.SetCell(1,4,cell9);
			grid.SetCell(2,0,cell11);
			grid.DefaultFont = new System.Drawing.Font("小四",6);

			grid.Columns.SetPercent(new decimal[]{18.58M,18.58M,6.13M,28.4M,28.4M});
			return grid;
		}
	
		#endregion
		
		#region 创建打印明细项

		/// <summary>
		/// Binds exportColumnIndex entries 0 to 20 (table columns 1 to 21) and leaves out table
		/// column 22, which the Excel export includes. The column count must stay equal to the 21
		/// titles and 21 percentages.
		/// </summary>
		private FlexGrid GetPrintFieldDetail(DataView view)
		{
			DataColumn[] columns = new DataColumn[exportColumnIndex.Length-1];
			for( int i =0 ;i< exportColumnIndex.Length-1; i++ )
				columns[i] = view.Table.Columns[exportColumnIndex[i]];

			DataSourceGrid grid = new DataSourceGrid(view,columns); 

			grid.AutoHeight = false;
			grid.DefaultFont = new System.Drawing.Font("小四",6);
			grid.Columns.SetPercent(new decimal[]{4.28M,3M,8M,3.33M,9.75M,
													 1.15M,4.4M,2.82M,2.82M,2.58M,
													 2.92M,5.56M,3.03M,3.56M,4.19M,
													 6.03M,15.08M,3.58M,4.6M,4.4M,
													 4.4M});
			grid.DefaultRowHeight=11;
			// Grid column 10 shows table column exportColumnIndex[10], which is 11.
			grid.SetColumnFormat(10,"D");
			
			return grid;
		}
		#endregion		
		
	}	
}
