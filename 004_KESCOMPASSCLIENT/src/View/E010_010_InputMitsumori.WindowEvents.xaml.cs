/*
 * Routes window, view-model and panel events of the estimate input window to status-bar text,
 * ribbon captions, dialogs and the active panel. Tree selection changes and ResetStatusPath both
 * end in SetStatusPath, which writes the node's UCHIWAKE_NM_PATH or an empty string into
 * statusPath. Property notifications from MitViewModel refresh the view-type and auto-calc
 * captions, while notifications from each E010_MitsumoriPanel can open the Z010_010_HaitaInfo
 * dialog, rebuild the quick access toolbar, switch ribbon visibility or recompute
 * ActivePanelCanEdit. Key and activation handlers act on ActivePanel and its HasuWindow windows,
 * and RefreshRow holds isSpredSelectionChanging around a row refresh.
 */
using System;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    #region using 宣言

    using Infragistics.Windows.DockManager;
    using Infragistics.Windows.DockManager.Events;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using System.Windows.Threading;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using System.Windows.Input;
    using System.Windows;
    using System.ComponentModel;
    using Infragistics.Windows.Ribbon;
    #endregion using 宣言

   public partial class E010_010_InputMitsumori
    {
        #region code meitsumori etc
        /// <summary>
        /// パネルのツリー
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントアルゲ</param>
        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.ActivePanel != null && this.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                // 科目別の場合は別途枝番情報表示処理をする為、ここで抜ける
                return;
            }

            // A cleared selection blanks the path, so the previous node's path does not stay on
            // the status bar.
            if (e.NewValue == null)
            {
                this.SetStatusPath(string.Empty);
                return;
            }

            // The cast assumes every tree item is a VmTree<UdtReadBeshiOyaTreeRet>; any other item
            // type throws InvalidCastException here.
            var node = (SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet>)e.NewValue;
            this.SetStatusPath(node.Tree.UCHIWAKE_NM_PATH);
        }

        /// <summary>
        /// ステータスバーのパス情報を初期化
        /// </summary>
        public void ResetStatusPath()
        {
            // Expects ActivePanel to be set; only its current node is checked, and a null node
            // clears the path just as a cleared tree selection does.
            if (this.ActivePanel.CurrentNode == null)
            {
                this.SetStatusPath(string.Empty);
                return;
            }

            this.SetStatusPath(this.ActivePanel.CurrentNode.Tree.UCHIWAKE_NM_PATH);
        }

        /// <summary>
        /// ステータスバーのパス情報を更新
        /// </summary>
        /// <param name="val">更新値</param>
        public void SetStatusPath(string val)
        {
            this.statusPath.Content = val;
        }

        /// <summary>
        /// ビュアー切り替えに伴い配置情報表示を変更する
        /// </summary>
        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // マルチビューの切り替え
            if (e.PropertyName == CommonUtility.GetPropertyName(() => MitViewModel.ViewType))
            {
                this.setHaitaViewType();
                return;
            }

            // 自動計算が切り替わったとき
            if (e.PropertyName == CommonUtility.GetPropertyName(() => MitViewModel.IsAutoCalc))
            {
                // Maps the flag to a caption: false gives BTN_AUTO_CALC_OFF, true gives
                // BTN_AUTO_CALC_ON.
                if (MitViewModel.IsAutoCalc == false)
                {
                    MitViewModel.BtnAutoCalcOnOff = K_ESCOMPASS_CLIENT.Resource.Display.BTN_AUTO_CALC_OFF;
                }
                else
                {
                    MitViewModel.BtnAutoCalcOnOff = K_ESCOMPASS_CLIENT.Resource.Display.BTN_AUTO_CALC_ON;
                }
            }
        }

        /// <summary>
        /// E010_MitsumoriPanelからの通知を受け取る。
        /// イベントはパネル個別の内容のみ
        /// IsTreeChanging, CanEdit
        /// </summary>
        private void E010_MitsumoriPanel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var panel = (E010_MitsumoriPanel)sender;
            if (e.PropertyName == CommonUtility.GetPropertyName(() => panel.UsingList))
            {
                // The dialog listing UsingList opens only when the panel has IsHaitaOn false and
                // is not read-only; ShowDialog is modal, centred on this window, and blocks this
                // handler until it closes.
                if (panel.IsHaitaOn == false && panel.IsReadOnly == false)
                {
                    var f = new Z010_010_HaitaInfo(panel.UsingList);
                    f.Owner = this;
                    f.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    f.ShowDialog();
                }
            }
            else if(e.PropertyName == CommonUtility.GetPropertyName(() => panel.DataKbn))
            {
                this.initQuickAccessToolbar(panel.DataKbn);
            }
            else if(e.PropertyName == CommonUtility.GetPropertyName(() => panel.ShoriMode))
            {
                this.ChangeRibbonVisible(panel);
            }
            else if(e.PropertyName == CommonUtility.GetPropertyName(() => panel.CanEdit)
                || e.PropertyName == CommonUtility.GetPropertyName(() => panel.IsTreeChanging))
            {
                // Both notifications recompute from both flags, so arrival order does not matter;
                // for example, CanEdit true with IsTreeChanging true gives false, and editing is
                // allowed again only once IsTreeChanging returns to false.
                this.MitViewModel.ActivePanelCanEdit = panel.CanEdit && panel.IsTreeChanging == false;
            }
        }

        /// <summary>
        /// ホットキーの処理
        /// ■画面表示時ではない為、キーマネージャのショートカットでは動作しない→その為仕方なくPreviewで実装
        /// </summary>
        private void E010_010_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports F10 as Key.System and puts the real key in SystemKey, so the check has
            // to look at SystemKey rather than Key.
            if (e.Key == Key.System)
            {
                if (e.SystemKey == Key.F10 && this.SystemType == 0)
                {
                    if (MitViewModel.CmdMoveTree.CanExecute(E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE))
                    {
                        // Runs only when SystemType is 0 and the command accepts UNDER_NODE;
                        // otherwise the key is left unhandled and passes on.
                        this.MitViewModel.CmdMoveTree.Execute(E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE);
                        e.Handled = true;
                        // Handled stops further routing of the key, and focus goes back to the
                        // active panel's Spread.
                        this.ActivePanel.Spread.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// ウインドウショートカットキー等の処理
        /// </summary>
        private void E010_010_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    if (this.ActivePanel == null)
                    {
                        return;
                    }
                    // Close is called only on a window that is still loaded; any key other than
                    // Escape is ignored.
                    if (this.ActivePanel.HasuWindow_Cell != null && this.ActivePanel.HasuWindow_Cell.IsLoaded)
                    {
                        this.ActivePanel.HasuWindow_Cell.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Activeイベント
        /// ロックオンの場合端数ウインドウを閉じる
        /// </summary>
        private void KXamRibbonWindow_Activated(object sender, EventArgs e)
        {
            // Does nothing unless the client option code is OPTION_LOCK_ON.
            if (App.Current.OptionCode != ClientConstant.OPT_CODE.OPTION_LOCK_ON)
            {
                return;
            }

            if (this.ActivePanel == null)
            {
                return;
            }

            foreach (var p in this.PanelList)
            {
                var panel = p.Panel as E010_MitsumoriPanel;
                if (panel != null)
                {
                    // The as cast skips entries whose Panel is not an E010_MitsumoriPanel; each
                    // matching panel, including the active one, receives the active panel's
                    // HasuWindow_Context.
                    panel.CloseHasuWindow(this.ActivePanel.HasuWindow_Context);
                }
            }
        }
        /// <summary>
        /// 指定された番号の行を更新する
        /// </summary>
        /// <param name="no">番号</param>
        public void RefreshRow(long? no)
        {
            //行移動時の動作とバッティングして不整合をおこさないようにする
            try
            {
                // The flag stays true for the whole RefreshViewData call and is cleared in finally
                // even if that call throws.
                this.isSpredSelectionChanging = true;
                this.ActivePanel.RefreshViewData(no);
            }
            finally
            {
                this.isSpredSelectionChanging = false;
                // With the flag cleared, spreadSelChange runs once on the active Spread, so
                // selection handling sees the refreshed row.
                this.spreadSelChange(this.ActivePanel.Spread);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 配置情報の表示状態を切り替える
        /// </summary>
        private void setHaitaViewType()
        {
            // All four view options are re-enabled on every call, before the caption for the
            // current view type is chosen.
            this.MitViewModel.CanViewBySingle = true;
            this.MitViewModel.CanViewByTekiyo = true;
            this.MitViewModel.CanViewByMulti = true;
            this.MitViewModel.CanViewByTwoRecord = true;
            switch (MitViewModel.ViewType)
            {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE:
                    MitViewModel.BtnViewType = K_ESCOMPASS_CLIENT.Resource.Display.BTN_VIEW_TYPE_SINGLE;
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                    MitViewModel.BtnViewType = K_ESCOMPASS_CLIENT.Resource.Display.BTN_VIEW_TYPE_TEKIYO;
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                    MitViewModel.BtnViewType = K_ESCOMPASS_CLIENT.Resource.Display.BTN_VIEW_TYPE_MULTI;
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD:
                    // TWO_RECORD uses the unsuffixed BTN_VIEW_TYPE caption.
                    MitViewModel.BtnViewType = K_ESCOMPASS_CLIENT.Resource.Display.BTN_VIEW_TYPE;
                    break;
                // An unknown ViewType leaves BtnViewType unchanged, but the four options above are
                // still re-enabled.
                default:
                    break;
            }
        }
        #endregion Method
    }
}
