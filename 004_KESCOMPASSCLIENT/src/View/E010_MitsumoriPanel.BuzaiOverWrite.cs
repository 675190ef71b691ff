/*
 * Puts selected materials into the estimate panel, either as new rows below a chosen row or over
 * existing rows. The key-based SetBuzaiInsert finds the row to insert under. The row-based
 * overload adds blank rows and passes them to SetBuzaiOverWrite. That method hands the work to the
 * detail list (spreadMeisho) when it is visible; otherwise it sets the main grid's active cell and
 * selection, which CopyPasteRowAsync reads. SelectBuzaiKey builds the row-number map that these
 * paths take as meisaiKey. Whether spreadMeisho is visible decides which grid every method works
 * on.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 選択した部材の挿入・上書き
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 部材中明細キーの明細の下に部材を挿入する（キーの明細が無い時は最後に挿入する）
        /// </summary>
        /// <param name="selectBuzai">選択した部材</param>
        /// <param name="key">部材中明細キー</param>
        public async Task<bool> SetBuzaiInsert(DObjSelectBuzaiData selectBuzai, DObjBuzaiMeisaiKey key)
        {
            // The last row is the default, so new rows go to the end when no detail matches, when
            // key is null, or when the panel shows breakdown rows.
            int rowIdx = this.spread.Rows.Count - 1;
            if (key != null && this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // Rows match on name, summary and subject codes, and LastOrDefault takes the last
                // match: matches at rows 3 and 7 give 7. The cast to int? makes "no match" null,
                // so it is not confused with row 0.
                var found = this.DataControl.GetMeisaiMainRowWithNo()
                    .Where(A => A.Value != null && A.Value.MeisaiKihon != null
                        && A.Value.MeisaiKihon.MEISHO_CD == key.MeishoCode
                        && A.Value.MeisaiKihon.TEKIYO_CD == key.TekiyoCode
                        && A.Value.MeisaiKihon.KAMOKU_CD == key.KamokuCode)
                    .Select(A => (int?)A.Key)
                    .LastOrDefault();
                if (found != null)
                {
                    rowIdx = found.Value;
                }
            }
            return await this.SetBuzaiInsert(selectBuzai, key, rowIdx);
        }

        /// <summary>
        /// 指定した行の下に行を足し、その行に部材を登録する
        /// </summary>
        /// <param name="selectBuzai">選択した部材</param>
        /// <param name="key">部材中明細キー</param>
        /// <param name="rowIdx">挿入する位置の上の行</param>
        public async Task<bool> SetBuzaiInsert(DObjSelectBuzaiData selectBuzai, DObjBuzaiMeisaiKey key, int rowIdx)
        {
            // 明細一覧表示中は挿入しない: 明細一覧の保存は明細番号の無い行を送らない（WriteMeisaiAllDataAsync）ので、
            // 一覧に足した行は保存されず、隠れた見積スプレッドに足した行は見えない
            if (this.spreadMeisho.IsVisible)
            {
                return false;
            }
            // For breakdown rows the new row goes directly below rowIdx.
            int insIdx = rowIdx + 1;
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // Only one breakdown row is added, however many materials are selected.
                this.DataControl.AddUchiwakeNewRowBySingle(insIdx, 1, null, null, null, false);
            }
            else
            {
                // For detail rows the position comes from GetMeisaiNextRowNo rather than rowIdx +
                // 1, and one row is added per selected material.
                insIdx = this.DataControl.GetMeisaiNextRowNo(rowIdx);
                this.AddMeisaiNewRow(insIdx, selectBuzai.SelectBuzaiInf.Count(), null, null, null);
            }
            // The range starts at the first new row with column -1; SetBuzaiOverWrite turns that
            // into column 0 for the active cell.
            var range = new CellRange(insIdx, -1);
            range.SelectedUnit = SelectionUnit.Row;
            // The undo values are pushed, the call counts neither as a hidden-screen double click
            // nor as coming from the material screen, and no row map is passed.
            return await this.SetBuzaiOverWrite(selectBuzai, range, true, false, false, null);
        }

        /// <summary>
        /// 指定の範囲を選んで、選択した部材をその行に登録する
        /// </summary>
        /// <param name="selectBuzai">選択した部材</param>
        /// <param name="range">登録する範囲</param>
        /// <param name="pushUndoFlg">UNDO用の値を一次保存領域に保存するか</param>
        /// <param name="fromHideDoubleClick">非表示の部材画面のダブルクリックからか</param>
        /// <param name="isFromBuzaiScreen">部材画面からか</param>
        /// <param name="meisaiKey">登録する行ビューモデル（行番号と行ビューモデル、無い時はnull）</param>
        public async Task<bool> SetBuzaiOverWrite(DObjSelectBuzaiData selectBuzai, CellRange range, bool pushUndoFlg, bool fromHideDoubleClick,
            bool isFromBuzaiScreen, Dictionary<int, VmSpreadViewBase> meisaiKey)
        {
            if (this.spreadMeisho.IsVisible)
            {
                // With the detail list shown, range is ignored and the rows come only from
                // meisaiKey.
                return await this.SetBuzaiOverWriteMeisho(selectBuzai, fromHideDoubleClick, isFromBuzaiScreen, meisaiKey);
            }
            // A null range, or one with a negative Row, leaves the current active cell and
            // selection as they are.
            if (range != null && range.Row >= 0)
            {
                // CopyPasteRowAsync takes the row to write from the active cell, the range from the selection
                this.spread.ActiveCellPosition = new CellPosition(range.Row, System.Math.Max(range.Column, 0));
                this.spread.Select(range);
            }
            return await this.CopyPasteRowAsync(selectBuzai, meisaiKey, fromHideDoubleClick, isFromBuzaiScreen, pushUndoFlg);
        }

        /// <summary>
        /// 部材の登録の前にスプレッドにフォーカスを移す
        /// </summary>
        /// <param name="changedupdateKbn">更新区分を変えた後か（変えた後は編集中のセルを確定する）</param>
        private void FocusControl(bool changedupdateKbn)
        {
            // Whichever grid is visible gets the commit and the focus; the detail list wins when
            // it is shown.
            var grid = this.spreadMeisho.IsVisible ? this.spreadMeisho : this.spread;
            if (changedupdateKbn)
            {
                grid.CommitCellEdit(true);
            }
            // Focus is only moved when keyboard focus is outside the grid, so an editor already
            // focused inside it keeps focus.
            if (!grid.IsKeyboardFocusWithin)
            {
                grid.Focus();
            }
        }

        /// <summary>
        /// 明細一覧の行（meisaiKey の行番号）に、選択した部材を登録する。
        /// 部材の明細は明細一覧のアクティブ行を基に作り（createWsMeisaiInitPrm）、行への登録は spreadMeisaiBuzai、
        /// 行の計算・更新区分 "U"・総額の再計算は入力した時と同じ spreadMeisaiUpdate で行う
        /// </summary>
        /// <param name="selectBuzai">選択した部材</param>
        /// <param name="fromHideDoubleClick">非表示の部材画面のダブルクリックからか</param>
        /// <param name="isFromBuzaiScreen">部材画面からか</param>
        /// <param name="meisaiKey">登録する明細一覧の行（行番号。無い時は何もしない）</param>
        private async Task<bool> SetBuzaiOverWriteMeisho(DObjSelectBuzaiData selectBuzai, bool fromHideDoubleClick,
            bool isFromBuzaiScreen, Dictionary<int, VmSpreadViewBase> meisaiKey)
        {
            // A null or empty map means there are no rows to write, so false is returned before
            // any selection is made.
            if (meisaiKey == null || !meisaiKey.Any())
            {
                return false;
            }
            // 登録の前に選択を外しているので、登録する行を選択し直す（登録しない時も、続けて更新できるように）
            foreach (int row in meisaiKey.Keys.OrderBy(A => A))
            {
                // SelectionType.Add adds each row to the current selection instead of replacing
                // it.
                this.spreadMeisho.Select(new CellRange(row), SelectionType.Add);
            }
            // Rights are checked only after reselecting, so the rows stay selected even when false
            // is returned.
            if (!this.IsEnabled || !this.CanEdit)
            {
                return false;
            }
            // ロックされた行は入力した時（SpreadMeisaiChangeEvent）と同じく変えない。
            // 定掛率コードの貼付中（isTeiKakePaste）は、行ごとにその行の定掛率コードの部材（コードを入力した時と同じ SetMitsumoriPanel2）を登録し、
            // 空のコード（貼付は名称・コメントを消す）と部材の無いコードの行は変えない。それ以外は、どの行にも渡された部材を登録する
            var groups = meisaiKey.Keys.OrderBy(A => A).Where(A => !this.spreadMeisho.Rows[A].Locked)
                .GroupBy(A => this.isTeiKakePaste ? System.Convert.ToString(this.spreadMeisho.Rows[A].Cells[this.retsuTeiKakeritsuCd.Index].Value).Trim() : null);
            // Outside a paste every row falls into one group with a null key. During a paste, rows
            // are grouped by their trimmed rate code so that each code is looked up once. For
            // example, rows 2 and 5 with code A and row 3 with code B give two lookups.
            foreach (var group in groups)
            {
                // Convert.ToString of a null cell gives an empty string, so blank and
                // whitespace-only codes are both skipped here.
                if (group.Key == string.Empty)
                {
                    continue;
                }
                // A null key means no paste: the materials passed in by the caller are used.
                DObjSelectBuzaiData buzaiData = group.Key == null ? selectBuzai : this.WinBuzaiSelect.SetMitsumoriPanel2(group.Key);
                // 部材の無い時は明細を作らない（作る明細が無い）
                if (buzaiData == null || buzaiData.SelectBuzaiInf == null || !buzaiData.SelectBuzaiInf.Any())
                {
                    continue;
                }
                // One set of records is built per group and shared by all its rows. A null result
                // ends the method with false, even when earlier groups have already been written.
                IEnumerable<DObjMeisaiRec> recs = await this.makeMeisaiInitialDataAsync(buzaiData, 1, false);
                if (recs == null)
                {
                    return false;
                }
                // 先頭の部材の明細（子明細でないもの）を使う
                var rec = recs.First(A => !A.MeisaiInf.OYA_MEISAI_NO.HasValue && !A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue);
                // Only the first selected material and its first top-level record are written to
                // each row.
                var buzai = buzaiData.SelectBuzaiInf.First();
                foreach (int row in group)
                {
                    // 更新区分を変えたか: 部材画面（更新・ダブルクリック）の呼出し元が渡す「上書き区分 - 1 が画面の更新区分と違うか」は、
                    // spreadMeisaiBuzai では違っても同じでも画面の更新区分で登録するので true と同じ。貼付等の呼出し元は false を渡す
                    this.spreadMeisaiBuzai(row, buzai, rec, fromHideDoubleClick, isFromBuzaiScreen, isFromBuzaiScreen, false);
                    // Awaited row by row, so rows are written and recalculated one at a time in
                    // ascending order.
                    await this.Win.spreadMeisaiUpdate(this.spreadMeisho, this.retsuMeisaiTN0.Name, row);
                }
            }
            return true;
        }

        /// <summary>
        /// 選択範囲の行の行ビューモデルを、行番号と組にして返す
        /// </summary>
        /// <param name="beginRowIndex">選択開始行</param>
        /// <param name="selectedRanges">選択範囲</param>
        /// <param name="isPasted">貼付か（貼付は新規行を含める）</param>
        private Dictionary<int, VmSpreadViewBase> SelectBuzaiKey(int beginRowIndex, ReadOnlyCollection<CellRange> selectedRanges, bool isPasted)
        {
            if (this.spreadMeisho.IsVisible)
            {
                // 明細一覧の行は行ビューモデルを持たないので、選択範囲の表示されている行の行番号だけを返す
                // （Ctrl+クリックで下の行から選んだ時も、選択開始行より上の行を含める）
                return this.spreadMeisho.Rows.Where(A => A.IsVisible
                    && selectedRanges.Any(R => R.Row < 0 || (A.Index >= R.Row && A.Index < R.Row + R.RowCount)))
                    .ToDictionary(A => A.Index, A => (VmSpreadViewBase)null);
            }
            IEnumerable<KeyValuePair<int, VmSpreadViewBase>> rows;
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                rows = this.DataControl.GetUMainViewAll(this.spread, isPasted, false).Select(A => new KeyValuePair<int, VmSpreadViewBase>(A.Key, A.Value));
            }
            else
            {
                rows = this.DataControl.GetMMainViewAll(this.spread, isPasted, false).Select(A => new KeyValuePair<int, VmSpreadViewBase>(A.Key, A.Value));
            }
            var ret = new Dictionary<int, VmSpreadViewBase>();
            // A row is kept when it is at or after beginRowIndex, has a view model, and lies in
            // any selected range; a range with Row < 0 covers every row. With begin 4 and a range
            // of Row 2 and RowCount 5, rows 4, 5 and 6 are kept.
            foreach (var row in rows.Where(A => A.Key >= beginRowIndex && A.Value != null
                && selectedRanges.Any(R => R.Row < 0 || (A.Key >= R.Row && A.Key < R.Row + R.RowCount))))
            {
                // Assigning through the indexer means a repeated row number keeps the last view
                // model instead of throwing.
                ret[row.Key] = row.Value;
            }
            return ret;
        }
    }
}
