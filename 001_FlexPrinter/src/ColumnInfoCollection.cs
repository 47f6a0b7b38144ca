/*
 * Keeps one optional width per column as a percentage of a drawing width, with the count fixed at
 * construction, and turns a column's percentage into pixels. A column left unset uses the owning
 * grid's DefaultColumnWidth, which is read again on each call.
 */
namespace FlexPrinter
{
	/// <summary>
	/// 列の幅 (描画領域に対するパーセント)。設定されていない列は FlexGrid.DefaultColumnWidth に従う
	/// </summary>
	public class ColumnInfoCollection
	{
		private decimal?[] percents;
		private FlexGrid owner;

		public ColumnInfoCollection(int count,FlexGrid owner)
		{
			percents = new decimal?[count];
			this.owner = owner;
		}

		public int Count
		{
			get{return percents.Length;}
		}

		public int GetWidthOfPix(int columnIndex,int areaWidth)
		{
			decimal percent = percents[columnIndex] ?? owner.DefaultColumnWidth;
			// For example, areaWidth 800 at 12.5 percent gives 800 * 12.5 / 100 = 100. The int
			// cast drops any fraction toward zero.
			return (int)(areaWidth * percent / 100);
		}

		public void SetWidth(int columnIndex,int percent)
		{
			percents[columnIndex] = percent;
		}

		/// <summary>
		/// 先頭の列から順に幅を設定する。値が列より少なければ残りの列はそのまま
		/// </summary>
		public void SetPercent(params decimal[] values)
		{
			for(int i=0;i<values.Length && i<percents.Length;i++)
			{
				percents[i] = values[i];
			}
		}
	}
}
