namespace FlexPrinter
{
	/// <summary>
	/// プレビュー表示フォーム
	/// </summary>
	public interface IPreviewForm
	{
	}
}
