/*
 * Shows a DataView as a grid with one row per view row and one column per given DataColumn. Each
 * Cell is built on request from that row's value. The per-column format, back colour and alignment
 * arrays, filled by the setters, style the cell.
 */
using System;
using System.Data;
using System.Drawing;

namespace FlexPrinter
{
	/// <summary>
	/// DataView の各行を1行として表示するグリッド。列ごとに書式・背景色・配置を指定できる
	/// </summary>
	public class DataSourceGrid : FlexGrid
	{
		private DataView dataView;
		private DataColumn[] dataColumns;
		private string[] formats;
		private Color[] backColors;
		private HAlignFlag[] hAligns;
		private VAlignFlag[] vAligns;

		/// <summary>
		/// The row and column counts are taken once here from the view's Count and the array
		/// length. Rows added to the view later are not counted.
		/// </summary>
		public DataSourceGrid(DataView dataView, DataColumn[] dataColumns)
			: base(dataView.Count, dataColumns.Length)
		{
			this.dataView = dataView;
			this.dataColumns = dataColumns;
			formats = new string[dataColumns.Length];
			backColors = new Color[dataColumns.Length];
			hAligns = new HAlignFlag[dataColumns.Length];
			vAligns = new VAlignFlag[dataColumns.Length];
			// Every column starts white, left-aligned and vertically centred. Formats stay null,
			// so values go through Convert.ToString until SetColumnFormat is called.
			for (int i = 0; i < dataColumns.Length; i++)
			{
				backColors[i] = Color.White;
				hAligns[i] = HAlignFlag.Left;
				vAligns[i] = VAlignFlag.Center;
			}
		}

		public void SetColumnFormat(int columnIndex, string format)
		{
			formats[columnIndex] = format;
		}

		public void SetColumnBackColor(int columnIndex, Color backColor)
		{
			backColors[columnIndex] = backColor;
		}

		public void SetColumnAlign(int columnIndex, HAlignFlag hAlign, VAlignFlag vAlign)
		{
			hAligns[columnIndex] = hAlign;
			vAligns[columnIndex] = vAlign;
		}

		/// <summary>
		/// DataView の値から、列の書式で整えたセルを作る
		/// </summary>
		public override Cell GetCell(int rowIndex, int columnIndex)
		{
			// The value is read from the view row by the DataColumn's name, not by the column
			// object itself.
			object value = dataView[rowIndex][dataColumns[columnIndex].ColumnName];
			string text;
			// A format is used only when the value implements IFormattable, as numbers and dates
			// do. The null provider means the current culture. Other values, including DBNull, go
			// to Convert.ToString, which gives an empty string for DBNull and null.
			if (formats[columnIndex] != null && value is IFormattable)
				text = ((IFormattable)value).ToString(formats[columnIndex], null);
			else
				text = Convert.ToString(value);
			Cell cell = new Cell(this);
			cell.Text = text;
			cell.BackColor = backColors[columnIndex];
			cell.HAlign = hAligns[columnIndex];
			cell.VAlign = vAligns[columnIndex];
			return cell;
		}
	}
}
