/*
 * Wraps one PrintDocument for page setup and printing. Assigning the document moves this class's
 * handler onto it, and each page event is passed on through PrintPage. The dialog methods edit the
 * document's default page settings or print it.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FlexPrinter
{
	/// <summary>
	/// 印刷方式
	/// </summary>
	public enum PrintModeFlag
	{
		Win
	}

	/// <summary>
	/// ページ印刷時に発生するイベントハンドラ
	/// </summary>
	public delegate void PrintPageDelegate(object sender, PrintPageEventArgs e);

	/// <summary>
	/// 印刷ドキュメントの用紙設定と印刷ダイアログ
	/// </summary>
	public class PrinterPageSetting
	{
		private IPreviewForm previewForm;
		private PrintModeFlag printMode;
		private PrintDocument printDocument;

		/// <summary>
		/// ドキュメントのページ印刷ごとに発生するイベント
		/// </summary>
		public event PrintPageDelegate PrintPage;

		public IPreviewForm PreviewForm
		{
			get{return previewForm;}
			set{previewForm = value;}
		}

		public PrintModeFlag PrintMode
		{
			get{return printMode;}
			set{printMode = value;}
		}

		public PrintDocument PrintDocument
		{
			get{return printDocument;}
			set
			{
				// The old document is unhooked first so its pages stop raising PrintPage after it
				// is replaced.
				if(printDocument != null) printDocument.PrintPage -= new PrintPageEventHandler(PrintDocument_PrintPage);
				printDocument = value;
				printDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
			}
		}

		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			if(PrintPage != null) PrintPage(sender, e);
		}

		/// <summary>
		/// 用紙設定ダイアログを表示する。OK なら新しい設定を、キャンセルなら元の設定を返す
		/// </summary>
		public PageSettings ShowPageSetupDialog()
		{
			// The dialog edits a clone, so cancelling leaves the document's defaults untouched.
			// Only on OK is the clone stored back.
			PageSettings settings = (PageSettings)printDocument.DefaultPageSettings.Clone();
			using(PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.PageSettings = settings;
				if(dialog.ShowDialog() != DialogResult.OK) return printDocument.DefaultPageSettings;
			}
			printDocument.DefaultPageSettings = settings;
			return settings;
		}

		/// <summary>
		/// 印刷ダイアログを表示し、OK なら印刷する
		/// </summary>
		public PrinterSettings ShowPrintSetupDialog()
		{
			using(PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = printDocument;
				dialog.AllowSomePages = true;
				// Printing runs inside this call when the user confirms. The dialog's printer
				// settings are returned whether or not the user confirmed.
				if(dialog.ShowDialog() == DialogResult.OK) printDocument.Print();
				return dialog.PrinterSettings;
			}
		}
	}
}
