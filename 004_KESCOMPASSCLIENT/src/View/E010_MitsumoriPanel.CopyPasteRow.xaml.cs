// Material paste: CopyPasteRowAsync pastes the selected materials into the grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Pastes the materials in selectBuzai into the detail grid by one of three routes. With
        /// meisaiKey it updates each listed row in turn; with several materials, or one material on
        /// a single one-row cell, it inserts at the active cell; otherwise it fills each selected
        /// range. It returns false when validation fails or a detail build returns null, and true
        /// otherwise.
        /// </summary>
        public async Task<bool> CopyPasteRowAsync(DObjSelectBuzaiData selectBuzai, Dictionary<int, VmSpreadViewBase> meisaiKey, bool fromHideDoubleClick, bool isFromBuzaiScreen, bool pushUndoFlg)
        {
            bool result = false;

            // The validation runs before the try block, so a refusal leaves the cursor and the
            // enabled state as they were.
            if (!checkInsertAndOverWrite()) return false; // IDシリーズの追加・更新バリデーション

            try
            {
                // The panel, the tree and material-selection notices are locked while pasting; the
                // finally block releases them, re-enabling the controls only when notUsing is
                // false.
                this.Cursor = Cursors.Wait;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;
                this.isInformStopBuzaiSelect = true;

                //Undo初期化
                if (pushUndoFlg)
                    InitUndo();

                // copyNum and isOverMultiSelect choose the route below. For example, one material
                // with one single-row cell selected goes to the insert route, while one material
                // over a three-row selection goes to the range route.
                int copyNum = selectBuzai.SelectBuzaiInf.Count();
                bool isOverMultiSelect = false;
                // A selection counts as multiple when there is more than one range, any range
                // spans more than one row, or a range is a whole-column range.
                if (spread.SelectedRanges.Count > 1)
                    isOverMultiSelect = true;
                else
                {
                    foreach (var sr in spread.SelectedRanges)
                    {
                        if (sr.RowCount > 1)
                        {
                            isOverMultiSelect = true;
                            break;
                        }
                        else if (sr.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.ColumnRange)
                        {
                            isOverMultiSelect = true;
                            break;
                        }
                    }
                }

                if (meisaiKey != null && meisaiKey.Any())
                {
                    // A single material set is built here; each listed row then takes its own
                    // top-level record out of idxList.
                    IEnumerable<DObjMeisaiRec> m = await this.makeMeisaiInitialDataAsync(selectBuzai, 1, false);
                    if (m == null) return false;
                    int selRow = this.spread.ActiveCell.Position.Row;

                    // 起算点枝番取得用にIDリストを作成
                    var idxList = m.Where(A => !A.MeisaiInf.OYA_MEISAI_NO.HasValue && !A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();
                    int addDispNo = 0;
                    bool multi = true;
                    int minRow = meisaiKey.Min(x => x.Key);

                    // Keys are handled in ascending row order, and addDispNo holds how many
                    // display rows the earlier updates have shifted. Each later key is moved back
                    // by that amount before it is mapped to a data row.
                    foreach (var vml in meisaiKey.OrderBy(x => x.Key))
                    {
                        var vm = vml.Value as VmMeisaiView;

                        // Each key's view model must hold one of the top-level records built
                        // above, since First throws when none matches; the match is removed so it
                        // is not used twice.
                        var odr = idxList.First((DObjMeisaiRec A) => A == vm.MeisaiDObj);
                        idxList.Remove(odr);
                        var ioOdr = this._MitsumoriCalc.MeisaiCalc.MeisaiList.First((UdtIOMeisaiInf A) => A.ROW_NO == vm.MeisaiDObj.MeisaiInf.ROW_NO);

                        // DISP_NO is copied from the calculation list's entry with the same
                        // ROW_NO.
                        int? randam = ioOdr.DISP_NO;
                        if (ViewModel.ViewType == ViewTypeID.VIEW_C)
                            odr.MeisaiInf.DISP_NO = randam;
                        else
                        {
                            odr.MeisaiInf.DISP_NO = randam;
                        }

                        // 更新しようとしている行番号を入力
                        var rNo = DataControl.GetMeisaiMainRowNo(vml.Key - addDispNo); // 表示行に対応したデータテーブルの行番号

                        // Undo用履歴
                        var mv = DataControl.GetMeisaiViewByRowNo(vml.Key - addDispNo);
                        // The tekiyo count is read before the update so it can give the row step
                        // below.
                        var tKensu = DataControl.GetTekiyoCount(mv.MeisaiKihon, 0);

                        await this.DataControl.UpdateMeisaiRec(rNo, new DObjMeisaiRec[] { odr }, selectBuzai.SelectBuzaiInf, WinBuzaiSelect, fromHideDoubleClick, isFromBuzaiScreen, multi);

                        // The rows are renumbered with false after each update, and once with true
                        // after the loop.
                        this.DataControl.GetMeisaiMainRowWithNo(false);
                        var kari = this.DataControl.GetKariMeisaiNo();
                        var linkChildList = m.Where(A => A.MeisaiInf.OYA_MEISAI_NO.HasValue || A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();
                        // Linked child records are registered under the temporary detail number
                        // only when MeisaiKaisoKbn is 0.
                        if (this.MeisaiKaisoKbn == 0)
                            registChildRec(kari, linkChildList); // 下位のレコードを登録する

                        // The row step depends on view type. Type 0 adds 1, type 1 adds the tekiyo
                        // count (at least 1), and type 2 adds the count rounded up to even: count
                        // 3 gives 4, count 2 gives 2, count 0 becomes 1 and gives 2. Other types
                        // add nothing.
                        switch (ViewModel.ViewType)
                        {
                            case 0:
                                addDispNo += 1;
                                break;
                            case 1:
                                tKensu = tKensu == 0 ? 1 : tKensu;
                                addDispNo += tKensu;
                                break;
                            case 2:
                                tKensu = tKensu == 0 ? 1 : tKensu;
                                addDispNo = addDispNo + tKensu + tKensu % 2;
                                break;
                        }
                    }
                    // The grid is rebuilt once after all rows are updated.
                    this.RemakeSpread();
                    this.DataControl.GetMeisaiMainRowWithNo(true);
                    result = true;
                }
                else if (copyNum > 1 || (copyNum == 1 && !isOverMultiSelect))
                {
                    int insRowIdx = -1;
                    // The current selection is reserved so it can be used for the new selection
                    // and then cleared by ClearReserveCellRange.
                    this.ReserveCellRange(this.spread.SelectedRanges[0]);
                    var pos = this.spread.ActiveCell.Position;
                    int fromSelRow = pos.Row;

                    IEnumerable<DObjMeisaiRec> sItems = await this.makeMeisaiInitialDataAsync(selectBuzai, 1, false);
                    if (sItems == null) return false;
                    // 起算点枝番取得用にIDリストを作成
                    var idxList = sItems.Where(A => !A.MeisaiInf.OYA_MEISAI_NO.HasValue && !A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();
                    // All top-level records are written starting at the data row under the active
                    // cell.
                    insRowIdx = this.DataControl.GetMeisaiMainRowNo(fromSelRow);
                    await this.DataControl.UpdateMeisaiRec(insRowIdx, idxList, selectBuzai.SelectBuzaiInf, WinBuzaiSelect, fromHideDoubleClick, isFromBuzaiScreen, false);
                    var kari = this.DataControl.GetKariMeisaiNo();
                    var linkChildList = sItems.Where(A => A.MeisaiInf.OYA_MEISAI_NO.HasValue || A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();
                    if (this.MeisaiKaisoKbn == 0)
                        registChildRec(kari, linkChildList); // 下位のレコードを登録する
                    this.RemakeSpread();

                    var retRows = DataControl.GetMeisaiMainRowWithNo(true);

                    // Rows tagged with this insRowIdx are sorted by display row, and the one at
                    // position idxList.Count() gives insPoint. For example, two records give the
                    // third tagged row; ElementAt throws if there are fewer.
                    var tRows = retRows.Where(A => { return A.Value.InsRowIdx == insRowIdx; }).OrderBy(A => A.Key).ToList();
                    var insPoint = tRows.ElementAt(idxList.Count()).Key;

                    // The reserved row count is trimmed at the grid's end: insPoint 98, five
                    // reserved rows and 100 grid rows give 2.
                    int setCnt = reserveRowCnt.Value;

                    if (insPoint + setCnt > spread.Rows.Count)
                        setCnt = spread.Rows.Count - insPoint;

                    // 空白行が指定された時には、貼り付け前の範囲を選択レイアウトで表示する
                    if (Win.MitViewModel.SelectedUwagakiMode == 2 || fromContextHideMitsumori)
                    {
                        // In SelectedUwagakiMode 2, or when fromContextHideMitsumori is set, the
                        // rows from the old active row up to insPoint are selected and passed to
                        // Win.Haijo before the new selection replaces them.
                        var hideRange = new GrapeCity.Windows.SpreadGrid.CellRange(fromSelRow, reserveColIdx.Value, insPoint - fromSelRow, reserveColCnt.Value);
                        spread.Select(hideRange, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);

                        Win.Haijo(false);
                    }

                    // A negative setCnt also puts the range's row at -1.
                    var newRange = new GrapeCity.Windows.SpreadGrid.CellRange(setCnt < 0 ? -1 : insPoint, reserveColIdx.Value, setCnt, reserveColCnt.Value);
                    spread.Select(newRange, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);

                    LayaoutUpdateAction = E010_MitsumoriPanel.LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                    ClearReserveCellRange();
                    // Undo is pushed only on the same flag that initialised it at the start.
                    if (pushUndoFlg)
                        PushUndo(true);
                    result = true;
                }
                else
                {
                    // 行の中身の書き換えの時もある
                    this.ReserveCellRange(this.spread.SelectedRanges[0]);
                    var newRange = new List<GrapeCity.Windows.SpreadGrid.CellRange>();
                    foreach (var cell in this.spread.SelectedRanges)
                    {
                        // A row or count of -1 marks an open start or end and is widened to the
                        // full grid; a whole-column range, for example, becomes row 0 across all
                        // rows.
                        int rCnt = cell.RowCount == -1 ? this.spread.Rows.Count : cell.RowCount; //-1は終端
                        int r = rCnt;
                        int f = cell.Row == -1 ? 0 : cell.Row; // -1は始端
                        int toSelRow = f;
                        int c = cell.ColumnCount == -1 ? this.spread.Columns.Count : cell.ColumnCount; //-1は終端
                        int toColCnt = c;
                        var vRange = new GrapeCity.Windows.SpreadGrid.CellRange(toSelRow, cell.Column, r, toColCnt);

                        bool isMultiJusei = this.spread.SelectedRanges.Where((GrapeCity.Windows.SpreadGrid.CellRange a) => { return a.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.RowRange; }).Any();

                        newRange.Add(vRange);

                        // 見積ビュー上でのメイン見積の行IDXを調べる
                        var copyTarget = DataControl.GetMainViewByRanges(this.spread, new List<GrapeCity.Windows.SpreadGrid.CellRange> { vRange }, false);
                        var copyData = copyTarget.OrderBy(A => A.Key).Select(A => { return A.Value as VmMeisaiView; }).ToArray();

                        // コピー対象の明細を作成
                        IEnumerable<DObjMeisaiRec> copyDObj = await this.makeMeisaiInitialDataAsync(selectBuzai, copyData.Count(), false);
                        if (copyDObj == null) return false;
                        // 起算点枝番取得用にIDリストを作成
                        var idxList = copyDObj.Where(A => !A.MeisaiInf.OYA_MEISAI_NO.HasValue && !A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();

                        int insRowIdx = DataControl.GetMeisaiMainRowNo(vRange.Row);
                        await this.DataControl.UpdateMeisaiRec(insRowIdx, idxList, selectBuzai.SelectBuzaiInf, WinBuzaiSelect, fromHideDoubleClick, isFromBuzaiScreen, false);

                        var kari = DataControl.GetKariMeisaiNo();
                        var linkChildList = copyDObj.Where(A => A.MeisaiInf.OYA_MEISAI_NO.HasValue || A.MeisaiInf.OYA_KARI_MEISAI_NO.HasValue).ToList();
                        if (this.MeisaiKaisoKbn == 0)
                            this.registChildRec(kari, linkChildList); // 下位のレコードを登録する
                        this.RemakeSpread();
                        var retRows = DataControl.GetMeisaiMainRowWithNo(true);

                        var tRows = retRows.Where(A => { return A.Value.InsRowIdx == insRowIdx; }).OrderBy(A => A.Key).ToList();
                        var insPoint = tRows.ElementAt(idxList.Count()).Key;

                        // The same Haijo handling as the insert route, applied here per range.
                        if (Win.MitViewModel.SelectedUwagakiMode == 2 || fromContextHideMitsumori)
                        {
                            // 空白行が指定された時には、貼り付け前の範囲を選択レイアウトで表示する
                            var hideRange = new GrapeCity.Windows.SpreadGrid.CellRange(vRange.Row, vRange.Column, vRange.RowCount, vRange.ColumnCount);
                            spread.Select(hideRange, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);

                            Win.Haijo(false);
                        }
                    }
                    // After every range is filled, the selection reserved before the paste is
                    // selected again.
                    int col = this.reserveColIdx.Value;
                    var nRange = new GrapeCity.Windows.SpreadGrid.CellRange(this.reserveRowIdx.Value, col, this.reserveRowCnt.Value, this.reserveColCnt.Value);
                    spread.Select(nRange, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);

                    LayaoutUpdateAction = E010_MitsumoriPanel.LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                    ClearReserveCellRange();
                    if (pushUndoFlg)
                        PushUndo(true);
                }
                // This also sets the result for the range route, which never sets it itself.
                result = true;
            }
            finally
            {
                if (!this.notUsing)
                {
                    this.IsEnabled = true;
                    this.uchiwakeTree.IsEnabled = true;
                }
                this.isInformStopBuzaiSelect = false;
                this.Cursor = null;
                // fromContextHideMitsumori is reset on every exit, including early false returns
                // and exceptions.
                fromContextHideMitsumori = false;
            }
            return result;
        }
    }
}
