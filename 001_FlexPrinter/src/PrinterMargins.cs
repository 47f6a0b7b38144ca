/*
 * Extends Margins with the printable rectangle of a page: the width and height inside the margins
 * and the corner coordinates X1, Y1, X2 and Y2. GetPrinterMargins reads the margins and paper size
 * from a PrintDocument, swaps width and height for landscape, and subtracts the margins. The
 * PrintDocument constructor copies that result. SetPreCalculate derives the corners once at
 * construction, so later changes to Width, Height or the inherited margins do not move them.
 */
using System.Drawing.Printing;

namespace FlexPrinter
{
    /// <summary>
    /// プリンターの印刷可能範囲を表現するMargins拡張クラス
    /// </summary>
    /// <remarks>ver5.00</remarks>
    public class PrinterMargins : System.Drawing.Printing.Margins
    {
        #region Variables

        private int width;
        private int height;
        private int x1;
        private int x2;
        private int y1;
        private int y2;

        #endregion

        #region Constructors
        /// <summary>
        /// 「プリンター可能な印刷可能範囲」からのオブジェクト初期化
        /// </summary>
        public PrinterMargins()
            : this(1, 1, 1, 1, 0, 0)
        { 
        }

        /// <summary>
        /// Width and Height are copied before SetPreCalculate so the corners use them; the corners
        /// then come from this object's own Left and Top.
        /// </summary>
        public PrinterMargins(PrintDocument printDocument)
        {
            PrinterMargins mg = GetPrinterMargins(printDocument);
            this.Left = mg.Left;
            this.Right = mg.Right;
            this.Top = mg.Top;
            this.Bottom = mg.Bottom;
            this.Width = mg.Width;
            this.Height = mg.Height;

            SetPreCalculate();
            
        }

        /// <summary>
        /// 「要求された印刷可能範囲」からのオブジェクト初期化
        /// </summary>
        public PrinterMargins(int left, int right, int top, int bottom, int width, int height)
            : base(left, right, top, bottom)
        {
            this.width = width;
            this.height = height;
            SetPreCalculate();
        }

        private void SetPreCalculate()
        {
            this.x1 = this.Left;
            this.x2 = this.Left + this.width;
            this.y1 = this.Top;
            this.y2 = this.Top + this.height;

        }
        #endregion

        #region Methods static
        /// <summary>
        /// 印刷プリンタードキュメントオブジェクトから印刷可能範囲を利用する
        /// </summary>
        public static PrinterMargins GetPrinterMargins(PrintDocument  printDocument)
        {
            int left = printDocument.DefaultPageSettings.Margins.Left;
            int right = printDocument.DefaultPageSettings.Margins.Right;
            int top = printDocument.DefaultPageSettings.Margins.Top;
            int bottom = printDocument.DefaultPageSettings.Margins.Bottom;
            int width = printDocument.DefaultPageSettings.PaperSize.Width;
            int height = printDocument.DefaultPageSettings.PaperSize.Height;
            // 用紙サイズに向きよって引数を入れ替える
            if (printDocument.DefaultPageSettings.Landscape == true) Swap(ref width, ref height);

            // 印刷範囲を求める
            width = width - left - right;
            // Example: 850 x 1100 paper in landscape becomes 1100 x 850. With 39 on each side the
            // area is 1022 x 772, and Y2 = 39 + 772 = 811.
            height = height - top - bottom;

            return new PrinterMargins(left, right, top, bottom, width, height);
        }

        private static void Swap(ref int first, ref int second)
        {
            int temp = first;
            first = second;
            second = temp;
        }
        #endregion

        #region Properties

        /// <summary>
        /// 印刷可能範囲の高さ情報を返す
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 印刷可能範囲の横幅情報を返す
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// X1 and Y1 equal Left and Top, while X2 and Y2 add Width and Height, all as computed at
        /// construction.
        /// </summary>
        public int X1
        {
            get { return x1; }
        }

        public int X2
        {
            get { return x2; }
        }
        public int Y1
        {
            get { return y1; }
        }
        public int Y2
        {
            get { return y2; }
        }

        #endregion
    }
}
