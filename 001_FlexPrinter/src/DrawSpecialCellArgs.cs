/*
 * Carries the cell being drawn to handlers of FlexDoc.DrawSpecialCell. The constructor is
 * internal, so handlers receive these objects but code outside the assembly cannot create them.
 */
namespace FlexPrinter
{
    /// <summary>
    /// 特殊セル描写時のイベント引数
    /// </summary>
    /// <remarks>ver5.0</remarks>
    public class DrawSpecialCellArgs
    {
        #region Variables

        /// <summary>
        /// Set once in the constructor; the class has no setter for it.
        /// </summary>
        private Cell cell;

        #endregion

        #region Constructors

        /// <summary>
        /// 「描写対象セル」からのオブジェクト初期化
        /// </summary>
        internal DrawSpecialCellArgs(Cell currentCell)
        {
            this.cell = currentCell;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 描写対象のセル
        /// </summary>
        public Cell Cell
        {
            get { return cell; }
        }

        #endregion
    }
}
