/*
 * Lays out and prints pages made of an optional header, body and footer section on a PrintDocument
 * taken from PrinterSingleton. The constructor and the PageSettings setter fix orientation and
 * margins and rebuild the PrinterMargins layout. Preview, PageSetup and Print each call
 * Init_Preview first, which wires the print events once. During a job, BeginPrint resets the page
 * count and body state, and each PrintPage call runs DrawPage. DrawPage carries the body's
 * DrawResult from one page to the next, so the body resumes after the last row and column drawn.
 * Mono landscape jobs print with a copied page setting that EndPrint swaps back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace FlexPrinter
{
    /// <summary>
    /// 自描写ページ印刷用ドキュメント
    /// </summary>
    /// <remarks>ver5.0</remarks>
    public class FlexDoc
    {
        #region Events

        /// <summary>
        /// 特殊なセルを描写する際に発生するイベント
        /// </summary>
        public event OnDrawSpecialCellHandler DrawSpecialCell;
        /// <summary>
        /// 特殊なセルを描写する際に発生するイベントハンドラ
        /// </summary>
        public delegate void OnDrawSpecialCellHandler(object sender, DrawSpecialCellArgs e);

        /// <summary>
        /// 印刷用紙設定が変更された際に発生するイベント
        /// </summary>
        public event OnPageSettingChagned PageSettingChagned;

        /// <summary>
        /// 印刷用紙設定が変更された際に発生するイベントハンドラ
        /// </summary>
        public delegate void OnPageSettingChagned(object sender, EventArgs e);

        /// <summary>
        /// ページの印刷が開始される際に発生するイベント
        /// </summary>
        public event StartPrintPageDelegate StartPrintPage;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Flexドキュメントコンストラクタ
        /// </summary>
        public FlexDoc(bool isLandscape, string documentName)
        {
            // PrinterSingleton is reset before its PrintDocument is read, and the name,
            // orientation and margins below are written onto the document obtained after the
            // reset.
            PrinterSingleton.Reset();
            printDoc = PrinterSingleton.PrintDocument;
            printDoc.DocumentName = documentName;
            printDoc.DefaultPageSettings.Landscape = isLandscape;
            // PageSettings margins are in hundredths of an inch, so 39 leaves a border of about
            // 0.39 inch on each side.
            printDoc.DefaultPageSettings.Margins.Left = 39;
            printDoc.DefaultPageSettings.Margins.Right = 39;
            printDoc.DefaultPageSettings.Margins.Top = 39;
            printDoc.DefaultPageSettings.Margins.Bottom = 39;
            // The layout margins are rebuilt from the orientation and margins just set.
            margins = PrinterSingleton.PrinterMargins = new PrinterMargins(printDoc);
        }

        #endregion

        #region Variables

        private System.Drawing.Printing.PrintDocument printDoc;
        /// <summary>
        /// Printable-area layout used for every section rectangle and passed to StartPrintPage
        /// handlers; it is replaced whenever the paper setup changes.
        /// </summary>
        private PrinterMargins margins;
        /// <summary>
        /// Number of the page being drawn in the current job, compared in DrawPage against the
        /// requested range; Pages and CurrentPageIndex report it.
        /// </summary>
        private int printedPageCount = 0;
        /// <summary>
        /// currentBodyResult is what CurrentBodyResult exposes, and nextBodyResult is the state the
        /// following page resumes from; both hold the same DrawResult after each body draw.
        /// </summary>
        private DrawResult currentBodyResult;
        private DrawResult nextBodyResult;

        /// <summary>
        /// Gaps in the same units as the PrinterMargins values. DrawPage subtracts all three from
        /// the body height, and footerToBottomSpace also lifts a fixed footer above the bottom
        /// edge.
        /// </summary>
        private int headerToBodySpace = 16;
        private int bodyToFooterSpace = 16;
        private int footerToBottomSpace = 16;
        #endregion

        #region Properties

        /// <summary>
        /// 印刷メニューを呼び出さずに情報表示のみを行う印刷ドキュメント
        /// </summary>
        public PrintDocument Documnet
        {
            // Reading this property calls Preview, so the first read attaches the print event
            // handlers. DrawPage reads it twice per page, which is harmless because Init_Preview
            // wires handlers only once.
            get
            {
                Preview();
                return printDoc;
            }
        }

        private FooterSection footer;
        /// <summary>
        /// フッターセクションオブジェクト
        /// </summary>
        public FooterSection Footer
        {
            get { return footer; }
            set 
            { 
                // The section gets a back-reference to this document; Doc is set without a null
                // check, so assigning null throws here.
                footer = value;
                footer.Doc = this;
            }
        }

        private HeaderSection header;
        /// <summary>
        /// ヘッダーセクションオブジェクト
        /// </summary>
        public HeaderSection Header
        {
            get { return header; }
            // As with Footer, the section is given a back-reference to this document.
            set { header = value; header.Doc = this; }
        }

        private BodySection body;
        /// <summary>
        /// ボディーセクションオブジェクト
        /// </summary>
        public BodySection Body
        {
            get { return body; }
            // As with Footer, the section is given a back-reference to this document.
            set { body = value; body.Doc = this; }
        }

        /// <summary>
        /// ヘッダーエリアからボディーエリアの距離
        /// </summary>
        public int HeaderToBodySpace
        {
            get { return headerToBodySpace; }
            set { headerToBodySpace = value; }
        }

        /// <summary>
        /// ボディーエリアからフッターエリアの距離
        /// </summary>
        public int BodyToFooterSpace
        {
            get { return bodyToFooterSpace; }
            set { bodyToFooterSpace = value; }

        }

        /// <summary>
        /// フッターエリアからページ下端までの距離
        /// </summary>
        public int FooterToBottomSpace
        {
            get { return footerToBottomSpace; }
            set { footerToBottomSpace = value; }
        }

        /// <summary>
        /// ボディー部の印刷結果
        /// </summary>
        public DrawResult CurrentBodyResult
        {
            // Result of the most recent body draw; it is null until a page has drawn the body.
            get { return currentBodyResult; }
        }

        /// <summary>
        /// Same value as Pages: it is 1 while the first page of a job is being drawn.
        /// </summary>
        internal int CurrentPageIndex()
        {
            return printedPageCount;
        }

        /// <summary>
        /// 総ページ数
        /// </summary>
        public int Pages
        {
            // Not computed ahead of time. The count grows as DrawPage runs, so it is 0 before
            // printing and after a PageSettings or PageSetup change.
            get { return printedPageCount; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// 印刷プレビューを初期化する
        /// </summary>
        private void Init_Preview()
        { 
            // Handlers are attached only when pageSetting is first created, so repeated calls do not
            // subscribe again.
            if (pageSetting == null)
            {
                pageSetting = new PrinterPageSetting();
                // This assignment runs only once, so PreviewForm must be set before the first
                // Preview, PageSetup or Print call to reach pageSetting.
                pageSetting.PreviewForm = previewForm;
                pageSetting.PrintMode = PrintModeFlag.Win;
                pageSetting.PrintDocument = printDoc;

                // 印刷ページ数を0クリア
                printedPageCount = 0;

                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.EndPrint += new PrintEventHandler(PrintDoc_EndPrint);
                // Pages are drawn through PrinterPageSetting's PrintPage event rather than
                // printDoc's.
                pageSetting.PrintPage += new PrintPageDelegate(PageSetting_PrintPage);
            }
        }

        /// <summary>
        /// 情報表示のみを行う印刷ドキュメントを描写する
        /// </summary>
        public void Preview()
        {
            Init_Preview();
        }

        /// <summary>
        /// 印刷開始時に呼ばれたときに発生するイベント
        /// </summary>
        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each job counts pages from zero again, so DrawPage sees 1 on its first page and
            // measures the header and footer anew.
            printedPageCount = 0;

            // ドキュメント印刷ごとに前回印刷ボディーセル情報を0クリアしておく
            nextBodyResult = null;

            // Mono keeps the page settings it prints with until its job ends, so it is given a copy.
            if (onMono && printDoc.DefaultPageSettings.Landscape)
            {
                // The caller's settings are kept in landscapeSettings; a non-null value is what
                // tells EndPrint to restore them.
                landscapeSettings = printDoc.DefaultPageSettings;
                printDoc.DefaultPageSettings = (System.Drawing.Printing.PageSettings)landscapeSettings.Clone();
            }
        }

        /// <summary>
        /// 印刷終了時に呼ばれたときに発生するイベント
        /// </summary>
        private void PrintDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Mono sends CUPS landscape=True with the portrait size, which turns every page after
            // the first; its copy is handed the turned paper instead, and the settings come back.
            if (landscapeSettings == null) return;
            System.Drawing.Printing.PageSettings printed = printDoc.DefaultPageSettings;
            printed.Landscape = false;
            // Width and height are swapped under the same paper name, e.g. 850 x 1100 becomes 1100
            // x 850, and Landscape is cleared on the printed copy.
            printed.PaperSize = new PaperSize(printed.PaperSize.PaperName, printed.PaperSize.Height, printed.PaperSize.Width);
            printDoc.DefaultPageSettings = landscapeSettings;
            // Cleared so that a later job that made no copy returns early at the check above.
            landscapeSettings = null;
        }

        /// <summary>
        /// 印刷用紙条件を変更する
        /// </summary>
        public System.Drawing.Printing.PageSettings PageSettings
        {
            // Returns printDoc's live settings object, so changes made through it act directly on
            // the document.
            get
            {
                return printDoc.DefaultPageSettings;
            }
            set
            {
                // Only orientation, the four margins and the paper size are taken from value, and
                // unlike PageSetup this setter raises no PageSettingChagned event.
                PrinterSingleton.Reset();
                // 印刷ページ数を0クリアする
                printedPageCount = 0;

                // 変更後の用紙情報を適用
                printDoc.DefaultPageSettings.Landscape = value.Landscape;
                printDoc.DefaultPageSettings.Margins.Left = value.Margins.Left;
                printDoc.DefaultPageSettings.Margins.Right = value.Margins.Right;
                printDoc.DefaultPageSettings.Margins.Top = value.Margins.Top;
                printDoc.DefaultPageSettings.Margins.Bottom = value.Margins.Bottom;
                printDoc.DefaultPageSettings.PaperSize  = value.PaperSize;
                // The layout is rebuilt only after all values are copied, because PrinterMargins
                // reads orientation, margins and paper size from printDoc.
                PrinterSingleton.PrinterMargins = new PrinterMargins(printDoc);
                margins = PrinterSingleton.PrinterMargins;

                // printDoc is handed back to PrinterSingleton after the reset at the top of the
                // setter.
                PrinterSingleton.PrintDocument = printDoc;
            }
        }

        /// <summary>
        /// 印刷用紙設定ダイアログを表示する
        /// </summary>
        public System.Drawing.Printing.PageSettings  PageSetup(out bool needRefresh)
        {
            // needRefresh tells the caller whether the layout was rebuilt; it stays false when the
            // dialog returns the same settings object.
            needRefresh = false;
            Init_Preview();
            // Holds the reference from before the dialog. PageSettings does not overload !=, so
            // the check below compares references, not contents.
            System.Drawing.Printing.PageSettings oldsettings = printDoc.DefaultPageSettings;
            System.Drawing.Printing.PageSettings newsettings = pageSetting.ShowPageSetupDialog();

            // 印刷ページ数を0クリアする
            printedPageCount = 0;

            // 用紙設定が変更されたかどうか
            if (oldsettings != newsettings)
            {
                // The document is handed back and the layout rebuilt before listeners are
                // notified, so PageSettingChagned handlers already see the new margins; they
                // receive null as their EventArgs.
                PrinterSingleton.PrintDocument = printDoc;
                margins = new PrinterMargins(printDoc);
                PrinterSingleton.PrinterMargins = margins;
                needRefresh = true;
                // 印刷用紙条件が変更された旨を通知
                if (PageSettingChagned != null) PageSettingChagned(this,null);
            }
            // The settings from the dialog are returned whether or not they differ.
            return newsettings;
        }
        /// <summary>
        /// 印刷ダイアログを表示する
        /// </summary>
        public System.Drawing.Printing.PrinterSettings Print()
        {
            Init_Preview();
            // Returns the print dialog's settings as given; this class does not inspect them.
            return pageSetting.ShowPrintSetupDialog();
        }

        /// <summary>
        /// 印刷用特殊描写を行うためのイベント設定
        /// </summary>
        public void RegisterDrawEvent()
        {
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// 特殊セル描写時に発生するイベント
        /// </summary>
        internal void OnDrawSpecialCell(DrawSpecialCellArgs e)
        {
            // Raised with this document as sender; nothing happens when no handler is subscribed.
            if (DrawSpecialCell != null) DrawSpecialCell( this, e);
        }

        #endregion

        #region Variables

        /// <summary>
        /// 印刷プレビュー用構造体
        /// </summary>
        private PrinterPageSetting pageSetting = null;
        /// <summary>
        /// Holds the caller's landscape settings only between BeginPrint and EndPrint of a Mono
        /// job; it is null otherwise.
        /// </summary>
        private System.Drawing.Printing.PageSettings landscapeSettings = null;
        /// <summary>
        /// Evaluated once per process: the Mono runtime is detected by whether the Mono.Runtime
        /// type can be found.
        /// </summary>
        private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;
        private IPreviewForm previewForm;

        #endregion

        #region Properties

        /// <summary>
        /// プレビュー表示フォームオブジェクト
        /// </summary>
        public IPreviewForm PreviewForm
        {
            get { return previewForm; }
            set { previewForm = value; }
        }

        #endregion

        #region Events
        /// <summary>
        /// ドキュメント印刷ごとのページ印刷処理
        /// </summary>
        private void PageSetting_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Graphics graph = e.Graphics;
            // Each page surface is cleared to white before any section draws on it.
            graph.Clear(Color.White);
            // Mono's print surface (no pixel bounds) places lines in 1/100 inch but text in points,
            // so the page is drawn in points scaled to 1/100 inch.
            if (onMono && graph.VisibleClipBounds.IsEmpty)
            {
                graph.PageUnit = GraphicsUnit.Point;
                // The 0.72 scale maps hundredths of an inch to points: a coordinate of 100 becomes
                // 72 points, which is one inch.
                graph.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
            }

            // DrawPage returns true while body rows remain, which makes the job ask for
            // another page.
            // もう一頁描写が残っている場合はHasMorePagesにTrueを返す
            e.HasMorePages = DrawPage(graph);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// ページ印刷オブジェクトへの描写を行う
        /// </summary>
        private bool DrawPage(System.Drawing.Graphics g)
        {
            // 現在印刷しているページをカウントする
            printedPageCount++;

            // 印刷範囲の取得
            int printFrom = Documnet.PrinterSettings.FromPage;
            int printTo = Documnet.PrinterSettings.ToPage;
            // When both bounds are 0, no range was chosen and every page prints. A single 0 bound
            // becomes 1 or int.MaxValue, so From 3 with To 0 prints from page 3 onward.
            bool isPrintAll = (printFrom == 0 && printTo == 0) ;
            printFrom = (printFrom == 0 ? 1 : printFrom);
            printTo = (printTo == 0 ? int.MaxValue : printTo);

            // 各ページの印刷前処理
            if (StartPrintPage != null) StartPrintPage(this, new StartPrintPageArgs(printedPageCount , margins,g));

            int bodyStartY = margins.Y1;
            int footerHeight = 0;
            int headerHeight = 0;

            // ヘッダーの各セクションのセル高さを計算
            if (header != null)
            {
                // PreCalHeight runs only on page 1 of each job; later pages read Height without
                // calling it again.
                if (printedPageCount == 1)
                {
                    Rectangle area = new Rectangle(new Point(margins.X1, margins.Y1), new Size(margins.Width, margins.Height));
                    header.PreCalHeight(g, area);
                }
                headerHeight = header.Height;
            }

            // フッターの各セクションのセル高さを計算
            if (footer != null)
            {
                if (printedPageCount == 1)
                {
                    // The footer is measured in an area that starts at Y2 and uses the full
                    // printable height.
                    Rectangle area = new Rectangle(new Point(margins.X1, margins.Y2), new Size(margins.Width, margins.Height));
                    footer.PreCalHeight(g, area);
                }
            }
            Rectangle edgeRect = new Rectangle(0, 0, 0, 0);

            // The footer height is used both to size the body and to place the footer.
            if (footer != null) footerHeight = footer.Height;
            bool overFlowpage = false;

            // The loop runs while overFlowpage is false; each pass lays out one page number on g.
            // Example with From 2 and To 3: the first call draws page 1 with doPrint false, counts
            // it, then draws page 2 with doPrint true and stops. The second call draws page 3;
            // since that equals To, it continues with doPrint false through the remaining pages
            // until IsEnd, and the job ends.
            while (overFlowpage == false )
            {
                bool doPrint = false;

                if (printedPageCount >= printFrom && printedPageCount <= printTo)
                {
                    doPrint = true;
                }
                else
                {
                    // With isPrintAll every page prints; otherwise pages outside the range are
                    // passed to the sections with doPrint false.
                    doPrint = isPrintAll;
                }

                // ヘッダーの描写処理
                if (header != null)
                {
                    headerHeight = header.Height;
                    // The header, body and footer areas all use the printable width minus 2.
                    Rectangle area = new Rectangle(new Point(margins.X1, margins.Y1), new Size(margins.Width - 2, headerHeight));
                    header.Draw(g, area, doPrint);
                }

                // ボディーの描写処理
                if (body != null)
                {
                    int startPosition = margins.Y1 + headerHeight + headerToBodySpace;
                    // Example with printable height 1000, header 100, footer 50 and the default
                    // 16-unit gaps: the body starts 116 below Y1 and gets 1000 - 50 - 100 - 16 -
                    // 16 - 16 = 802 in height.
                    int height = margins.Height - footerHeight - headerHeight - headerToBodySpace - bodyToFooterSpace -footerToBottomSpace;
                    Rectangle area = new Rectangle(new Point(margins.X1, startPosition), new Size(margins.Width - 2, height));

                    // 1ページ目の印刷処理
                    if (printedPageCount == 1)
                    {
                        
                        // On page 1 the body starts from its beginning, and the returned
                        // DrawResult records where it stopped.
                        nextBodyResult = body.Draw(g, area, doPrint);
                        currentBodyResult = nextBodyResult;
                    }
                    else // 前ページの続きから描写を繰り返す
                    {
                        // Later pages resume one past the last row and column the previous page
                        // reached, using the EditingObject that page returned.
                        nextBodyResult = body.Draw(g, nextBodyResult.EditingObject,
                                         nextBodyResult.EndRowIndex + 1, nextBodyResult.EndColumnIndex + 1,
                                         area, doPrint);
                        currentBodyResult = nextBodyResult;

                    }
                }

                if (footer != null && footer.IsAllWayUnderBody)
                {

                    // A footer that follows the body sits directly after the body's used height,
                    // with no BodyToFooterSpace gap. With header 100, gap 16 and used height 300,
                    // its top is at Y1 + 416.
                    edgeRect = new Rectangle(new Point(margins.X1, margins.Y1 + headerHeight + headerToBodySpace + nextBodyResult.UsedHeight), new Size(margins.Width - 2, footerHeight));
                    footer.Draw(g, edgeRect, doPrint);
                }

                // フッターの印刷
                if (footer != null && footer.IsAllWayUnderBody==false)
                {

                    // The fixed footer ends above Y2 by its own height plus FooterToBottomSpace.
                    edgeRect = new Rectangle(new Point(margins.X1, margins.Y2 - footerHeight - FooterToBottomSpace), new Size(margins.Width - 2, footerHeight));
                    footer.Draw(g, edgeRect, doPrint);
                }

                // ループ終了位置の指定
                if (doPrint == false || printedPageCount == printTo)
                {
                    overFlowpage = false;
                    // The page number advances before the loop repeats, so the next pass tests the
                    // following page against the range.
                    printedPageCount++;
                }
                else overFlowpage = true;

                // Once the body reports that everything is drawn, the loop ends regardless of the
                // range.
                if (nextBodyResult.IsEnd == true) overFlowpage = true;

            }

            // もう一頁描写が残っている場合はHasMorePagesにTrueを返す
            if (nextBodyResult.IsEnd == true)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
