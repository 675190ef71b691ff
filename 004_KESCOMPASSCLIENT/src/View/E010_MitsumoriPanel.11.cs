using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using ECM = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using ERes = K_ESCOMPASS_CLIENT.Resource;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region "イベント"

        /// <summary>
        /// TreeViewの選択項目変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void uchiwakeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.TreeSelectedItemChangeCancelFlg) { return; }

            // Reselecting the same node is a no-op; a null new value still goes on, since
            // selection can be cleared.
            if (e.NewValue != null && (e.NewValue.Equals(e.OldValue))) { return; }

            // A selection change caused by undo or redo is consumed once here: the flag is cleared
            // and nothing is reloaded.
            if (this.UndoRedoFlg)
            {
                this.UndoRedoFlg = false;
                return;
            }
            else if (this.isCancelInTreeSelected && this.CurrentNode != null && this.CurrentNode.Equals(e.NewValue))
            {
                this.isCancelInTreeSelected = false;
                return;
            }
            else if (this.IsTreeChanging)
            {
                this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                return;
            }

            try
            {
                this.IsTreeChanging = true;
                // Yielding once to the dispatcher lets pending input and layout finish before
                // SelectedItem is read; IsTreeChanging is already set, so a selection change
                // raised during this yield is cancelled back to the old node.
                await this.Dispatcher.BeginInvoke(new Action(() => { }));
                this.SkipRangeSelect = false;

                VmTree<UdtReadBeshiOyaTreeRet> newNode = (VmTree<UdtReadBeshiOyaTreeRet>)uchiwakeTree.SelectedItem;

                if (newNode != null)
                {
                    this.isCancelInTreeSelected = false;

                    var isOpenWinCheckCode = true;
                    // Pending row checks must pass before leaving the node; on failure the tree
                    // selection returns to the old node and the panel stays as it was.
                    if (!this.CheckOverRowItem(isOpenWinCheckCode))
                    {
                        this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                        return;
                    }

                    //部材構成比参照画面を開いていなかったら、親単価再計算
                    if (this.bgSettingViewCTS == null)
                    {
                        this.MitsumoriCalc.RenewOyaTanka(this.OyaMeisaiNo, this.OyaKariMeisaiNo);
                    }

                    if (!this.checkBeforeSaveKetasu())
                    {
                        this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                        return;
                    }

                    // シミュレーションはペインの正規化状態を変更しないように
                    if (this.ShoriMode == ECM.SHORI_MODE.SIMULATION && this.SimulationFunc == ECM.SIMILATION_FUNC.GROUP
                       && this.SimulationControl.IsUpdate && !this.SimulationControl.CheckInput(false)) 
                    {
                        this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                        return;
                    }

                    this.topMeisaiNo = null;
                    this.topKariMeisaiNo = null;

                    //工場検索画面の呼出で右側のツリービューのfocusが代わってツリービューの選択が
                    //変更された対策で復帰前の親IDを退避する。
                    if (!this.lockOyaMeisaiNo)
                    {
                        this.oldOyaMeisaiNo = this.OyaMeisaiNo;
                        this.oldOyaKariMeisaiNo = this.OyaKariMeisaiNo;

                        this.OyaMeisaiNo = null;
                        this.OyaKariMeisaiNo = null;
                    }

                    this.ShowKaisoMenuFlg = true;

                    //ページ切り替え中は部材構成比参照画面を表示しない
                    var isSettingView = true;
                    if (this.ignoreBackgroundSettingView) { isSettingView = false; }

                    try
                    {
                        // The high-load screen state is always restored in the inner finally, even
                        // when a step returns early or throws.
                        this.Win.ChangeScreenStateOnHighLoadProc(false);

                        // In the name-only grid, edits are written out for the new CurrentNode
                        // before the grid is rebuilt.
                        if (this.spreadMeisho.Visibility == Visibility.Visible)
                        {
                            if (this.Win.WinCheckCode != null)
                            {
                                if (this.Win.WinCheckCode.IsVisible == true)
                                {
                                    this.Win.WinCheckCode.Close();
                                }
                            }

                            this.CurrentNode = (VmTree<UdtReadBeshiOyaTreeRet>)uchiwakeTree.SelectedItem;
                            await this.WriteMeisaiDataAsync();
                            await this.SetMeishoOnlySpread();

                            this.spreadMeisho.Focus();
                        }
                        else
                        {
                            // 先に部材構成比参照画面表示チェックしてから選択されているノード情報を見て ツリーの文言切り替え
                            var cusCode = ((App)App.Current).OptionCode;

                            var isSelectAreaSetting = false;

                            if (cusCode == ClientConstant.OPT_CODE.Kcm)
                            {
                                //部材構成比参照画面表示する場合（見積モードの場合）
                                if (this.ShoriMode == ECM.SHORI_MODE.MITSUMORI)
                                {
                                    isSelectAreaSetting = true;
                                }
                            }

                            // A node with a detail number is a detail node; otherwise it is a
                            // breakdown node and is handled by RenewCurrentNodeAsync.
                            if (newNode.Tree.MEISAI_NO != null || newNode.Tree.KARI_MEISAI_NO != null)
                            {
                                switch (this.ShoriMode)
                                {
                                    case ECM.SHORI_MODE.SHITA_MITSUMORI:
                                    case ECM.SHORI_MODE.SIMULATION:
                                        // Group simulation and pre-estimate modes do not open a
                                        // detail node in place; selection is redirected to the
                                        // breakdown node that owns it, except in non-group
                                        // simulation or the Kcs layout with the breakdown/part
                                        // tree setting.
                                        if (this.ShoriMode == ECM.SHORI_MODE.SIMULATION && this.SimulationFunc != ECM.SIMILATION_FUNC.GROUP)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Kcs &&
                                                Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA == true) //内訳・部位
                                            {
                                                break;
                                            }
                                        } 
                                        var vmnewNode = this.DataControl.GetBeshiOyaTreeNode(newNode.Tree.UCHIWAKE_NO);

                                        // If the owning node is the old node, selection is
                                        // restored to it.
                                        if (vmnewNode == (ITreeNode)e.OldValue)
                                        {
                                            this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                                        }

                                        if (vmnewNode != null)
                                        {
                                            // IsTreeChanging is cleared before IsSelected is set,
                                            // so the nested selection change it raises is
                                            // processed instead of being cancelled.
                                            this.IsTreeChanging = false;
                                            vmnewNode.IsSelected = true;
                                        }
                                        else
                                        {
                                            this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                                        }
                                        
                                        return;
                                }

                                UdtIOMeisaiInf inputInfo = new UdtIOMeisaiInf();
                                inputInfo.MEISAI_NO = newNode.Tree.MEISAI_NO;
                                inputInfo.KARI_MEISAI_NO = newNode.Tree.KARI_MEISAI_NO;
                                inputInfo.KARI_UCHIWAKE_NO = newNode.Tree.KARI_UCHIWAKE_NO;
                                inputInfo.UCHIWAKE_NO = newNode.Tree.UCHIWAKE_NO;
                                inputInfo.BUKEN_NO = newNode.Tree.BUKEN_NO;
                                inputInfo.OYA_MEISAI_NO = newNode.Tree.OYA_MEISAI_NO;
                                inputInfo.DISP_NO = newNode.Tree.DISP_NO;

                                //明細階層カウント
                                var tmpKaiso = this.MeisaiKaisoKbn;
                                if (newNode.Tree.OYA_MEISAI_NO == null)
                                {
                                    //親明細が無い
                                    this.MeisaiKaisoKbn = 1;
                                }
                                else
                                {
                                    // 配下に明細があるか
                                    long? tmpRet = this.treeDataList.Where(a => a.MEISAI_NO == newNode.Tree.OYA_MEISAI_NO).First().OYA_MEISAI_NO;
                                    if (tmpRet == null)
                                    {
                                        this.MeisaiKaisoKbn = 2;
                                    }
                                    else
                                    {
                                        this.MeisaiKaisoKbn = 3;
                                        var errMsg = string.Format(ERes.Message.EE010_009, Properties.Settings.Default.MAX_KAISO_MEISAI);

                                        MessageBox.Show(this.Win, errMsg, ERes.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                                        this.treeSelectedCancelWithPanelEnable((ITreeNode)e.OldValue);
                                        return;
                                    }
                                }

                                if (!await this.showMeisaiChildAsync(inputInfo, newNode))
                                {
                                    this.MeisaiKaisoKbn = tmpKaiso;
                                    this.SetContentPaneHeader();
                                }
                            }
                            else
                            {
                                // A failed breakdown load raises the panel error event and skips
                                // all the mode-specific refresh below.
                                if (!await this.RenewCurrentNodeAsync((ITreeNode)e.OldValue, isSettingView, newNode, true, isSelectAreaSetting))
                                {
                                    var error = new E010_PanelErrorEventArgs();
                                    error.MitsumoriPanel = this;
                                    OnPanelError(error);

                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        this.Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }

                    // The mode grid is rebuilt only after the inner finally has restored the
                    // screen state.
                    switch (this.ShoriMode)
                    {
                        case ECM.SHORI_MODE.SHITA_MITSUMORI:
                            // 下見積モードの場合、SpreadViewModelに書込む様子
                            this.setShitaMitsumoriSpread();
                            // The undo history is reset so undo cannot step back into the previous
                            // node's rows.
                            this.Win.ActivePanel.InitUndo();
                            break;

                        case ECM.SHORI_MODE.SIMULATION:
                            this.setSimulationSpread();
                            break;

                        case ECM.SHORI_MODE.UPDATE_TN_JIDO:
                            // 単価自動更新パレットで使用するスプレッドの表示
                            this.UpdateTankaJidoModel.SetUpdateTnJidoSpread();
                            break;
                    }

                    //ピン止め状態の場合、再度ツリーノード位置を表示
                    if (this.treeContent.IsPinned)
                    {
                        this.uchiwakeTree.TreeNodeIntoView(this.CurrentNode);
                    }

                    // Moving to another breakdown closes the component selection window unless the
                    // name grid is shown; moving to a detail closes the item/subitem window.
                    switch (this.DataKbn)
                    {
                        case ECM.DATA_KBN.UCHIWAKE:
                            //内訳変更したら非表示画面を閉じる
                            if (this.WinBuzaiSelect != null && this.spreadMeisho.IsVisible != true)
                            {
                                this.WinBuzaiSelect.Close();
                            }
                            break;

                        case ECM.DATA_KBN.MEISAI:
                            if (this.WinKamokuSaimoku != null)
                            {
                                this.WinKamokuSaimoku.Close();
                            }
                            break;
                    }

                    // A component selection window that stays open is updated with the key of the
                    // active name row, or with the item and type codes of the first parent
                    // breakdown.
                    if (this.WinBuzaiSelect != null && this.WinBuzaiSelect.IsVisible == true)
                    {
                        DObjBuzaiMeisaiKey tmpKey = new DObjBuzaiMeisaiKey();

                        if (this.spreadMeisho.IsVisible == true)
                        {
                            tmpKey = GetBuzaiMeisaiKey(this.spreadMeisho.ActiveRowIndex);
                        }
                        else if (this.MeisaiData.OyaUchiwakeList != null)
                        {
                            tmpKey.KamokuCode = this.MeisaiData.OyaUchiwakeList.FirstOrDefault().KAMOKU_CD;
                            tmpKey.ShumokuCode = this.MeisaiData.OyaUchiwakeList.FirstOrDefault().SHUMOKU_CD;
                        }

                        this.WinBuzaiSelect.MitsumoriStateChenge(tmpKey);
                    }

                    // Reference master data is loaded once per panel; each Init result left
                    // non-null prevents the window from being created again on later node changes.
                    switch (this.SystemType)
                    {
                        case (int)ECM.SYSTEM_TYPE.LIMITED_EDITION:
                            if (this.InitMstKyouryokuGyousha == null)
                            {
                                var mode = K000_BaseMasterMaintenanceKyouryokuGyousha.WindowMode.REFERENCE;
                                // 通常だと参照起動で画面を開かない
                                this.WinMstKyouryokuGyousha = new K0A0_018_KyouryokuGyoushaMasterMaintenance(mode, this.BukenInfo.BUKEN_NO, this.Win, this);
                                this.WinMstKyouryokuGyousha.Owner = this.Win;
                                this.InitMstKyouryokuGyousha = this.WinMstKyouryokuGyousha.InitMstKyouryokuGyousha();
                            }

                            if (this.InitMstZairyo == null)
                            {
                                var mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                                this.WinMstZairyo = new E045_010_ZairyoMasterMaintenance(mode, this);
                                this.WinMstZairyo.Owner = this.Win;
                                this.InitMstZairyo = this.WinMstZairyo.InitMstZairyo();
                            }

                            if (this.InitMstTekiyo == null)
                            {
                                var mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                                this.WinMstTekiyo = new E046_010_TekiyoMasterMaintenance(mode, this);
                                this.WinMstTekiyo.Owner = this.Win;
                                this.InitMstTekiyo = this.WinMstTekiyo.InitMstTekiyo();
                            }

                            if (this.InitMstTanka == null)
                            {
                                var mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                                this.WinMstTanka = new E050_010_TankaMasterMaintenance(mode, this.MstSedai.SEDAI_NO, this);
                                this.WinMstTanka.Owner = this.Win;
                                this.InitMstTanka = this.WinMstTanka.InitMstTanka();
                            }
                            break;

                        case (int)ECM.SYSTEM_TYPE.CUSTOM:
                            var cusCode = ((App)Application.Current).OptionCode;
                            if (cusCode == ClientConstant.OPT_CODE.Kbl)
                            {
                                if (this.InitMstZairyo == null)
                                {
                                    var mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                                    this.WinMstZairyo = new E045_010_ZairyoMasterMaintenance(mode, this);
                                    this.WinMstZairyo.Owner = this.Win;
                                    this.InitMstZairyo = this.WinMstZairyo.InitMstZairyo();
                                }

                                if (this.InitMstTekiyo == null)
                                {
                                    var mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
                                    this.WinMstTekiyo = new E046_010_TekiyoMasterMaintenance(mode, this);
                                    this.WinMstTekiyo.Owner = this.Win;
                                    this.InitMstTekiyo = this.WinMstTekiyo.InitMstTekiyo();
                                }
                            }
                            break;
                    }
                }
            }
            finally
            {
                // This outer finally always runs, including every early return after
                // IsTreeChanging was set, so the panel is never left locked.
                this.IsTreeChanging = false;
                normalHeader.IsEnabled = true;
                this.Win.ResetAllPanelAsyncViewAfter();
                this.lockOyaMeisaiNo = false;

                if (hyojiRetsuPanel == null)
                {
                    this.SetPatternComboBox();
                }

                //明細階層の読込中は "表示列選択"ボタン"使用不可"にする
                if (this.DataKbn == ECM.DATA_KBN.MEISAI && this.IsAsyncReadProcessing())
                {
                    this.CanChangeHyojiretsu = false;
                }
                else if (this.ViewModel.ViewType == ClientConst.TREE_VIEW_TYPE.SETTING)
                {
                    //部材構成比画面でも"使用不可"にする
                    this.CanChangeHyojiretsu = false;
                }
                else
                {
                    this.CanChangeHyojiretsu = true;
                }

                this.ShowKaisoMenuFlg = false;

                // A cancelled change only refocuses the grid; otherwise selection moves to a
                // pending target row or to the first editable cell.
                if (!this.isCancelInTreeSelected)
                {
                    if (this.isChangingNode)
                    {
                        this.moveToMeisaiNoRow(this.nextUchiwakeMeisaiNo);
                        this.isChangingNode = false;
                        this.nextUchiwakeMeisaiNo = null;
                    }
                    else if (this.spread.Rows.Count > 0)
                    {
                        int activeRowIndex;

                        // ハイサイド対応
                        // アクティブセルのある行を選択すると、まずテキスト列に移動する処理が走るため、テキスト列のアクティブセルになる。
                        // 1行下に移動させないと部材番号以後のセルが選択されないので下へ移動させる。
                        {
                            // In setting and detail views the start row is one lower, because
                            // selecting a row with an active cell first moves to the text column,
                            // and cells after the component number would not be selected
                            // otherwise.
                            var moveDown = 0;

                            if (this.ViewModel.ViewType == ClientConst.TREE_VIEW_TYPE.SETTING ||
                                this.ViewModel.ViewType == ClientConst.TREE_VIEW_TYPE.MEISAI)
                            {
                                moveDown = 1;
                            }

                            activeRowIndex = moveDown;

                            if (this.isAnotherFactor)
                            {
                                activeRowIndex = this.spread.ActiveRowIndex;
                                if (this.ViewModel.ViewType == ClientConst.TREE_VIEW_TYPE.SETTING ||
                                    this.ViewModel.ViewType == ClientConst.TREE_VIEW_TYPE.MEISAI)
                                {
                                    if (this.spread.ActiveRow != null)
                                    {
                                        // ハイサイド対応 親明細行 ではない場合、下へ移動させる
                                        VmSpreadViewBase spreadRow = this.spread.ActiveRow.Tag as VmSpreadViewBase;
                                        if (spreadRow != null)
                                        {
                                            // A row with branch number 0 is a parent detail row,
                                            // so the selection moves one row further down.
                                            if (spreadRow.KanriRowEdaban == 0)
                                            {
                                                activeRowIndex++;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        var columnIndex = 0;

                        if (this.ViewModel.ViewType != ClientConst.TREE_VIEW_TYPE.SETTING)
                        {
                            // Tab移動できる列の中で先頭の列を取得
                            Column tarColumn = this.spread.Columns.Where(a => a.TabIndex > 0).OrderBy(a => a.TabIndex).FirstOrDefault();
                            if (tarColumn != null)
                            {
                                columnIndex = tarColumn.Index;
                            }
                        }

                        // SkipRangeSelect keeps a selection that was already set; it is cleared
                        // here so it applies to one change only.
                        if ( !this.SkipRangeSelect )
                        {
                            var range = new CellRange(activeRowIndex, columnIndex, 1, 1);
                            this.spread.Select(range, SelectionType.New);
                            this.spread.ShowCell(activeRowIndex, columnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        }

                        this.SkipRangeSelect = false;
                        this.isAnotherFactor = false;
                    }

                    //工種ツリーの選択で明細行にフォーカスした再にフォーカスフレームが表示されない問題対応
                    var cusCode = ((App)Application.Current).OptionCode;
                    // Starting an edit makes the focus frame appear on the detail row after a tree
                    // selection.
                    if (cusCode == ClientConstant.OPT_CODE.Kbs)
                    {
                        this.executeBeginEdit();
                    }
                }
                else
                {
                    this.spread.Focus();
                }

                // 編集モードの独自表示が残っている場合は再表示する
                if (this.ShoriMode == ECM.SHORI_MODE.GYOUSHABETSU)
                {
                    this.resetNewRow(false);
                }
            }
        }

        #endregion "イベント"
    }
}
