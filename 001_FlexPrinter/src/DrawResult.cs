/*
 * Carries the outcome of one drawing pass: the last row and column reached, the height used,
 * whether drawing finished, and the object drawing continues with. All are fixed in the
 * constructor and exposed read-only.
 */
namespace FlexPrinter
{
	/// <summary>
	/// 描画結果: 最後に描いた行と列、使った高さ、終了したか、次に続ける対象
	/// </summary>
	public class DrawResult
	{
		private int endRowIndex;
		private int endColumnIndex;
		private int usedHeight;
		private bool isEnd;
		private object editingObject;

		public DrawResult(int endRowIndex,int endColumnIndex,int usedHeight,bool isEnd,object editingObject)
		{
			this.endRowIndex = endRowIndex;
			this.endColumnIndex = endColumnIndex;
			this.usedHeight = usedHeight;
			this.isEnd = isEnd;
			this.editingObject = editingObject;
		}

		public int EndRowIndex
		{
			get{return endRowIndex;}
		}

		public int EndColumnIndex
		{
			get{return endColumnIndex;}
		}

		public int UsedHeight
		{
			get{return usedHeight;}
		}

		public bool IsEnd
		{
			get{return isEnd;}
		}

		public object EditingObject
		{
			get{return editingObject;}
		}
	}
}
