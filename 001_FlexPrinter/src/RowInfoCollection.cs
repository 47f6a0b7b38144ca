/*
 * Keeps an optional pixel height for each of a fixed number of rows. A row never set reports the
 * owning grid's DefaultRowHeight, which is read on every call, so a later change to that default
 * still applies.
 */
namespace FlexPrinter
{
	/// <summary>
	/// 行の高さ (ピクセル)。設定されていない行は FlexGrid.DefaultRowHeight に従う
	/// </summary>
	public class RowInfoCollection
	{
		private int?[] heights;
		private FlexGrid owner;

		public RowInfoCollection(int count,FlexGrid owner)
		{
			heights = new int?[count];
			this.owner = owner;
		}

		public int Count
		{
			get{return heights.Length;}
		}

		public int GetHeight(int rowIndex)
		{
			return heights[rowIndex] ?? owner.DefaultRowHeight;
		}

		public void SetHeight(int rowIndex,int height)
		{
			heights[rowIndex] = height;
		}
	}
}
