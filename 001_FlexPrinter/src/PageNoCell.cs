/*
 * A Cell marked with CellType.PageNoCell that keeps the caller's title both as its Text and as a
 * read-only Title.
 */
namespace FlexPrinter
{
    /// <summary>
    /// 現在ページ/総ページ描写用セル
    /// </summary>
    /// <remarks>ver5.00</remarks>
    public class PageNoCell  : Cell
    {
        #region Variables

        private string title;

        #endregion

        #region Constructors
        /// <summary>
        /// 「現在ページ/総ページ描写」からのオブジェクト初期化
        /// </summary>
        public PageNoCell(FlexGrid flexGrid, string title)
            : base(flexGrid)
        {
            // Title has no setter, so it stays fixed while Text only starts out as the same
            // string.
            this.title = title;
            this.Text = title;
            this.CellType = CellType.PageNoCell;
        }
        #endregion

        #region Properties

        public string Title
        {
            get { return title; }
        }
        #endregion
    }
}
