/*
 * A section whose height is recomputed on every read as the sum of its grids' heights. It also
 * holds a flag that FlexDoc reads to place it either directly below the body or at a fixed spot
 * above the page bottom.
 */
using System.Collections;

namespace FlexPrinter
{
    /// <summary>
    /// フッターセクション描写用オブジェクト
    /// </summary>
    /// <remarks>ver5.0</remarks>
    public class FooterSection : SectionBase
    {
        #region Variables

        /// <summary>
        /// False by default, so the footer is fixed near the bottom unless this is set.
        /// </summary>
        private bool isAllWayUnderBody = false;

        #endregion

        #region Constructors

        /// <summary>
        /// 「フッターオブジェクト」からのObject初期化
        /// </summary>
        public FooterSection()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// フッターセクションの高さ情報
        /// </summary>
        public int Height
        {
            get 
            {
                // Each GridLists item is cast to FlexGrid, so an item of another type throws
                // InvalidCastException; an empty list gives 0.
                ArrayList gridList = GridLists;
                int height = 0;
                for (int i = 0; i < gridList.Count; i++)
                {
                    height = height + ((FlexGrid)gridList[i]).Height;
                }
                return height;
            }
        }

        /// <summary>
        /// フッターセクションが、常にボディーエリアの下になるように描写されるかを返す
        /// </summary>
        public bool IsAllWayUnderBody
        {
            get { return isAllWayUnderBody; }
            set { isAllWayUnderBody = value; }
        }
        #endregion

    }
}
