/*
 * Keeps a section's ordered list of grids and page breaks, with a count and indexed access to
 * entries.
 */
namespace FlexPrinter
{
	/// <summary>
	/// BodySection 的摘要说明。
	/// </summary>
	public class BodySection:SectionBase
	{
		public BodySection()
		{
		}

		public void Add(PageBreak pageBreak)
		{
			GridLists.Add(pageBreak);
		}

		public int Count
		{
			get{return GridLists.Count;}
		}

		public object GetItem(int index)
		{
			return GridLists[index];
		}
	}
}
