/*
 * Holds one process-wide current PrintDocument and its PrinterMargins. Reset replaces both
 * together so the margins come from the new document. The setters let either one be replaced on
 * its own.
 */
using System.Drawing.Printing;

namespace FlexPrinter
{
	/// <summary>
	/// 現在の印刷ドキュメントとその印刷範囲
	/// </summary>
	public static class PrinterSingleton
	{
		private static PrintDocument printDocument;
		private static PrinterMargins printerMargins;

		/// <summary>
		/// 新しい印刷ドキュメントを用意し、その印刷範囲を求める
		/// </summary>
		public static void Reset()
		{
			printDocument = new PrintDocument();
			printerMargins = new PrinterMargins(printDocument);
		}

		public static PrintDocument PrintDocument
		{
			get{return printDocument;}
			set{printDocument = value;}
		}

		public static PrinterMargins PrinterMargins
		{
			get{return printerMargins;}
			set{printerMargins = value;}
		}
	}
}
