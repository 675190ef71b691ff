/*
 * Turns the spreadsheet grid's selected cell ranges into the row view models behind them, keyed by
 * grid row index. GetMainViewByRanges does the work, and every other method wraps it. For each
 * range it widens the selection to all rows that share a KanriNo with a selected row. It then
 * keeps only rows that pass the new-row test, are not of type "T", and carry the current edaban
 * from GetMainRowEdaban. The typed wrappers sort the rows by index and cast them to VmUchiwakeView
 * or VmMeisaiView, and the RangeOnly variants trim the result back to the range's own rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    // 入力データコントロールを行うクラス
    public partial class E010_MitsumoriDataControl
    {

        // 引数の範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
        public Dictionary<int, VmSpreadViewBase> GetMainViewByRanges(KSpreadGrid kSpread, IEnumerable<GrapeCity.Windows.SpreadGrid.CellRange> rangeList, bool withNewRow)
        {
            // Keyed by grid row index, so a row reached through several ranges is stored once, and
            // the first range to reach it wins.
            Dictionary<int, VmSpreadViewBase> selViewMain = new Dictionary<int, VmSpreadViewBase>();

            // 編集枝番
            int? edaban = GetMainRowEdaban();

            // 行番号：行取得
            var allRows = kSpread.Rows.Where(A => A.Tag is VmSpreadViewBase).ToDictionary(n => n.Index, n => n.Tag as VmSpreadViewBase);

            // Each range is widened by KanriNo, not by row position. If rows 3–4 are selected and
            // rows 3–6 all carry the same KanriNo, then rows 3–6 become candidates. The filter
            // then keeps a row only when its state is "D" (unless withNewRow is true), its type is
            // not "T", and its edaban equals the edaban read once above. The SelectMany pairs
            // every row with its matching numbers, or with a default when there is none, so the
            // test on B is what limits candidates to matched rows.
            foreach (var r in rangeList)
            {
                // 選択範囲の取得
                SpreadIndex spIdx = GetSpreadIndex(kSpread, r);

                // 選択行リストを作って重複除く
                var nos = allRows.Where(A => A.Key >= spIdx.RowIndex && A.Key < spIdx.RowIndex + spIdx.RowCount).Select(A => A.Value.KanriNo).Distinct().ToArray();

                // 管理NOリストに纏める
                var rowList = allRows.SelectMany(A => nos.Where(C => A.Value.KanriNo == C).DefaultIfEmpty(), (A, B) => new { A, B });

                // 空以外か
                foreach (var item in rowList.Where(A => A.B != null &&
                                                   (withNewRow == true ||
                                                    // 行追加しない場合
                                                    (withNewRow == false && A.A.Value.KanriRowState == "D")) &&
                                                   // データ行
                                                   A.A.Value.KanriRowType != "T" &&
                                                   // 枝番一致
                                                   A.A.Value.KanriRowEdaban == edaban)
                                                     .Select(A => A.A).ToArray())
                {
                    // キーアイテム未登録であれば登録する
                    if (!selViewMain.ContainsKey(item.Key))
                    {
                        // The value is the row's own Tag, so skipping a key that is already
                        // present loses nothing.
                        selViewMain.Add(item.Key, item.Value);
                    }
                }
            }

            return selViewMain;
        }

        // 引数の範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
        public Dictionary<int, VmSpreadViewBase> GetMainViewByRange(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range, bool withNewRow)
        {
            // Passing the range as a one-element list gives it exactly the KanriNo widening and
            // filters of the multi-range path.
            return GetMainViewByRanges(kSpread, new List<CellRange>() { range }, withNewRow);
        }

        // 選択行の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
        public Dictionary<int, VmSpreadViewBase> GetMainViewByRowSelected(KSpreadGrid kSpread, bool withNewRow)
        {
            Dictionary<int, VmSpreadViewBase> selViewMain = new Dictionary<int, VmSpreadViewBase>();

            // Only whole-row or whole-sheet selections count here. Cell and column ranges fall to
            // the default case and add nothing, so a plain cell selection yields an empty
            // dictionary.
            foreach (var c in kSpread.SelectedRanges)
            {
                switch (c.RangeType)
                {
                    case CellRangeType.Rows:
                    case CellRangeType.All:
                        // 選択行の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
                        var selMainView = GetMainViewByRange(kSpread, c, withNewRow);

                        foreach (var item in selMainView)
                        {
                            // キーアイテム未登録であれば登録する
                            if (!selViewMain.ContainsKey(item.Key))
                            {
                                // Keys are row indexes, so overlapping row selections merge into
                                // one entry per row.
                                selViewMain.Add(item.Key, item.Value);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return selViewMain;
        }

        // 自動振り分けをする内訳を抽出
        public IEnumerable<VmUchiwakeView> GetUMainViewByAllRange(KSpreadGrid kSpread, bool withNewRow)
        {
            // 選択範囲
            var selectedRanges = kSpread.SelectedRanges;

            // 行の（メイン）グリッドの画面アイテムモデルをキーNOで抽出
            var selViewMain = GetMainViewByRanges(kSpread, selectedRanges, withNewRow);

            // キー順に並び替えて返す
            var ret = selViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmUchiwakeView).ToArray();

            // The rows are in ascending row order. A row whose model is not a VmUchiwakeView
            // becomes a null element rather than being dropped, because of the as cast.
            return ret;
        }

        // 計算をする明細を抽出
        public IEnumerable<VmMeisaiView> GetMMainViewByAllRange(KSpreadGrid kSpread, bool withNewRow)
        {
            // 選択範囲
            var selectedRanges = kSpread.SelectedRanges;

            // 行の（メイン）グリッドの画面アイテムモデルをキーNOで抽出
            var selViewMain = GetMainViewByRanges(kSpread, selectedRanges, withNewRow);

            // キー順に並び替えて返す
            var ret = selViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmMeisaiView).ToArray();

            // Same row order and as-cast behaviour as the VmUchiwakeView version, but typed as
            // VmMeisaiView.
            return ret;
        }

        // 自動振り分けをする内訳を抽出
        public IEnumerable<VmUchiwakeView> GetUMainViewByRange(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range, bool withNewRow)
        {
            List<CellRange> iList = new List<CellRange>();
            iList.Add(range);

            //範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
            var selViewMain = GetMainViewByRanges(kSpread, iList, withNewRow);

            // The rows come back sorted by row index. This can include rows outside the range that
            // share a KanriNo with a row inside it.
            var ret = selViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmUchiwakeView).ToArray();

            return ret;
        }

        // 計算をする明細を抽出
        public IEnumerable<VmMeisaiView> GetMMainViewByRange(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range, bool withNewRow)
        {
            List<CellRange> iList = new List<CellRange>();
            iList.Add(range);

            //範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
            var selViewMain = GetMainViewByRanges(kSpread, iList, withNewRow);

            // Like the VmUchiwakeView version, this includes KanriNo-linked rows outside the
            // range. Any row whose model is not a VmMeisaiView yields null.
            var ret = selViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmMeisaiView).ToArray();

            return ret;
        }

        // 自動振り分けをする内訳を抽出
        public IEnumerable<VmUchiwakeView> GetUMainViewByRangeOnly(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range, bool withNewRow)
        {
            List<CellRange> iList = new List<CellRange>();
            iList.Add(range);

            //範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
            var selViewMain = GetMainViewByRanges(kSpread, iList, withNewRow);

            // 選択範囲の取得
            SpreadIndex spIdx = GetSpreadIndex(kSpread, range);

            // The KanriNo widening is undone here. Only keys inside [RowIndex, RowIndex +
            // RowCount) survive, so with rows 3–4 selected and a group spanning 3–6, just rows 3
            // and 4 are returned, still subject to the state, type and edaban filters.
            Dictionary<int, VmSpreadViewBase> filterViewMain;

            // 選択範囲のみ抽出
            filterViewMain = selViewMain.Where(A => A.Key >= spIdx.RowIndex && A.Key < spIdx.RowIndex + spIdx.RowCount).ToDictionary(A => A.Key, A => A.Value);

            var ret = filterViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmUchiwakeView).ToArray();

            return ret;
        }

        // 計算をする明細を抽出
        public IEnumerable<VmMeisaiView> GetMMainViewByRangeOnly(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range, bool withNewRow)
        {
            List<CellRange> iList = new List<CellRange>();
            iList.Add(range);

            //範囲の（メイン）グリッドの画面アイテムモデルを行Key : アイテムモデルで抽出
            var selViewMain = GetMainViewByRanges(kSpread, iList, withNewRow);

            // 選択範囲の取得
            SpreadIndex spIdx = GetSpreadIndex(kSpread, range);

            // The bounds are read from the same GetSpreadIndex call used inside
            // GetMainViewByRanges. The trim keeps only filtered rows whose index lies in the range
            // itself.
            Dictionary<int, VmSpreadViewBase> filterViewMain;

            // 選択範囲のみ抽出
            filterViewMain = selViewMain.Where(A => A.Key >= spIdx.RowIndex && A.Key < spIdx.RowIndex + spIdx.RowCount).ToDictionary(A => A.Key, A => A.Value);

            // Sorted by row index. Any row whose model is not a VmMeisaiView becomes a null
            // element.
            var ret = filterViewMain.OrderBy(A => A.Key).Select(A => A.Value as VmMeisaiView).ToArray();

            return ret;
        }
    }
}
