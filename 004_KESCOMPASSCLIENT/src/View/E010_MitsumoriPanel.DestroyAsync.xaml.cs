/*
 * Tears down an estimate panel: it cancels pending detail work, closes every child window the
 * panel may have opened, releases locks, detaches event handlers and grid bindings, and empties
 * the calculation objects before forcing a garbage collection. Each window field is checked for
 * null, closed and then set to null, so running it on a panel that never opened a given window
 * skips that window. Two of the steps await asynchronous lock release, so the later teardown runs
 * only after those calls complete. Because the method returns void, a caller gets control back at
 * the first incomplete await and cannot observe when the rest finishes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Controls.Ribbon;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Closes owned windows first, then releases the kamoku and property reservations, then
        /// unhooks UI events, and finally drops data held by the calculation objects.
        /// </summary>
        public async void DestroyAsync()
        {
            // Cancels whatever work is tied to this token before anything else, so that work can
            // stop before the windows and data it may use are torn down.
            if (TokenAllMeisaiData != null)
            {
                // Any exception from Cancel is swallowed here so the rest of the teardown still
                // runs.
                try
                {
                    TokenAllMeisaiData.Cancel();
                }
                catch
                {

                }
            }


            // --------------------------------------------------
            // 数式入力ウィンドウ＞開放
            // --------------------------------------------------
            if (WinFormula != null)
            {
                // The formula window is closed with an argument of true, unlike the other windows,
                // which use the plain Close overload.
                WinFormula.Close(true);
                WinFormula = null;
            }

            // --------------------------------------------------
            // 帳票表示ウィンドウを解放
            // --------------------------------------------------
            if (WinPrint != null)
            {
                WinPrint.Close();
                WinPrint = null;
            }

            // ------------------------------
            // 見積検索表示ウィンドウ＞開放
            // ------------------------------
            if (WinKensaku != null)
            {
                // The flag is set before Close, so it is already in place while the search window
                // handles its own closing; the same pattern is used for the next four windows.
                WinKensaku.MitWinCloseFlg = true;
                WinKensaku.Close();
                WinKensaku = null;
            }

            // ------------------------------
            // ウィンドウ＞開放
            // ------------------------------
            if (WinUchiwake != null)
            {
                WinUchiwake.MitWinCloseFlg = true;
                WinUchiwake.Close();
                WinUchiwake = null;
            }

            // ------------------------------
            // ウィンドウ＞開放
            // ------------------------------
            if (WinMeisai != null)
            {
                WinMeisai.MitWinCloseFlg = true;
                WinMeisai.Close();
                WinMeisai = null;
            }

            // ------------------------------
            // ウィンドウ＞開放
            // ------------------------------
            if (WinKamokuSaimoku != null)
            {
                WinKamokuSaimoku.MitWinCloseFlg = true;
                WinKamokuSaimoku.Close();
                WinKamokuSaimoku = null;
            }

            // --------------------------------------------------
            // 部材の選択ウィンドウ＞開放
            // --------------------------------------------------
            if (WinBuzaiSelect != null)
            {
                WinBuzaiSelect.MitWinCloseFlg = true;
                WinBuzaiSelect.Close();
                WinBuzaiSelect = null;
            }

            // The unit-price check window is closed with a plain Close and no flag, then its field
            // is cleared.
            if (WinTankaCheck != null)
            {
                WinTankaCheck.Close();
                WinTankaCheck = null;
            }

            // This window is closed but its field keeps its reference afterwards.
            if (WinSuryoCheck != null)
            {
                WinSuryoCheck.Close();
            }

            // 物件ロック解除
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                // Runs only in the per-kamoku mode; in other modes no unlock call is made here.
                // The await keeps every later step, including the master-window closing below,
                // from running until the unlock has completed.
                await KamokuControl.KamokuHaitaUnLockAsync();
            }

            // --------------------------------------------------
            // コントロール開放
            // --------------------------------------------------
            #region 各種マスタ取得用コントロール削除
            if (WinMstBui != null)
            {
                // Each master lookup window gets DoEnforceClose set before Close, so the flag is
                // already set while the window processes the close; the same two steps repeat for
                // every master window in this region.
                WinMstBui.DoEnforceClose = true;
                WinMstBui.Close();
                WinMstBui = null;
            }
            if (WinMstKyouryokuGyousha != null)
            {
                WinMstKyouryokuGyousha.DoEnforceClose = true;
                WinMstKyouryokuGyousha.Close();
                WinMstKyouryokuGyousha = null;
            }
            if (WinMstZairyo != null)
            {
                WinMstZairyo.DoEnforceClose = true;
                WinMstZairyo.Close();
                WinMstZairyo = null;
            }
            if (WinMstTekiyo != null)
            {
                WinMstTekiyo.DoEnforceClose = true;
                WinMstTekiyo.Close();
                WinMstTekiyo = null;
            }
            if (WinMstBubun != null)
            {
                WinMstBubun.DoEnforceClose = true;
                WinMstBubun.Close();
                WinMstBubun = null;
            }
            if (WinMstType != null)
            {
                WinMstType.DoEnforceClose = true;
                WinMstType.Close();
                WinMstType = null;
            }
            if (WinMstHeya != null)
            {
                WinMstHeya.DoEnforceClose = true;
                WinMstHeya.Close();
                WinMstHeya = null;
            }
            if (WinMstTanka != null)
            {
                WinMstTanka.DoEnforceClose = true;
                WinMstTanka.Close();
                WinMstTanka = null;
            }
            if (WinMstGaibuTanka != null)
            {
                WinMstGaibuTanka.DoEnforceClose = true;
                WinMstGaibuTanka.Close();
                WinMstGaibuTanka = null;
            }
            // HasuWindow_Cell follows the same forced-close pattern as the master windows even
            // though its name differs.
            if (HasuWindow_Cell != null)
            {
                HasuWindow_Cell.DoEnforceClose = true;
                HasuWindow_Cell.Close();
                HasuWindow_Cell = null;
            }
            if (WinMstUserCd1 != null)
            {
                WinMstUserCd1.DoEnforceClose = true;
                WinMstUserCd1.Close();
                WinMstUserCd1 = null;
            }
            if (WinMstUserCd2 != null)
            {
                WinMstUserCd2.DoEnforceClose = true;
                WinMstUserCd2.Close();
                WinMstUserCd2 = null;
            }
            // The extra user-code window is only considered when the running App reports the
            // BRINETRO option code; with any other code this field is left untouched.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
            {
                if (WinMstUserCd2_Brinetro != null)
                {
                    WinMstUserCd2_Brinetro.DoEnforceClose = true;
                    WinMstUserCd2_Brinetro.Close();
                    WinMstUserCd2_Brinetro = null;
                }
            }
            if (WinMstUserCd3 != null)
            {
                WinMstUserCd3.DoEnforceClose = true;
                WinMstUserCd3.Close();
                WinMstUserCd3 = null;
            }
            if (WinMstUserCd4 != null)
            {
                WinMstUserCd4.DoEnforceClose = true;
                WinMstUserCd4.Close();
                WinMstUserCd4 = null;
            }
            if (WinMstUserCd5 != null)
            {
                WinMstUserCd5.DoEnforceClose = true;
                WinMstUserCd5.Close();
                WinMstUserCd5 = null;
            }

            #endregion

            // Closes the amount-registration master window through its own helper, placed after
            // the other master windows and before the LCA tool.
            CloseWinRegistGakusuMaster();

            // --------------------------------------------------
            // LCAチェックツールを解放
            // --------------------------------------------------
            if (lcaWin != null)
            {
                // IsPanelClosing is set before Close so the LCA window can tell, while closing,
                // that the panel is going away.
                lcaWin.IsPanelClosing = true;
                lcaWin.Close();
                lcaWin = null;
            }

            // 予約中のフラグ落とす
            if (!IsReadOnly)
            {
                await this.DelBukenHaitaAsync();
            }

            #region 一覧関連

            // Event handlers are removed from here on so no callback reaches this panel after
            // teardown; an event source keeps a reference to its subscriber, so leaving them
            // attached would also keep the panel reachable.
            this.Loaded -= E010_MitsumoriPanel_Loaded;

            // VM
            if (this._ViewModel != null)
            {
                // Unsubscribed only when a view model exists, so a panel that was never bound does
                // not throw here.
                this._ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }

            //ﾋﾞｭｰ
            if (this.hyojiRetsu != null)
            {
                // hyojiRetsu is null-checked, but the controls below are dereferenced directly, so
                // they must exist when this runs.
                this.hyojiRetsu.SelectionChanged -= this.hyojiRetsu_SelectionChanged;
            }
            // Both selector combos share one handler, so it is removed from each.
            this.selectKbn_1.SelectionChanged -= this.selectKbn_SelectionChanged;
            this.selectKbn_2.SelectionChanged -= this.selectKbn_SelectionChanged;
            this.uchiwakeTree.ContextMenuOpening -= this.uchiwakeTree_ContextMenuOpening;
            this.uchiwakeTree.Drop -= this.uchiwakeTree_Drop;
            this.uchiwakeTree.MouseMove -= this.uchiwakeTree_MouseMove;
            this.uchiwakeTree.PreviewMouseDown -= this.uchiwakeTree_PreviewMouseDown;
            this.uchiwakeTree.SelectedItemChanged -= this.uchiwakeTree_SelectedItemChanged;
            this.uchiwakeTree.IsKeyboardFocusWithinChanged -= this.control_IsKeyboardFocusWithinChanged;
            this.spread.CellBeginEdit -= this.spread_CellBeginEdit;
            this.spread.CellEditEnded -= this.spread_CellEditEnded;
            this.spread.CellEditEnding -= this.spread_CellEditEnding;
            this.spread.ClipboardPasted -= this.spread_ClipboardPasted;
            this.spread.ClipboardPasting -= this.spread_ClipboardPasting;
            this.spread.ContextMenuOpening -= this.spread_ContextMenuOpening;
            this.spread.Drop -= this.spread_Drop;
            this.spread.EditElementShowing -= this.spread_EditElementShowing;
            this.spread.KeyDown -= this.spread_KeyDown;
            this.spread.LayoutUpdated -= this.spread_LayoutUpdated;
            this.spread.PreviewKeyDown -= this.spread_PreviewKeyDown;
            this.spread.PreviewMouseDoubleClick -= this.spread_PreviewMouseDoubleClick;
            this.spread.RowCollectionChanged -= this.spread_RowCollectionChanged;
            this.spread.SelectionChanged -= this.spread_SelectionChanged;
            // Clearing InputBindings removes the key and mouse gestures registered on the main
            // grid, which are not covered by the event unsubscriptions above.
            this.spread.InputBindings.Clear();
            this.shitaSpread.CellBeginEdit -= this.shitaSpread_CellBeginEdit;
            this.shitaSpread.CellEditEnded -= this.shitaSpread_CellEditEnded;
            this.shitaSpread.RowCollectionChanged -= this.shitaSpread_RowCollectionChanged;
            // The lower grid shares spread_LayoutUpdated with the main grid, so the same handler
            // is removed from it as well.
            this.shitaSpread.LayoutUpdated -= this.spread_LayoutUpdated;
            this.shitaSpread.EditElementShowing -= this.shitaSpread_EditElementShowing;
            this.shitaSpread.InputBindings.Clear();
            // The simulation and automatic unit-price update grids only have their input bindings
            // cleared; no events are detached from them here.
            this.simulationSpread.InputBindings.Clear();
            this.updateTnJidoSpread.InputBindings.Clear();
            // Clearing ItemsSource detaches the main grid from its rows so the grid no longer
            // holds the data collection.
            this.spread.ItemsSource = null;

            MeisaiView = null;
            UchiwakeView = null;

            // TreeUtility.Cleaning is handed the tree before the reference is dropped, and is
            // skipped when there is no tree; both tree fields are set to null either way.
            if (treeData != null)
            {
                TreeUtility.Cleaning(treeData);
            }
            treeData = null;
            treeDataList = null;

            #endregion

            #region 計算クラスクリア

            // The calculator is copied to a local and the property is nulled first, so anything
            // reading MitsumoriCalc.UchiwakeCalc afterwards sees null while the local copy is
            // emptied.
            var udle = MitsumoriCalc.UchiwakeCalc;

            MitsumoriCalc.UchiwakeCalc = null;
            if (udle != null)
            {
                // Each list is emptied with Clear before its field is nulled, so any other holder
                // of the same list instance also sees it empty.
                if (udle.UchiwakeDetailList != null)
                {
                    udle.UchiwakeDetailList.Clear();
                }
                if (udle.UchiwakeKeihiList != null)
                {
                    udle.UchiwakeKeihiList.Clear();
                }
                if (udle.UchiwakeList != null)
                {
                    udle.UchiwakeList.Clear();
                }
                if (udle.UchiwakeRomuList != null)
                {
                    udle.UchiwakeRomuList.Clear();
                }
                if (udle.UchiwakeTekiyoList != null)
                {
                    udle.UchiwakeTekiyoList.Clear();
                }

                // The parent and top lists are only dropped, never cleared, so other holders of
                // those instances keep their contents.
                udle.OyaUchiwakeDetailList = null;
                udle.OyaUchiwakeList = null;
                udle.TopUchiwakeDetailList = null;
                udle.TopUchiwakeList = null;

                udle.UchiwakeDetailList = null;
                udle.UchiwakeKeihiList = null;
                udle.UchiwakeList = null;
                udle.UchiwakeRomuList = null;
                udle.UchiwakeTekiyoList = null;
            }

            // Same take-then-null sequence as above: MitsumoriCalc.MeisaiCalc becomes null before
            // its lists are emptied through the local copy.
            var md = MitsumoriCalc.MeisaiCalc;

            MitsumoriCalc.MeisaiCalc = null;
            if (md != null)
            {
                if (md.IshikiDetailList != null)
                {
                    md.IshikiDetailList.Clear();
                }
                if (md.KohiDetailList != null)
                {
                    md.KohiDetailList.Clear();
                }
                if (md.MeisaiDetailList != null)
                {
                    md.MeisaiDetailList.Clear();
                }
                if (md.MeisaiList != null)
                {
                    md.MeisaiList.Clear();
                }
                if (md.MeisaiDALRIVOBiko != null)
                {
                    md.MeisaiDALRIVOBiko.Clear();
                }
                if (md.MeisaiTekiyoList != null)
                {
                    md.MeisaiTekiyoList.Clear();
                }
                if (md.GaibuMeisaiDetailList != null)
                {
                    md.GaibuMeisaiDetailList.Clear();
                }
                if (md.GaibuMeisaiTekiyoList != null)
                {
                    md.GaibuMeisaiTekiyoList.Clear();
                }

                // After the clears every list field is nulled, including the parent and top lists,
                // which were never emptied.
                md.IshikiDetailList = null;
                md.KohiDetailList = null;
                md.MeisaiDetailList = null;
                md.MeisaiList = null;
                md.MeisaiDALRIVOBiko = null;
                md.MeisaiTekiyoList = null;
                md.OyaUchiwakeDetailList = null;
                md.OyaUchiwakeKeihiList = null;
                md.OyaUchiwakeList = null;
                md.TopUchiwakeDetailList = null;
                md.TopUchiwakeList = null;
                md.GaibuMeisaiDetailList = null;
                md.GaibuMeisaiTekiyoList = null;
            }

            #endregion
            // Forces a full, blocking collection so the windows, grid data and lists released
            // above are reclaimed now rather than at the next automatic collection.
            System.GC.Collect();
        }

    }
}
