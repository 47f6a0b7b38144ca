// Stand-in for NHDigital.Spreadsheet (outside code that can't be had): the members the eTax3
// files call to write an .xls file, handing the work to NPOI (HSSF, BIFF8). Sheet names are cut
// to 31 characters and column widths to 65280, the .xls limits; equal cell styles share one
// record, as an .xls file holds about 4000 of them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using SS = NPOI.SS.UserModel;

namespace NHDigital.Spreadsheet
{
	public enum HorizontalAlignmentStyle { General, Left, Center, Right, Centered = Center }

	public enum VerticalAlignmentStyle { Top, Center, Bottom, Centered = Center }

	public enum LineStyle { None, Thin, Medium, Thick }

	/// <summary>Borders of a cell. Horizontal stands for top and bottom, Vertical for left and right.</summary>
	[Flags]
	public enum MultipleBorders
	{
		None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8,
		Horizontal = Top | Bottom, Vertical = Left | Right,
		Outside = Top | Bottom | Left | Right, Outline = Outside, All = Outside
	}

	public class ExcelFile
	{
		private ExcelWorksheetCollection worksheets = new ExcelWorksheetCollection();

		public ExcelWorksheetCollection Worksheets
		{
			get { return worksheets; }
		}

		public void SaveXls(string fileName)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			XlsWriter writer = new XlsWriter(book);
			foreach (ExcelWorksheet sheet in worksheets.List)
				writer.Write(sheet);
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				book.Write(stream);
		}
	}

	public class ExcelWorksheetCollection
	{
		internal List<ExcelWorksheet> List = new List<ExcelWorksheet>();

		public ExcelWorksheet Add(string name)
		{
			ExcelWorksheet sheet = new ExcelWorksheet(name);
			List.Add(sheet);
			return sheet;
		}

		public ExcelWorksheet this[int index]
		{
			get { return List[index]; }
		}
	}

	public class ExcelWorksheet
	{
		internal string Name;
		internal SortedDictionary<long, ExcelCell> CellMap = new SortedDictionary<long, ExcelCell>();
		internal List<int[]> Merges = new List<int[]>();
		private CellRange cells;
		private ExcelColumnCollection columns = new ExcelColumnCollection();
		private ExcelRowCollection rows = new ExcelRowCollection();
		private ExcelPrintOptions printOptions = new ExcelPrintOptions();

		internal ExcelWorksheet(string name)
		{
			Name = name;
			cells = new CellRange(this, 0, 0, 65535, 255);
			columns.Sheet = this;
		}

		public CellRange Cells { get { return cells; } }
		public ExcelColumnCollection Columns { get { return columns; } }
		public ExcelRowCollection Rows { get { return rows; } }
		public ExcelPrintOptions PrintOptions { get { return printOptions; } }

		internal ExcelCell GetCell(int row, int column)
		{
			long key = ((long)row << 16) | (long)column;
			ExcelCell cell;
			if (!CellMap.TryGetValue(key, out cell))
			{
				cell = new ExcelCell(row, column);
				CellMap.Add(key, cell);
			}
			return cell;
		}
	}

	public class CellRange
	{
		private ExcelWorksheet sheet;
		private int firstRow, firstColumn, lastRow, lastColumn;
		private bool merged;

		internal CellRange(ExcelWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
		{
			this.sheet = sheet;
			this.firstRow = firstRow;
			this.firstColumn = firstColumn;
			this.lastRow = lastRow;
			this.lastColumn = lastColumn;
		}

		public ExcelCell this[int row, int column]
		{
			get { return sheet.GetCell(firstRow + row, firstColumn + column); }
		}

		public CellRange GetSubrangeAbsolute(int firstRow, int firstColumn, int lastRow, int lastColumn)
		{
			return new CellRange(sheet, firstRow, firstColumn, lastRow, lastColumn);
		}

		public bool Merged
		{
			get { return merged; }
			set
			{
				if (value && !merged)
					sheet.Merges.Add(new int[] { firstRow, lastRow, firstColumn, lastColumn });
				merged = value;
			}
		}

		/// <summary>A merged range keeps its value in the first cell; otherwise every cell gets it.</summary>
		public object Value
		{
			set
			{
				for (int r = firstRow; r <= lastRow; r++)
					for (int c = firstColumn; c <= lastColumn; c++)
						if (!merged || (r == firstRow && c == firstColumn))
							sheet.GetCell(r, c).Value = value;
			}
		}

		public CellStyle Style
		{
			set
			{
				for (int r = firstRow; r <= lastRow; r++)
					for (int c = firstColumn; c <= lastColumn; c++)
						sheet.GetCell(r, c).Style = value;
			}
		}
	}

	public class ExcelCell
	{
		internal int Row, Column;
		private object value;
		private CellStyle style;

		internal ExcelCell(int row, int column)
		{
			Row = row;
			Column = column;
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>A style set here is copied, so changing the cell later leaves the original alone.</summary>
		public CellStyle Style
		{
			get
			{
				if (style == null) style = new CellStyle();
				return style;
			}
			set { style = value == null ? null : value.Clone(); }
		}

		internal CellStyle OwnStyle { get { return style; } }
	}

	public class ExcelFont
	{
		public const int BoldWeight = 700;
		internal string FontName;
		internal int? FontWeight;

		public string Name { get { return FontName; } set { FontName = value; } }
		public int Weight { get { return FontWeight ?? 400; } set { FontWeight = value; } }
	}

	public class CellBorders
	{
		internal MultipleBorders Sides;
		internal Color LineColor = Color.Black;
		internal LineStyle Line;

		public void SetBorders(MultipleBorders borders, Color lineColor, LineStyle lineStyle)
		{
			Sides |= borders;
			LineColor = lineColor;
			Line = lineStyle;
		}
	}

	public class CellFillPattern
	{
		internal Color? Solid;

		public void SetSolid(Color color)
		{
			Solid = color;
		}
	}

	/// <summary>Only what is set counts: a cell's own settings go over its column's.</summary>
	public class CellStyle
	{
		private ExcelFont font = new ExcelFont();
		private CellBorders borders = new CellBorders();
		private CellFillPattern fillPattern = new CellFillPattern();
		internal HorizontalAlignmentStyle? HAlign;
		internal VerticalAlignmentStyle? VAlign;
		internal bool? Wrap;
		internal string Format;

		public ExcelFont Font { get { return font; } }
		public CellBorders Borders { get { return borders; } }
		public CellFillPattern FillPattern { get { return fillPattern; } }
		public HorizontalAlignmentStyle HorizontalAlignment { get { return HAlign ?? HorizontalAlignmentStyle.General; } set { HAlign = value; } }
		public VerticalAlignmentStyle VerticalAlignment { get { return VAlign ?? VerticalAlignmentStyle.Bottom; } set { VAlign = value; } }
		public bool WrapText { get { return Wrap ?? false; } set { Wrap = value; } }
		public string NumberFormat { get { return Format; } set { Format = value; } }

		internal CellStyle Clone()
		{
			return Over(new CellStyle());
		}

		/// <summary>Copies this style's settings over a copy of the given one.</summary>
		internal CellStyle Over(CellStyle under)
		{
			CellStyle s = new CellStyle();
			foreach (CellStyle from in new CellStyle[] { under, this })
			{
				if (from == null) continue;
				if (from.font.FontName != null) s.font.FontName = from.font.FontName;
				if (from.font.FontWeight != null) s.font.FontWeight = from.font.FontWeight;
				if (from.borders.Sides != MultipleBorders.None)
				{
					s.borders.Sides = from.borders.Sides;
					s.borders.LineColor = from.borders.LineColor;
					s.borders.Line = from.borders.Line;
				}
				if (from.fillPattern.Solid != null) s.fillPattern.Solid = from.fillPattern.Solid;
				if (from.HAlign != null) s.HAlign = from.HAlign;
				if (from.VAlign != null) s.VAlign = from.VAlign;
				if (from.Wrap != null) s.Wrap = from.Wrap;
				if (from.Format != null) s.Format = from.Format;
			}
			return s;
		}

		internal string Key()
		{
			return string.Join("|", new object[] { font.FontName, font.FontWeight, (int)borders.Sides, borders.LineColor.ToArgb(),
				borders.Line, fillPattern.Solid.HasValue ? fillPattern.Solid.Value.ToArgb().ToString() : "", HAlign, VAlign, Wrap, Format });
		}
	}

	public class ExcelColumn
	{
		/// <summary>Width in 1/256 of a character; a new column has Excel's standard width.</summary>
		internal int? ColumnWidth;
		private CellStyle style;
		private ExcelWorksheet sheet;
		private int index;

		internal ExcelColumn(ExcelWorksheet sheet, int index)
		{
			this.sheet = sheet;
			this.index = index;
		}

		public int Width { get { return ColumnWidth ?? 2340; } set { ColumnWidth = value; } }

		public CellStyle Style
		{
			get
			{
				if (style == null) style = new CellStyle();
				return style;
			}
		}

		internal CellStyle OwnStyle { get { return style; } }

		/// <summary>Fits the width to the longest text in the column (a wide character counts two).</summary>
		public void AutoFit()
		{
			int longest = 0;
			foreach (ExcelCell cell in sheet.CellMap.Values)
			{
				if (cell.Column != index || cell.Value == null) continue;
				int length = 0;
				foreach (char ch in Convert.ToString(cell.Value))
					length += ch > 0xFF ? 2 : 1;
				longest = Math.Max(longest, length);
			}
			if (longest > 0) ColumnWidth = (longest + 1) * 256;
		}
	}

	public class ExcelColumnCollection
	{
		internal SortedDictionary<int, ExcelColumn> Map = new SortedDictionary<int, ExcelColumn>();
		internal ExcelWorksheet Sheet;

		public ExcelColumn this[int index]
		{
			get
			{
				ExcelColumn column;
				if (!Map.TryGetValue(index, out column))
				{
					column = new ExcelColumn(Sheet, index);
					Map.Add(index, column);
				}
				return column;
			}
		}
	}

	public class ExcelRow
	{
		/// <summary>Height in twips; a new row has Excel's standard 255 (12.75 points).</summary>
		internal int? RowHeight;

		public int Height { get { return RowHeight ?? 255; } set { RowHeight = value; } }
	}

	public class ExcelRowCollection
	{
		internal SortedDictionary<int, ExcelRow> Map = new SortedDictionary<int, ExcelRow>();

		public ExcelRow this[int index]
		{
			get
			{
				ExcelRow row;
				if (!Map.TryGetValue(index, out row))
				{
					row = new ExcelRow();
					Map.Add(index, row);
				}
				return row;
			}
		}
	}

	public class ExcelPrintOptions
	{
		internal int? Scale, FitWidth;
		internal bool IsPortrait = true;
		internal double? Footer, Header;

		public int AutomaticPageBreakScalingFactor { get { return Scale ?? 100; } set { Scale = value; } }
		public bool Portrait { get { return IsPortrait; } set { IsPortrait = value; } }
		public int FitWorksheetWidthToPages { get { return FitWidth ?? 0; } set { FitWidth = value; } }
		public double FooterMargin { get { return Footer ?? 0.5; } set { Footer = value; } }
		public double HeaderMargin { get { return Header ?? 0.5; } set { Header = value; } }
	}

	/// <summary>Turns one worksheet into an HSSF sheet of the workbook.</summary>
	internal class XlsWriter
	{
		private HSSFWorkbook book;
		private Dictionary<string, SS.ICellStyle> styles = new Dictionary<string, SS.ICellStyle>();
		private Dictionary<string, SS.IFont> fonts = new Dictionary<string, SS.IFont>();

		internal XlsWriter(HSSFWorkbook book)
		{
			this.book = book;
		}

		internal void Write(ExcelWorksheet source)
		{
			string name = source.Name.Length > 31 ? source.Name.Substring(0, 31) : source.Name;
			SS.ISheet sheet = book.CreateSheet(name);
			foreach (KeyValuePair<int, ExcelColumn> column in source.Columns.Map)
			{
				if (column.Value.ColumnWidth != null)
					sheet.SetColumnWidth(column.Key, Math.Max(0, Math.Min(column.Value.Width, 65280)));
				if (column.Value.OwnStyle != null)
					sheet.SetDefaultColumnStyle(column.Key, GetStyle(column.Value.OwnStyle));
			}
			foreach (KeyValuePair<int, ExcelRow> row in source.Rows.Map)
				if (row.Value.RowHeight != null)
					GetRow(sheet, row.Key).Height = (short)Math.Max(0, Math.Min(row.Value.Height, 8180));
			foreach (ExcelCell cell in source.CellMap.Values)
			{
				SS.ICell target = GetRow(sheet, cell.Row).CreateCell(cell.Column);
				SetValue(target, cell.Value);
				ExcelColumn column;
				CellStyle under = source.Columns.Map.TryGetValue(cell.Column, out column) ? column.OwnStyle : null;
				CellStyle style = cell.OwnStyle == null ? under : cell.OwnStyle.Over(under);
				if (style != null)
					target.CellStyle = GetStyle(style);
			}
			foreach (int[] merge in source.Merges)
				sheet.AddMergedRegion(new CellRangeAddress(merge[0], merge[1], merge[2], merge[3]));

			ExcelPrintOptions options = source.PrintOptions;
			if (options.Scale != null) sheet.PrintSetup.Scale = (short)options.Scale.Value;
			sheet.PrintSetup.Landscape = !options.IsPortrait;
			if (options.FitWidth != null)
			{
				sheet.FitToPage = true;
				sheet.PrintSetup.FitWidth = (short)options.FitWidth.Value;
				sheet.PrintSetup.FitHeight = 0;
			}
			if (options.Footer != null) sheet.PrintSetup.FooterMargin = options.Footer.Value;
			if (options.Header != null) sheet.PrintSetup.HeaderMargin = options.Header.Value;
		}

		private static SS.IRow GetRow(SS.ISheet sheet, int index)
		{
			return sheet.GetRow(index) ?? sheet.CreateRow(index);
		}

		private static void SetValue(SS.ICell cell, object value)
		{
			if (value == null || value is DBNull) return;
			switch (Convert.GetTypeCode(value))
			{
				case TypeCode.Boolean:
					cell.SetCellValue((bool)value);
					break;
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					cell.SetCellValue(Convert.ToDouble(value));
					break;
				default:
					cell.SetCellValue(Convert.ToString(value));
					break;
			}
		}

		private short ColorIndex(Color color)
		{
			return book.GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
		}

		private SS.ICellStyle GetStyle(CellStyle style)
		{
			string key = style.Key();
			SS.ICellStyle target;
			if (styles.TryGetValue(key, out target)) return target;
			target = book.CreateCellStyle();
			if (style.Font.FontName != null || style.Font.FontWeight != null)
				target.SetFont(GetFont(style.Font));
			MultipleBorders sides = style.Borders.Sides;
			if (sides != MultipleBorders.None)
			{
				SS.BorderStyle line = style.Borders.Line == LineStyle.Thick ? SS.BorderStyle.Thick
					: style.Borders.Line == LineStyle.Medium ? SS.BorderStyle.Medium
					: style.Borders.Line == LineStyle.None ? SS.BorderStyle.None : SS.BorderStyle.Thin;
				short color = ColorIndex(style.Borders.LineColor);
				if ((sides & MultipleBorders.Top) != 0) { target.BorderTop = line; target.TopBorderColor = color; }
				if ((sides & MultipleBorders.Bottom) != 0) { target.BorderBottom = line; target.BottomBorderColor = color; }
				if ((sides & MultipleBorders.Left) != 0) { target.BorderLeft = line; target.LeftBorderColor = color; }
				if ((sides & MultipleBorders.Right) != 0) { target.BorderRight = line; target.RightBorderColor = color; }
			}
			if (style.FillPattern.Solid != null)
			{
				target.FillForegroundColor = ColorIndex(style.FillPattern.Solid.Value);
				target.FillPattern = SS.FillPattern.SolidForeground;
			}
			if (style.HAlign != null)
				target.Alignment = style.HAlign == HorizontalAlignmentStyle.Center ? SS.HorizontalAlignment.Center
					: style.HAlign == HorizontalAlignmentStyle.Left ? SS.HorizontalAlignment.Left
					: style.HAlign == HorizontalAlignmentStyle.Right ? SS.HorizontalAlignment.Right : SS.HorizontalAlignment.General;
			if (style.VAlign != null)
				target.VerticalAlignment = style.VAlign == VerticalAlignmentStyle.Center ? SS.VerticalAlignment.Center
					: style.VAlign == VerticalAlignmentStyle.Top ? SS.VerticalAlignment.Top : SS.VerticalAlignment.Bottom;
			if (style.Wrap != null) target.WrapText = style.Wrap.Value;
			if (style.Format != null) target.DataFormat = book.CreateDataFormat().GetFormat(style.Format);
			styles.Add(key, target);
			return target;
		}

		private SS.IFont GetFont(ExcelFont font)
		{
			string key = font.FontName + "|" + font.Weight;
			SS.IFont target;
			if (fonts.TryGetValue(key, out target)) return target;
			target = book.CreateFont();
			if (font.FontName != null) target.FontName = font.FontName;
			target.IsBold = font.Weight >= ExcelFont.BoldWeight;
			fonts.Add(key, target);
			return target;
		}
	}
}
