namespace FlexPrinter
{
	/// <summary>
	/// 改ページ: BodySection に加えると、次の項目は次のページから描かれる
	/// </summary>
	public class PageBreak
	{
	}
}
