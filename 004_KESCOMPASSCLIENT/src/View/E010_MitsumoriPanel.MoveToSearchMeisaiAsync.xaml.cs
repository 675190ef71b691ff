/*
 * Moves the estimate panel to a line found by search, and keeps the popup breakdown and line
 * windows in step with the grid. MoveToSearchMeisaiAsync first checks that the move is allowed. It
 * then replaces the parent line number, expands the tree and picks the target node. If that node
 * is not already selected, it stores the target in selectedNo, isChangingNode and
 * nextUchiwakeMeisaiNo and selects the node, so the node change finishes the move; otherwise it
 * rebuilds the grid in place and jumps to the row. ChangeUchiwakeScreenData and
 * ChangeMeisaiScreenData close or refresh their windows from DataKbn and the active grid cell.
 * getMeisaiInitDataAsync calls the line initialization service and converts its result into
 * records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using MIT = K_ESCOMPASS_CLIENT.Properties.Settings;

using BRATEFEN.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_MODEL = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections;
using Infragistics.Calculations.Engine;
using HPR = BRATEFEN.Utility.HaspUtility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Interactivity;
using Microsoft.Win32;
using CPROP = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Runtime.CompilerServices;
using USL = K_ESCOMPASS_CLIENT.Properties.Settings;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        #region メソッド

        #region MoveToSearchMeisaiAsync
        /// <summary>
        /// 検索結果の明細を含むノードへ移動し、該当する明細行を選択する
        /// </summary>
        /// <param name="meisaiReault">移動先の明細</param>
        /// <returns>移動できた場合true</returns>
        public async Task<bool> MoveToSearchMeisaiAsync(UdtMeisaiSearchRet meisaiReault) {
            // ignoreBackgroundSettingView stays raised for the whole move and is cleared in the
            // outer finally, so every early return and any exception restores it.
            this.ignoreBackgroundSettingView = true;
            try {
                // While the panel or the breakdown tree is disabled, nothing moves and the caller
                // gets false without any message.
                if (!this.IsEnabled || !this.uchiwakeTree.IsEnabled)
                    return false;
                // HPR.HaspCheck runs before any field changes, so a failed check leaves the panel
                // exactly as it was.
                if (!HPR.HaspCheck(true, true))
                    return false;

                //移動できるか確認する
                CAN_MOVE_UCHIWAKE_MEISAI canMove = await this.CanMoveMeisai(meisaiReault);
                // Each refusal shows its own message box owned by this.Win and returns false
                // before any parent number is touched; every other result falls through to the
                // move.
                switch (canMove) {
                    case CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT:
                        System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_051,
                                                       Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    case CAN_MOVE_UCHIWAKE_MEISAI.DELETED:
                        System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_052,
                                                       Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    case CAN_MOVE_UCHIWAKE_MEISAI.NG:
                        System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011,
                                                       Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return false;
                    default:
                        break;
                }

                //親明細を切り替える
                this.oldOyaMeisaiNo = this.OyaMeisaiNo;
                // The current parent numbers are saved in the old fields before being replaced.
                // The temporary parent number is cleared because the target is identified by
                // OYA_MEISAI_NO alone.
                this.oldOyaKariMeisaiNo = this.OyaKariMeisaiNo;
                this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                this.OyaKariMeisaiNo = null;
                // The breakdown and parent nodes are expanded before the tree node lookups below.
                this.DataControl.ExpandOyaUchiwakeBeshiOyaNodes(meisaiReault.UCHIWAKE_NO, meisaiReault.OYA_MEISAI_NO);

                //移動先のツリーノードを取得する
                var treeNode = this.DataControl.GetBeshiOyaTreeNode(meisaiReault.UCHIWAKE_NO, null, null);
                // Only under garretia or norrovik, with the ENV_UCHIWAKE_TREE_BESHI_OYA setting on and
                // a parent number present, is the target the node for that parent rather than the
                // breakdown node.
                if (((App)Application.Current).OptionCode == CPROP.OPT_CODE.garretia
                    || ((App)Application.Current).OptionCode == CPROP.OPT_CODE.norrovik) {
                    // The per-parent lookup needs a parent number. Without one, the
                    // breakdown-level node found above stays the target even when the setting is
                    // on.
                    if (USL.Default.ENV_UCHIWAKE_TREE_BESHI_OYA && meisaiReault.OYA_MEISAI_NO.HasValue) {
                        treeNode = this.DataControl.GetBeshiOyaTreeNode(meisaiReault.UCHIWAKE_NO, null, meisaiReault.OYA_MEISAI_NO);
                    }
                }

                //別ノードの場合はノードを選択して切り替える
                if (!treeNode.IsSelected) {
                    // Different-node path: the row to reach is left in fields for the node change
                    // to use, so this branch returns true without calling moveToMeisaiNoRow.
                    this.selectedNo = meisaiReault.MEISAI_NO;
                    if (meisaiReault.OYA_MEISAI_NO.HasValue) {
                        this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                        this.OyaKariMeisaiNo = null;
                        // lockOyaMeisaiNo is raised only when the search result has a parent
                        // number.
                        this.lockOyaMeisaiNo = true;
                        if (((App)Application.Current).OptionCode == CPROP.OPT_CODE.garretia
                            || ((App)Application.Current).OptionCode == CPROP.OPT_CODE.norrovik) {
                            // This selection happens before isChangingNode and
                            // nextUchiwakeMeisaiNo are assigned; the unconditional selection below
                            // comes after them.
                            if (USL.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                                treeNode.IsSelected = true;
                        }
                    }
                    // The node change reaches the line through selectedNo, set above before the
                    // node is selected.
                    this.isChangingNode = true;
                    this.nextUchiwakeMeisaiNo = meisaiReault.MEISAI_NO;
                    // Both fields are assigned before IsSelected is set to true, the step that
                    // starts the node change.
                    treeNode.IsSelected = true;
                    return true;
                }

                // Same-node path: the grid for the node already shown is rebuilt here rather than
                // through a selection change.
                this.setMeisaiKaisoKbn();
                // The parent lookup accepts only a line with that fixed number, no temporary
                // number and UPDATE_CD other than "D". DefaultIfEmpty(null) makes First return
                // null instead of throwing when no line matches. For example, if parent 12 exists
                // only as a row marked "D", oyaMeisai is null and the current node is reloaded
                // instead.
                if (meisaiReault.OYA_MEISAI_NO.HasValue) {
                    //親明細を取得する
                    var oyaMeisai = this.DataControl.MeisaiData.MeisaiList
                        .Where(A => A.MEISAI_NO == meisaiReault.OYA_MEISAI_NO
                                    && A.KARI_MEISAI_NO == null
                                    && A.UPDATE_CD != "D")
                        .DefaultIfEmpty(null)
                        .First();
                    try {
                        // The screen state is switched with false before the awaits and back with
                        // true in finally, so it is restored even if loading throws.
                        // InvalidateRequerySuggested then makes WPF re-evaluate command
                        // availability.
                        this.Win.ChangeScreenStateOnHighLoadProc(false);
                        if (oyaMeisai != null) {
                            await this.ShowMeisaiChildAsync(oyaMeisai);
                        } else {
                            // When no live parent line is found, the parent number is assigned
                            // again before the node reload, so the reload works against that
                            // parent.
                            this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                            this.OyaKariMeisaiNo = null;
                            await this.RenewCurrentNodeAsync();
                        }
                    } finally {
                        this.Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }
                } else {
                    // Without a parent number, the grid rows and the panel header are rebuilt from
                    // the current data.
                    this.rebuildSpreadData();
                    this.setPanelHeaderValue();
                }

                //該当明細行へ移動する
                if (!this.moveToMeisaiNoRow(meisaiReault.MEISAI_NO))
                    return false;
                // Reached only when moveToMeisaiNoRow reports that it found and moved to the line;
                // otherwise false was returned just above.
                return true;
            } finally {
                this.ignoreBackgroundSettingView = false;
            }
        }
        #endregion

        #region ChangeUchiwakeScreenData
        /// <summary>
        /// 枝番を変更するメソッド
        /// </summary>
        private async void ChangeUchiwakeScreenData() {
            // As an async void method, it cannot be awaited, and an exception from
            // ChangeDetailData does not reach the caller. A missing window makes the call a no-op.
            if (this.WinUchiwake == null)
                return;
            // In MEISAI mode the breakdown window is always closed. In UCHIWAKE mode it follows
            // the active cell only while isTransmitWinUchiwake is set.
            switch (this.DataKbn) {
                case DATA_KBN.MEISAI:
                    // MitWinCloseFlg is set before Close, and the field is nulled afterwards so
                    // later calls stop at the null check until a new window is assigned.
                    this.WinUchiwake.MitWinCloseFlg = true;
                    this.WinUchiwake.Close();
                    this.WinUchiwake = null;
                    break;
                case DATA_KBN.UCHIWAKE:
                    if (!this.isTransmitWinUchiwake)
                        break;
                    if (this.spread.ActiveCell == null) {
                        this.WinUchiwake.MitWinCloseFlg = true;
                        this.WinUchiwake.Close();
                        this.WinUchiwake = null;
                        break;
                    }
                    var newPos = this.spread.ActiveCell.Position;
                    var selectedRow = newPos.Row;
                    // The active row is tried first as a main row, whose UchiwakeKihon and
                    // UchiwakeCalc refresh the open window.
                    VmUchiwakeView ok03MainRowView = this.DataControl.GetUchiwakeViewMainRow(selectedRow, false);
                    if (ok03MainRowView != null) {
                        await this.WinUchiwake.ChangeDetailData(
                                                       this.MitsumoriCalc.UchiwakeCalc, ok03MainRowView.UchiwakeKihon);

                        break;
                    }
                    
                    // A row that is neither a main row nor an upper row closes the window; an
                    // upper row leaves it showing its previous data.
                    var ok03UpperView = this.DataControl.GetUchiwakeViewUpperByIdx(selectedRow);
                    if (ok03UpperView == null) {
                        this.WinUchiwake.MitWinCloseFlg = true;
                        this.WinUchiwake.Close();
                        this.WinUchiwake = null;
                        break;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region ChangeMeisaiScreenData
        /// <summary>
        /// 枝番を変更するメソッド
        /// </summary>
        private async void ChangeMeisaiScreenData() {
            if (this.WinMeisai == null)
                return;
            // Mirrors ChangeUchiwakeScreenData for the line window, with the modes swapped:
            // UCHIWAKE closes it, and MEISAI refreshes it only while isTransmitWinMeisai is set.
            switch (this.DataKbn) {
                case DATA_KBN.UCHIWAKE:
                    this.WinMeisai.MitWinCloseFlg = true;
                    this.WinMeisai.Close();
                    this.WinMeisai = null;
                    break;
                case DATA_KBN.MEISAI:
                    if (!this.isTransmitWinMeisai)
                        break;
                    if (this.spread.ActiveCell == null) {
                        this.WinMeisai.MitWinCloseFlg = true;
                        this.WinMeisai.Close();
                        this.WinMeisai = null;
                        break;
                    }
                    var newPos = this.spread.ActiveCell.Position;
                    var selectedRow = newPos.Row;
                    // 明細の場合は画面のActiveRow = ノードのActiveRow
                    // 明細画面の場合はスプレッドのアクティブ行で判定
                    VmMeisaiView okMainRowView = this.DataControl.GetMeisaiViewMainRow(selectedRow);
                    // A main row refreshes the window with MeisaiCalc and that row's MeisaiKihon.
                    if (okMainRowView != null) {
                        await this.WinMeisai.ChangeDetailData(
                                                  this.MitsumoriCalc.MeisaiCalc, okMainRowView.MeisaiKihon);
                        break;
                    }

                    // As with breakdowns, only a row with neither a main nor an upper view closes
                    // the window.
                    var okUpperView = this.DataControl.GetMeisaiViewUpperByIdx(selectedRow);
                    if (okUpperView == null) {
                        this.WinMeisai.MitWinCloseFlg = true;
                        this.WinMeisai.Close();
                        this.WinMeisai = null;
                        break;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region getMeisaiInitDataAsync
        /// <summary>
        /// 明細初期化取得API呼び出し
        /// </summary>
        /// <param name="selectBuzai"></param>
        /// <param name="selectRowCnt"></param>
        /// <param name="isInsert"></param>
        /// <returns></returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiRec>> getMeisaiInitDataAsync(
            DObjSelectBuzaiData selectBuzai,
            int selectRowCnt,
            bool isInsert = true
            ) {

            // The request is built from the chosen part data and the selected row count.
            WsMeisaiInitPrm prm = this.createWsMeisaiInitPrm(selectBuzai, selectRowCnt);

            WsMeisaiInitRet meisaiRet = await GetMeisaiInitData(prm);

            // A null response shows the fetch error box and returns null, not an empty sequence,
            // so callers must check for null before enumerating.
            if (meisaiRet == null) {
                System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011,
                                               Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }

            // Only a non-null response reaches meisaiRetToRec, which turns it into the returned
            // line records.
            return this.meisaiRetToRec(meisaiRet);
        }
        #endregion

        #endregion
    }
}
