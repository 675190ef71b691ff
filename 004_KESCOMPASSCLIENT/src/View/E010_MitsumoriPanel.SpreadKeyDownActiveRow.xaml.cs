/*
 * Reacts to a change of the spread grid's active row. When the row's main 内訳 or 明細 record differs
 * from the last one seen, it clears MakerList, stores the new KanriNo and refreshes the linked
 * info windows. For view types 1 to 3 it then re-applies whole-row selections through
 * selectRowsByNo, with RowSelectingFlg set during that step. Finally it sets the active cell's
 * IME. In decimal-fraction option mode, outside a paste, it closes the hasu window, runs the
 * lower-level fraction adjustment, may show the adjustment window and begins cell editing unless
 * the tree is changing. Both changeUnderLevelTnRtHasuChoseiAsync overloads resolve views and pass
 * them to changeUnderLevelTnRtHasuChosei, and do nothing unless one of the two change flags is
 * set.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Application = System.Windows.Application;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged {
        #region "Validation"

        /// <summary> <para>アクティブ行の変更に伴う処理を実行する</para> </summary>
        public async void SpreadKeyDown()
        {
            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = this.spread;

            // Returns at once while the row reselection further down is running, so a call that
            // arrives during that reselection does nothing.
            if (this.RowSelectingFlg) { return; }

            DATA_KBN targetDataKbn = this.DataKbn;
            switch (targetDataKbn)
            {
                //内訳書
                case DATA_KBN.UCHIWAKE:
                    {
                        // There is nothing to do when no 内訳 view is loaded or the grid has no
                        // active row (index below zero).
                        if (this.DataControl.UchiwakeView == null
                            || kSpread.ActiveRowIndex < 0) return;

                        VmUchiwakeView targetVmView =
                            this.DataControl.GetUchiwakeViewMainRow(kSpread.ActiveRowIndex, true);
                        // The active row has no main record, so MakerList and LastNo are cleared
                        // and the next row that has a record is treated as new.
                        if (targetVmView == null)
                        {
                            this.MakerList = null;
                            this.LastNo = null;
                            return;
                        }

                        // Refreshes only when the main record changes. For example, with LastNo 5,
                        // moving to another row of record 5 changes nothing, while moving to
                        // record 7 sets LastNo to 7 and refreshes both windows.
                        if (this.LastNo != ((VmSpreadViewBase)targetVmView).KanriNo)
                        {
                            this.MakerList = null;
                            this.LastNo = ((VmSpreadViewBase)targetVmView).KanriNo;
                            this.informWinUchiwake();
                            this.informWinMeisai();
                        }
                        break;
                    }
                //明細書
                case DATA_KBN.MEISAI:
                    {
                        if (this.DataControl.MeisaiView == null
                            || kSpread.ActiveRowIndex < 0) return;

                        VmMeisaiView targetVmView =
                            this.DataControl.GetMeisaiViewMainRow(kSpread.ActiveRowIndex, true);
                        if (targetVmView == null)
                        {
                            this.MakerList = null;
                            this.LastNo = null;
                            return;
                        }

                        // Same check as the 内訳 case, but a 明細 change also refreshes the 部材選択
                        // window.
                        if (this.LastNo != ((VmSpreadViewBase)targetVmView).KanriNo)
                        {
                            this.MakerList = null;
                            this.LastNo = ((VmSpreadViewBase)targetVmView).KanriNo;
                            this.informWinUchiwake();
                            this.informWinMeisai();
                            this.informWinBuzaiSelect();
                        }
                        // Runs on every 明細 call that reaches this point, even when KanriNo did not
                        // change.
                        this.InformWinRegistMeisaiGakushu();
                        break;
                    }
                default: break;
            }

            // Row selections are rebuilt only for view types 1, 2 and 3; any other view type skips
            // to the IME step.
            switch (this.ViewModel.ViewType)
            {
                case 1:
                case 2:
                case 3:
                    if (kSpread.SelectedRanges.Count > 0)
                    {
                        // Counts only ranges that cover whole rows; cell and column ranges are not
                        // counted.
                        int listLength_tmp = (from A in kSpread.SelectedRanges where (A.RangeType == CellRangeType.Row) select A).Count();
                        if (listLength_tmp == 0) {
                            this.shiftAndArrowUpKeyPressed = false;
                            this.shiftAndArrowDownKeyPressed = false;
                        }
                        else {
                            //Set-Selectguard
                            this.RowSelectingFlg = true;

                            // The new ranges are collected before any Select call, so
                            // SelectedRanges is not enumerated while Select is changing it.
                            List<CellRange> selRanges = new List<CellRange>();

                            #region 定型式選択中のセレクト　from
                            foreach (CellRange item in this.spread.SelectedRanges) {
                                if (item.RangeType == CellRangeType.Row) {
                                    selRanges.Add(selectRowsByNo(item));
                                }
                            }

                            int loopCount = 0;
                            // The first range replaces the current selection (New) and each later
                            // one is appended (Add), so the final selection holds all the ranges
                            // returned by selectRowsByNo.
                            for (loopCount = 0; loopCount < selRanges.Count; loopCount++) {
                                if (loopCount > 0) {
                                    this.spread.Select(selRanges[loopCount], SelectionType.Add);
                                }
                                else {
                                    this.spread.Select(selRanges[loopCount], SelectionType.New);
                                }
                            }
                            #endregion 定型式選択中のセレクト　to

                            // The shift-arrow flags are cleared in both branches whenever at least
                            // one range is selected.
                            this.shiftAndArrowUpKeyPressed = false;
                            this.shiftAndArrowDownKeyPressed = false;

                            //Set-Selectguard
                            this.RowSelectingFlg = false;
                        }
                    }
                    break;
                default: break;
            }

            // Runs on every call that gets past the early returns, whatever the data kind or view
            // type.
            this.settingActiveCellIme();

            //小数端数処理設定モード
            ClientConstant.OPT_CODE optCode = ((App)(Application.Current)).OptionCode;
            // The fraction handling below is skipped while a paste is in progress.
            if (optCode == ClientConstant.OPT_CODE.DECIMAL_FRACTION_MODE && !(this.DataControl.IsPaste))
            {
                // The target numbers are read before the hasu window is closed.
                IEnumerable<long?> uchiwakeNoCollection = this.getHasuWindowTargetUchiwakeNo();
                IEnumerable<long?> meisaiNoCollection = this.getHasuWindowTargetMeisaiNo();

                //隠す
                CloseHasuWindow(this.HasuWindow_Cell);

                //小数端数セルチェック-----Start-----
                await this.changeUnderLevelTnRtHasuChoseiAsync(kSpread, uchiwakeNoCollection, meisaiNoCollection);
                //小数端数セルチェック-----End-----

                //小数端数モード単価、数量、率の場合　端数調整ウィンドウ表示
                this.CheckToShowHasuChoseiWindow(kSpread);

                // While the tree is changing, the current cell edit is cancelled and
                // executeBeginEdit is not reached.
                if (this.IsTreeChanging)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSpread).EditCommands.CancelCellEdit.Execute(null);
                    return;
                }

                //セルを編集状態に
                this.executeBeginEdit();
            }
        }

        /// <summary> アクティブ行の下位端数調整を実行する </summary>
        private async Task changeUnderLevelTnRtHasuChoseiAsync(GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            // When neither change flag is set, no views are looked up and nothing is adjusted.
            if (!this.underLevelTankaRtHasuChoseiChangeFlg && !this.underLevelHasuChoseiChangeFlg) return;

            // Both lookups use the active row. A lookup that finds nothing leaves its collection
            // null rather than empty.
            VmUchiwakeView uchiwakeView = this.DataControl.GetUMainViewByRowIdx(kSpread, kSpread.ActiveRowIndex, true);
            IEnumerable<VmUchiwakeView> uchiwakeCollection = null;
            if (uchiwakeView != null)
            {
                uchiwakeCollection = new VmUchiwakeView[] { uchiwakeView };
            }

            VmMeisaiView meisaiView = this.DataControl.GetMMainViewByRowIdx(kSpread, kSpread.ActiveRowIndex, true);
            IEnumerable<VmMeisaiView> meisaiCollection = null;
            if (meisaiView != null)
            {
                meisaiCollection = new VmMeisaiView[] { meisaiView };
            }

            await this.changeUnderLevelTnRtHasuChosei(uchiwakeCollection, meisaiCollection, null);
        }

        /// <summary> 指定した内訳・明細の下位端数調整を実行する </summary>
        private async Task changeUnderLevelTnRtHasuChoseiAsync(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, IEnumerable<long?> uchiwakeNoCollection, IEnumerable<long?> meisaiNoCollection)
        {
            if (!this.underLevelTankaRtHasuChoseiChangeFlg && !this.underLevelHasuChoseiChangeFlg) return;

            IEnumerable<VmUchiwakeView> uchiwakeCollection = null;
            if (uchiwakeNoCollection != null)
            {
                // ToArray runs every lookup once, here. A KanriNo whose main view is not found or
                // is not a VmUchiwakeView gives a null element because of the `as` cast.
                uchiwakeCollection = uchiwakeNoCollection
                    .Select(uchiwakeNo => this.DataControl.GetMainViewByKanriNo(kSpread, uchiwakeNo, true) as VmUchiwakeView)
                    .ToArray();
            }

            IEnumerable<VmMeisaiView> meisaiCollection = null;
            if (meisaiNoCollection != null)
            {
                // Same as the 内訳 lookup; elements that are not VmMeisaiView become null.
                meisaiCollection = meisaiNoCollection
                    .Select(meisaiNo => this.DataControl.GetMainViewByKanriNo(kSpread, meisaiNo, true) as VmMeisaiView)
                    .ToArray();
            }

            // A null input collection stays null in this call, not empty.
            await this.changeUnderLevelTnRtHasuChosei(uchiwakeCollection, meisaiCollection, null);
        }
        #endregion
    }
}
