/*
 * A section whose height, used by FlexDoc to place the body below it, is recomputed on each read
 * as the sum of its grids' heights; an empty grid list gives 0.
 */
using System.Collections;

namespace FlexPrinter
{
    /// <summary>
    /// ヘッダーセクション描写用オブジェクト
    /// </summary>
    /// <remarks>ver5.0</remarks>

    public class HeaderSection : SectionBase
    {
        #region Constructors

        /// <summary>
        /// 「ヘッダーオブジェクト」からのオブジェクト初期化
        /// </summary>
        public HeaderSection()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// ヘッダーセクションの高さ情報を返す
        /// </summary>
        public int Height
        {
            get 
            { 
                ArrayList gridList = GridLists;
                int height = 0;
                for (int i = 0; i < gridList.Count; i++)
                {
                    // Each GridLists item is cast to FlexGrid before its Height is added.
                    height = height + ((FlexGrid)gridList[i]).Height;
                }
                return height;
            }
        }
        #endregion
    }
}
