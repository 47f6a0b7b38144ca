/*
 * Event data that FlexDoc passes to StartPrintPage handlers before each page's sections are drawn:
 * the page number being drawn, the document's printable layout and the page's Graphics.
 */
using System;
using System.Drawing;

namespace FlexPrinter
{
    /// <summary>
    /// ページの印刷が開始される際に発生するイベントハンドラ
    /// </summary>
    public delegate void StartPrintPageDelegate(object sender, StartPrintPageArgs e);

    /// <summary>
    /// ページ印刷時のページ番号取得用イベント引数
    /// </summary>
    /// <remarks>ver5.0</remarks>
    public class StartPrintPageArgs : EventArgs
    {
        #region Variables/Fields

        private int pageIndex;
        private PrinterMargins margins;
        private Graphics graphics;

        #endregion

        #region Constructors

        /// <summary>
        /// 「ページ印刷時のページ番号取得用イベント引数」クラスのためのオブジェクト初期化
        /// </summary>
        public StartPrintPageArgs(int pageIndex, PrinterMargins margins,
                                Graphics g)
        {
            // References are stored as given, so a handler draws on the same Graphics and reads
            // the same PrinterMargins object the page layout uses.
            this.pageIndex = pageIndex;
            this.margins = margins;
            this.graphics = g;
        }

        #endregion

        #region Properties
        /// <summary>
        /// 印刷ページ番号
        /// </summary>
        public int PageIndex
        {
            // The value starts at 1 for the first page of a job. Setting PageIndex or Margins
            // changes only this object; FlexDoc never reads them back after raising the event.
            get { return this.pageIndex; }
            set { this.pageIndex = value; }
        }

        /// <summary>
        /// ページ上の印刷対象となる印刷可能範囲
        /// </summary>
        public PrinterMargins Margins
        {
            get { return margins; }
            set { margins = value; }
        }

        /// <summary>
        /// ページ上のGraphicsオブジェクト
        /// </summary>
        public Graphics Graphics
        {
            get { return graphics; }
        }
        #endregion
    }

}
