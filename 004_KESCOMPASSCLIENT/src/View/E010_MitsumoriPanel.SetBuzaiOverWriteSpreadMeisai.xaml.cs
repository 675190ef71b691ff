/*
 * Adds the panel's methods for placing a selected buzai into the estimate grid, either by
 * inserting it or by overwriting existing rows. Each entry point first settles on a target range.
 * That range is the HB grid selection, or when nothing is selected a row-unit range at the last HB
 * row. The work is then handed to the range-taking SetBuzaiOverWrite or SetBuzaiInsert overloads.
 * GetBuzaiMeisaiKey builds the key for a row: it reads it from the spreadMeisho cells when that
 * list is visible, or from DataControl's main row in MEISAI mode. SetBuzaiOverWriteSpreadMeisai
 * clears DataControl, resolves the ranges and keys, picks one target row and overwrites it, then
 * pushes an undo reference unless the data was pasted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 見積入力値表示用ViewModel定義

        #endregion

        #region プロパティ定義
        #endregion

        #region メソッド

        /// <summary>
        /// 部材中明細キー（見積入力値表示用）を取得する
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public DObjBuzaiMeisaiKey GetBuzaiMeisaiKey(int idx)
        {
            // Every key carries BukenInfo; the four codes come from one of two sources depending
            // on which view is showing.
            DObjBuzaiMeisaiKey key = new DObjBuzaiMeisaiKey();
            key.BukenInf = this.BukenInfo;

            // 表示行を指定して項目情報取得
            if (this.spreadMeisho.IsVisible)
            {
                // The codes are the cell texts at row idx, so idx must be a real row of
                // spreadMeisho; a -1 row from a column or whole-grid selection cannot be read
                // here.
                key.MeishoCode = spreadMeisho.Cells[idx, this.retsuMeishoCd.Index].Text;
                key.TekiyoCode = spreadMeisho.Cells[idx, this.retsuTekiyoCd.Index].Text;
                key.ShumokuCode = spreadMeisho.Cells[idx, this.retsuShumokuCd.Index].Text;
                key.KamokuCode = spreadMeisho.Cells[idx, this.retsuKamokuCd.Index].Text;
            }
            else
            {
                // Any DataKbn other than MEISAI yields null rather than a partly filled key.
                if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    var mainRow = this.DataControl.GetMeisaiViewMainRow(idx, true);
                    key.MeishoCode = mainRow.MeisaiKihon.MEISHO_CD;
                    key.TekiyoCode = mainRow.MeisaiKihon.TEKIYO_CD;
                    // Unlike the other codes, the shumoku code is not taken from the row but from
                    // the first OyaUchiwakeList entry; First throws if that list is empty.
                    key.ShumokuCode = this.MeisaiData.OyaUchiwakeList.First().SHUMOKU_CD;
                    key.KamokuCode = mainRow.MeisaiKihon.KAMOKU_CD;
                }
                else
                {
                    return null;
                }
            }
            return key;
        }

        public async Task<bool> SetBuzaiInsert(DObjSelectBuzaiData selectBuzai)
        {
            // 明細一覧表示中は挿入しない（SetBuzaiInsert(selectBuzai, key, rowIdx) と同じ）: 列・全体を選んだ時の行 -1 では
            // GetBuzaiMeisaiKey が明細一覧のセルを読めない
            if (this.spreadMeisho.IsVisible)
            {
                return false;
            }
            var range = this.DataControl.GetHBSelectedRange();

            // 未選択の場合は、新規追加
            if (range == null)
            {
                // Nothing is selected, so the range points at the last HB row with column -1; with
                // 10 rows this is row 9. The overwrite then runs without undo push and with a null
                // key map.
                range = new CellRange(this.DataControl.HBView.Rows.Count - 1, -1);
                range.SelectedUnit = SelectionUnit.Row;
                return await this.SetBuzaiOverWrite(selectBuzai, range, false, false, false, null);
            }

            // 選択されている場合、対応する項目創出情報を取得して表示
            DObjBuzaiMeisaiKey key = this.GetBuzaiMeisaiKey(range.Row);
            // With a selection, the key for the selected start row is passed together with that
            // row to the three-argument overload.
            return await this.SetBuzaiInsert(selectBuzai, key, range.Row);
        }

        /// <summary>
        /// 部材の挿入を行う
        /// </summary>
        /// <param name="selectBuzai"></param>
        /// <param name="rowIdx">指定された行と同じ明細の下に挿入する</param>
        /// <returns></returns>
        public async Task<bool> SetBuzaiInsert(DObjSelectBuzaiData selectBuzai, int rowIdx)
        {
            // The key may be null when spreadMeisho is hidden and DataKbn is not MEISAI; it is
            // passed on unchanged.
            DObjBuzaiMeisaiKey key = this.GetBuzaiMeisaiKey(rowIdx);
            return await this.SetBuzaiInsert(selectBuzai, key);
        }

        /// <summary>
        /// 部材を登録する
        /// </summary>
        /// <param name="selectBuzai">見積グリッド情報</param>
        /// <param name="pushUndoFlg">UNDO用の値を一次保存領域に保存するか</param>
        /// <param name="fromHideDoubleClick"></param>
        /// <param name="isFromBuzaiScreen"></param>
        /// <param name="meisaiKey"></param>
        public async Task<bool> SetBuzaiOverWrite(DObjSelectBuzaiData selectBuzai, bool pushUndoFlg, bool fromHideDoubleClick,
            bool isFromBuzaiScreen, Dictionary<int, VmSpreadViewBase> meisaiKey)
        {
            CellRange range = this.DataControl.GetHBSelectedRange();
            // 未選択の場合は、新規追加
            if (range == null)
            {
                // This is the same fallback as in SetBuzaiInsert, but here the caller's undo,
                // double-click and key-map arguments are passed through.
                range = new CellRange(this.DataControl.HBView.Rows.Count - 1, -1);
                range.SelectedUnit = SelectionUnit.Row;
            }

            return await this.SetBuzaiOverWrite(selectBuzai, range, pushUndoFlg, fromHideDoubleClick, 
                                                    isFromBuzaiScreen, meisaiKey);
        }

        /// <summary>
        /// 部材明細を重複している箇所に登録する。
        /// </summary>
        /// <param name="selectBuzai">登録する明細情報</param>
        /// <param name="SelectedRanges">見積グリッド情報</param>
        /// <param name="isPasted">一次保存領域に値を保存か</param>
        public async Task<bool> SetBuzaiOverWriteSpreadMeisai(DObjSelectBuzaiData selectBuzai, bool isFromBuzaiScreen,
            ReadOnlyCollection<CellRange> SelectedRanges, bool isPasted, bool fromHideDoubleClick, bool changedupdateKbn, UdtMeisaiInf[] inf)
        {
            // The loading cursor is disposed when the using block exits, whether by return or by
            // exception.
            using (new LoadingCursor())
            {

                // UNDO用の値は常に一次保存領域に保存する（貼り付け時を除く）
                bool pushUndoFlg = true;
                // Focus is moved and DataControl is cleared before any selection or key is read.
                this.FocusControl(changedupdateKbn);
                this.DataControl.Clear();
                // 範囲を渡されない時（部材画面の更新・ダブルクリック）は、選択を外す前の明細一覧の選択範囲
                SelectedRanges = SelectedRanges ?? this.spreadMeisho.SelectedRanges;
                // The fallback ranges are taken before the list selection is cleared.
                this.spreadMeisho.UnselectAll();

                //選択開始行を取得する
                var nBeginRowIndex = SelectedRanges[0].Row;

                // 物件固有明細情報基本を取得する。
                Dictionary<int, VmSpreadViewBase> meisaiKey = new Dictionary<int, VmSpreadViewBase>();
                // The key map is keyed by view model index, which the flag loop uses to index
                // virtual_a23.
                meisaiKey = this.SelectBuzaiKey(nBeginRowIndex, SelectedRanges, isPasted);
                // 同一区分以外が選択された場合の対応
                {
                    // In MEISAI mode, the first MeisaiSpreadViewBase whose A09Index equals the
                    // start column gets its insert flag set. The break means at most one entry is
                    // flagged.
                    if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        //個別Strに挿入されてるかどうかのフラグにStr値を入れる。
                        foreach (var mKey in meisaiKey)
                        {
                            var spread = mKey.Value as MeisaiSpreadViewBase;
                            if (spread != null)
                            {
                                //個別部材挿入かどうか
                                if (SelectedRanges[0].Column == spread.A09Index)
                                {
                                    ViewModel.virtual_a23[mKey.Key].InsertFlg_STR = UdtMeisaiInf._HAS_INSERT_RANGE;
                                    break;
                                }
                            }
                        }
                    }
                }
                //範囲に関係なく項目クリックする情報は、基本画面の選択値を使用する
                {
                    // Outside the buzai screen, the target row is found from the primary view
                    // models. From the buzai screen, the start row and the SelectBuzaiKey map are
                    // used directly.
                    if (!isFromBuzaiScreen)
                    {
                        Dictionary<int, VmSpreadViewBase> meisaiKeyTmp = null;
                        SortedDictionary<int, Row> viewRows = null;
                        var same = this.ViewModel.PrimeViewModel.Where(vm => vm.Value is MeisaiSpreadViewBase);

                        // When no MeisaiSpreadViewBase exists, meisaiKeyTmp stays null and is
                        // passed to GetViewModelRows as null.
                        if (same != null && same.Count() > 0)
                        {
                            meisaiKeyTmp = new Dictionary<int, VmSpreadViewBase>();
                            foreach (var item in same)
                            {
                                meisaiKeyTmp.Add(item.Key, item.Value);
                            }
                        }
                        //画面に表示されている行を取得する。
                        viewRows = this.DataControl.GetHBView(this.DataControl.HBView.RowCount);

                        //取得した入力値を元に画面に表示されている行を取得する
                        viewRows = this.ViewModel.GetViewModelRows(meisaiKeyTmp, viewRows);
                        // The keys come from a SortedDictionary, so they are ascending and
                        // targets[0] is the topmost match; keys {3, 7, 12} give row 3.
                        List<int> targets = new List<int>(viewRows.Keys.ToArray());

                        if (targets.Count > 0)
                        {
                            var targetRow = this.DataControl.HBView.Rows[targets[0]] as HBRow;
                            Dictionary<int, VmSpreadViewBase> viewModelKeys = new Dictionary<int, VmSpreadViewBase>();
                            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                            {
                                // Every view model of the target row except VmMeisaiKihon is kept,
                                // keyed by its position. For example, [Kihon, A, B] becomes {1: A,
                                // 2: B}. In other modes the map stays empty.
                                for (int i = 0; i < targetRow.Row.ViewModel.Count; i++)
                                {
                                    if (targetRow.Row.ViewModel[i] is VmMeisaiKihon)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        viewModelKeys.Add(i, targetRow.Row.ViewModel[i]);
                                    }
                                }
                            }
                            // A single-row range is passed, so only the first matching displayed
                            // row is overwritten.
                            await this.SetBuzaiOverWrite(selectBuzai, new CellRange(targets[0]), pushUndoFlg, fromHideDoubleClick, isFromBuzaiScreen, viewModelKeys);
                        }
                        else
                        {
                            // When no displayed row matches, the start row and the SelectBuzaiKey
                            // map are used instead.
                            await this.SetBuzaiOverWrite(selectBuzai, new CellRange(nBeginRowIndex), pushUndoFlg, fromHideDoubleClick, isFromBuzaiScreen, meisaiKey);
                        }
                    }
                    else
                    {
                        await this.SetBuzaiOverWrite(selectBuzai, new CellRange(nBeginRowIndex), pushUndoFlg, fromHideDoubleClick, isFromBuzaiScreen, meisaiKey);
                    }
                }
                // pushUndoFlg is set to true above, so in practice the undo reference is pushed
                // exactly when the data was not pasted.
                if (pushUndoFlg && isPasted == false)
                {
                    this.DataControl.PushOperationReference(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI, true);
                }
                // The method completes with true whatever the awaited SetBuzaiOverWrite calls
                // returned.
                return (await Task.Run(() => true));
            }
        }
        #endregion
    }
}
