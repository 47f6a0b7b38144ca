namespace FlexPrinter
{
	/// <summary>
	/// BlankBand 的摘要说明。
	/// </summary>
	public class BlankBand:FlexGrid
	{
		/// <summary>
		/// 画一个一行一列的网格，该单元格为空白且无边框
		/// </summary>
		/// <param name="rowHeight"></param>
		public BlankBand(int rowHeight):base(1,1)
		{
			// A single 2-wide column with no border, used as vertical blank space of the given
			// height.
			Rows.SetHeight(0,rowHeight);
			Columns.SetWidth(0,2);
			Cell cell=new Cell(this);
			cell.Border=BordersEdgeFlag.None;
			this.SetCell(0,0,cell);
		}
	}
}
