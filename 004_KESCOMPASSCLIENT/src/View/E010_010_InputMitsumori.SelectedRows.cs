/*
 * Exposes the active estimate panel to outside callers: the selected rows of its grid, its project
 * information, the loading display and a redraw hook. Every member copes with a null ActivePanel
 * by returning an empty selection or null, or by doing nothing.
 */
using System.Collections.Generic;
using System.Linq;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// アクティブな見積パネルで選ばれている内訳の行
        /// </summary>
        public SpreadSelectedRows UchiwakeView
        {
            // Each read builds a new snapshot from the panel's spread, so later selection changes
            // are not reflected in an earlier result.
            get { return new SpreadSelectedRows(this.ActivePanel == null ? null : this.ActivePanel.spread); }
        }

        /// <summary>
        /// アクティブな見積パネルで選ばれている明細の行
        /// </summary>
        public SpreadSelectedRows MeisaiView
        {
            // This reads the same spread as UchiwakeView, so the two properties return the same
            // row indices.
            get { return new SpreadSelectedRows(this.ActivePanel == null ? null : this.ActivePanel.spread); }
        }

        /// <summary>
        /// アクティブな見積パネルの物件情報
        /// </summary>
        public UdtBukenInf BukenInfo
        {
            get { return this.ActivePanel == null ? null : this.ActivePanel.BukenInfo; }
        }

        /// <summary>
        /// 処理中の表示
        /// </summary>
        public KLoading CaWaitWindow
        {
            get { return KLoading.GetInstance(); }
        }

        /// <summary>
        /// 摘要が自動生成された時、アクティブな見積パネルの表示を描き直す
        /// </summary>
        public void SetSectionTogglesTekiyo()
        {
            if (this.ActivePanel != null)
            {
                this.ActivePanel.RefreshSpread();
            }
        }

        /// <summary>
        /// スプレッドで選ばれている行
        /// </summary>
        public class SpreadSelectedRows
        {
            public SpreadSelectedRows(KSpreadGrid spread)
            {
                // Each selected range becomes its row indices, and a range whose Row is negative
                // counts as every row. Overlaps are removed and the result is sorted. For example,
                // a range starting at row 2 with 3 rows and one starting at row 3 with 2 rows give
                // [2, 3, 4].
                this.RowIdx = spread == null ? new List<int>()
                    : spread.SelectedRanges.SelectMany(A => A.Row < 0 ? Enumerable.Range(0, spread.Rows.Count) : Enumerable.Range(A.Row, A.RowCount)).Distinct().OrderBy(A => A).ToList();
            }

            /// <summary>選ばれている行</summary>
            public List<int> RowIdx { get; }
        }
    }
}
