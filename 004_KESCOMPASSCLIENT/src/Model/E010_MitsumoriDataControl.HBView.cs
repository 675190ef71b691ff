/*
 * Lets callers work with the estimate grid. Every member reads whichever spread is visible, the
 * detail list or the main spread, through HBGrid, so they all see the same grid. HBView pairs each
 * row index with its bound row view model, GetHBSelectedRange gives the first selection, and
 * GetHBView gives the visible rows by index. Clear resets leftover edit and auto-input state, and
 * PushOperationReference sends the undo snapshot to the history of the visible grid.
 */
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（見積スプレッドの行と選択範囲）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 見積スプレッド（明細一覧表示中は明細一覧）
        /// </summary>
        private GcSpreadGrid HBGrid
        {
            // The grid is chosen again on every access, so results follow any change of visibility
            // between calls.
            get { return Panel.spreadMeisho.IsVisible ? Panel.spreadMeisho : Panel.spread; }
        }

        /// <summary>
        /// 見積スプレッドの行（各行が表示している行ビューモデル付き）
        /// </summary>
        public HBGridView HBView
        {
            get
            {
                var rows = new List<HBRow>();
                for (int i = 0; i < HBGrid.Rows.Count; i++)
                {
                    var item = HBGrid.Rows[i].DataItem as VmSpreadViewBase;
                    // A row whose DataItem is not a VmSpreadViewBase gets an empty item list
                    // rather than null.
                    rows.Add(new HBRow(i, item == null ? Enumerable.Empty<VmSpreadViewBase>() : new[] { item }));
                }
                return new HBGridView(rows);
            }
        }

        /// <summary>
        /// 見積スプレッドの選択範囲（選ばれていない時はnull）
        /// </summary>
        public CellRange GetHBSelectedRange()
        {
            var ranges = HBGrid.SelectedRanges;
            // When several ranges are selected, only the first one is returned.
            return ranges == null || ranges.Count == 0 ? null : ranges[0];
        }

        /// <summary>
        /// 見積スプレッドの先頭から指定の行数までの、表示されている行
        /// </summary>
        /// <param name="rowCount">行数</param>
        public SortedDictionary<int, Row> GetHBView(int rowCount)
        {
            var ret = new SortedDictionary<int, Row>();
            // A rowCount above the grid's row count is capped, and zero or less gives an empty
            // map; keys are row indexes, so hidden rows leave gaps.
            for (int i = 0; i < rowCount && i < HBGrid.Rows.Count; i++)
            {
                var row = HBGrid.Rows[i];
                if (row.IsVisible)
                {
                    ret.Add(i, row);
                }
            }
            return ret;
        }

        /// <summary>
        /// 部材の登録の前に、前の登録で残った状態（変更中・自動入力）を消す
        /// </summary>
        public void Clear()
        {
            // Edit flags are cleared first, then the auto-input value is set back to 0 and
            // switched off.
            ClearModifyFlg();
            SetAutoInputValue(0, false);
        }

        /// <summary>
        /// 操作を元に戻せるように、いまの見積を取り消しの履歴に積む
        /// </summary>
        /// <param name="dataKbn">操作したデータの区分</param>
        /// <param name="redoClear">やり直しの履歴を消すか</param>
        public void PushOperationReference(E010_MitsumoriCommon.DATA_KBN dataKbn, bool redoClear)
        {
            // 明細一覧表示中は、入力した時と同じく明細一覧の取り消しの履歴に積む（保存する行があることも記録する）
            if (Panel.spreadMeisho.IsVisible)
            {
                Panel.addUndoRedoMeisaiSpread();
                return;
            }
            // Otherwise the snapshot goes to the main spread's undo stack, and redoClear is passed
            // on unchanged.
            Panel.PushUndo(redoClear);
        }
    }
}
