/*
 * Ribbon handlers for the estimate input window. They turn the two KYOURYOKU_GYOUSHA columns off
 * and on in every panel's grid, switch the active panel's tree pane between docked and floating,
 * and change that pane's opacity. They also set how the cursor moves through the grid, open the
 * input settings, key guide and group list windows, and switch the parts update and parts insert
 * modes. State is shared through MitViewModel, ActivePanel and PanelList. Several handlers write
 * the same mode flags to both MitViewModel and ActivePanel, so the window-level and panel-level
 * values stay in step. The cursor buttons all go through ChangeMoveaCoursor, which uses
 * CnvMoveCursorKbn to map the requested kind to one the current screen supports.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CUtil = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using System.Windows.Input;
using BRATEFEN;
using CCst = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using K_ESCOMPASS_CLIENT_CUSTOM;
using MOVE_CURSOR_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_CURSOR_KBN;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region イベント
        /// <summary>
        /// 「共掻作業員」列非表示処理
        /// </summary>
        public void KyouryokuGyoushaOnOff()
        {
            //列変更のため、MitViewModel.spreadの変更はしない
            var tmpColInfoNo = this.ColumnInf["KYOURYOKU_GYOUSHA_NO"];
            // Saved widths from ColumnInf are used only to restore the columns; hiding sets the
            // width to 0 and keeps the columns, so the grid layout keeps the same column set.
            var tmpColInfoNm = this.ColumnInf["KYOURYOKU_GYOUSHA_NM"];

            // The method reads IsKyouryokuGyoushaDisplay but does not change it, so the flag must
            // already hold the wanted state when this is called. False hides the columns and true
            // shows them.
            if (MitViewModel.IsKyouryokuGyoushaDisplay == false)
            {
                //既に非表示の場合
                MitViewModel.BtnKyouryokuGyoushaOnOff = Display.BTN_KYOURYOKUGYOUSHA_OFF;
                // Each panel may hold a breakdown grid (UdtIOUchiwakeInf__ columns), a detail grid
                // (UdtIOMeisaiInf__ columns), or both, so each column is checked for null before
                // its width is set.
                foreach (var pel in PanelList)
                {
                    var panel = ((E010_MitsumoriPanel)pel.Panel);

                    // Width 0 hides the column without removing it, so showing it again only needs
                    // its width back.
                    if (panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NO"] != null)
                    {
                        panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NO"].Width = 0;
                    }

                    if (panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NM"] != null)
                    {
                        panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NM"].Width = 0;
                    }

                    if (panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NO"] != null)
                    {
                        panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NO"].Width = 0;
                    }

                    if (panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NM"] != null)
                    {
                        panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NM"].Width = 0;
                    }
                }
            }
            else
            {
                //既に表示の場合
                MitViewModel.BtnKyouryokuGyoushaOnOff = Display.BTN_KYOURYOKUGYOUSHA_ON;

                // Widths are restored only when both saved entries exist. If either is missing,
                // the button label changes but the column widths stay as they are.
                if (tmpColInfoNo != null && tmpColInfoNm != null)
                {
                    foreach (var pel in PanelList)
                    {
                        var panel = ((E010_MitsumoriPanel)pel.Panel);

                        if (panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NO"] != null)
                        {
                            // The NO columns in both grids take the width saved for
                            // KYOURYOKU_GYOUSHA_NO, and the NM columns take the one saved for
                            // KYOURYOKU_GYOUSHA_NM.
                            panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NO"].Width = Convert.ToDouble(tmpColInfoNo.Width);
                        }

                        if (panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NM"] != null)
                        {
                            panel.Spread.Columns["UdtIOUchiwakeInf__KYOURYOKU_GYOUSHA_NM"].Width = Convert.ToDouble(tmpColInfoNm.Width);
                        }

                        if (panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NO"] != null)
                        {
                            panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NO"].Width = Convert.ToDouble(tmpColInfoNo.Width);
                        }

                        if (panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NM"] != null)
                        {
                            panel.Spread.Columns["UdtIOMeisaiInf__KYOURYOKU_GYOUSHA_NM"].Width = Convert.ToDouble(tmpColInfoNm.Width);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 移動木枠ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeFloat_Click(object sender, RoutedEventArgs e)
        {
            // Walks the active panel's dock manager panes and acts only on the pane that is the
            // tree content.
            foreach (ContentPane pane in ActivePanel.pnlDockManager.GetPanes(PaneNavigationOrder.ActivationOrder))
            {
                if (pane.Equals(ActivePanel.treeContent))
                {
                    ContentPane treePane;
                    treePane = pane;
                    // ToggleDockedState flips the tree pane between floating and docked.
                    // pane_ExecutedCommand then records the new position in IsFloatingFlg.
                    treePane.ExecuteCommand(ContentPaneCommands.ToggleDockedState);
                    // The handler is subscribed here rather than when the pane is created, so it
                    // is attached only once this button has been used.
                    treePane.ExecutedCommand += new EventHandler<Infragistics.Windows.Controls.Events.ExecutedCommandEventArgs>(pane_ExecutedCommand);
                }
            }
        }

        /// <summary>
        /// ペインイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pane_ExecutedCommand(object sender, Infragistics.Windows.Controls.Events.ExecutedCommandEventArgs e)
        {
            // Only the dock toggle matters here; other pane commands leave IsFloatingFlg as it is.
            if (e.Command == ContentPaneCommands.ToggleDockedState)
            {
                if (((ContentPane)sender).PaneLocation == PaneLocation.Floating)
                {
                    // Floating sets the flag and docked left clears it. Any other location, such
                    // as docked right, keeps the previous value.
                    ActivePanel.IsFloatingFlg = true;
                }
                else if (((ContentPane)sender).PaneLocation == PaneLocation.DockedLeft)
                {
                    ActivePanel.IsFloatingFlg = false;
                }
            }
        }

        /// <summary>
        /// FaqのURL表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void faq_Click(object sender, RoutedEventArgs e)
        {
            // The FAQ page address is passed straight to Process.Start so the system opens it.
            Process.Start("https://www.vendor.example/fks/use/faq/index.html");
        }

        /// <summary>
        /// 透明度変更(木枠)
        /// </summary>
        public void ChangeOpacityTree()
        {
            //表示前に選択された場合は値を反映させてから表示
            E010_040_ChangeToumeido win = new E010_040_ChangeToumeido(ActivePanel.PaneToolWindow.Opacity);
            // Binds the tool window's Opacity to the dialog's NewOpacity, so moving the value in
            // the dialog shows on the pane at once, before OK is pressed.
            Binding binding = new Binding { Source = win, Path = new PropertyPath(CUtil.GetPropertyName(() => win.NewOpacity)) };
            // The binding goes on the active panel's tool window only; other panels keep their
            // opacity.
            ActivePanel.PaneToolWindow.SetBinding(ContentPane.OpacityProperty, binding);
            // With DataContext set to the dialog, the pane follows the dialog's value while it is
            // open.
            ActivePanel.PaneToolWindow.DataContext = win; //変更時に反映したい場合はDataContextを設定する
            // Owner plus CenterOwner places the modal dialog over this window.
            win.Owner = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes, and only a true result applies the value.
            // Any other result leaves the bound pane as the dialog left it.
            if (win.ShowDialog() == true)
            {
                double opacity = win.NewOpacity;
                // Assigning a plain value replaces the binding set above, so the pane keeps this
                // opacity after the dialog is gone.
                ActivePanel.PaneToolWindow.Opacity = opacity;
            }
        }

        #region 移動方向変更の処理追加分
        /// <summary>
        /// 横移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveHorizontal_Click(object sender, RoutedEventArgs e)
        {
            // Sets the cursor mode first and then moves keyboard focus from the ribbon back to the
            // grid, so the next key press moves the cursor the new way.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.HORIZONTAL);
            if (this.ActivePanel != null)
            {
                // A null ActivePanel (no panel open) skips the focus step, but the cursor mode is
                // still set.
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 縦移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveVertical_Click(object sender, RoutedEventArgs e)
        {
            // In vertical mode the name grid spreadMeisho takes focus when it is visible, so
            // vertical movement starts there. Otherwise the main grid gets focus.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.VERTICAL);
            if (this.ActivePanel != null)
            {
                if (this.ActivePanel.spreadMeisho.IsVisible)
                {
                    this.ActivePanel.spreadMeisho.Focus();
                }
                else
                {
                    this.ActivePanel.Spread.Focus();
                }
            }
        }

        /// <summary>
        /// 数量・単価移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveSuryoTanka_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as the horizontal button: set the mode, then return focus to the active
            // panel's grid.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.SURYO_TANKA);
            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 単価移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveTanka_Click(object sender, RoutedEventArgs e)
        {
            // TANKA mode is set, and focus goes back to the grid so typing continues there.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.TANKA);

            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 未入力単価移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveUninputtedTanka_Click(object sender, RoutedEventArgs e)
        {
            // NON_INPUT_TANKA mode is set before focus returns to the grid.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.NON_INPUT_TANKA);
            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 上部数量単価移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveUpperSuryoTanka_Click(object sender, RoutedEventArgs e)
        {
            // For SystemType 0 this may be changed to SURYO_TANKA by CnvMoveCursorKbn before it is
            // applied.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.UPPER_SURYO_TANKA);
            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 下部数量単価移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveUnderSuryoTanka_Click(object sender, RoutedEventArgs e)
        {
            // Like the upper button, this may become SURYO_TANKA when CnvMoveCursorKbn maps it.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.UNDER_SURYO_TANKA);
            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 上部全移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveUpperAll_Click(object sender, RoutedEventArgs e)
        {
            // For SystemType 0 this may become HORIZONTAL when CnvMoveCursorKbn maps it.
            this.ChangeMoveaCoursor(MOVE_CURSOR_KBN.UPPER_ALL);
            if (this.ActivePanel != null)
            {
                this.ActivePanel.Spread.Focus();
            }
        }

        /// <summary>
        /// 移動方向変更処理
        /// </summary>
        /// <param name="cursorKbn">移動方向区分</param>
        public void ChangeMoveaCoursor(MOVE_CURSOR_KBN cursorKbn)
        {
            MOVE_CURSOR_KBN setCursor;

            // Only SystemType 1 and 0 are handled. Any other value leaves every cursor setting
            // unchanged.
            switch (this.SystemType)
            {
                //見積書入力の場合
                case 1:
                    // For SystemType 1 the cursorKbn argument is ignored: the vertical toggle flag
                    // alone chooses between VERTICAL and HORIZONTAL. YokoIdo is always its
                    // opposite.
                    if (this.MitViewModel.IsMoveVertical == true)
                    {
                        this.MitViewModel.CursorMoveKbn = MOVE_CURSOR_KBN.VERTICAL;
                        this.MitViewModel.YokoIdo = !this.MitViewModel.IsMoveVertical;
                        this.MitViewModel.BtnMoveVerticalOnOff = Display.BTN_MOVE_VERTICAL_ON;
                    }
                    else
                    {
                        this.MitViewModel.CursorMoveKbn = MOVE_CURSOR_KBN.HORIZONTAL;
                        this.MitViewModel.YokoIdo = !this.MitViewModel.IsMoveVertical;
                        this.MitViewModel.BtnMoveVerticalOnOff = Display.BTN_MOVE_VERTICAL_OFF;
                    }
                    break;

                //標準契約単価の場合
                case 0:
                    //変数の初期化
                    setCursor = this.CnvMoveCursorKbn(cursorKbn);
                    // Every mode flag is cleared before exactly one is set below, so the ribbon
                    // shows a single active move mode. With no match, all flags stay false.
                    this.MitViewModel.CursorMoveKbn = setCursor;
                    this.MitViewModel.IsMoveVertical = false;
                    this.MitViewModel.IsMoveHorizontal = false;
                    this.MitViewModel.IsMoveSuryoTanka = false;
                    this.MitViewModel.IsMoveTanka = false;
                    this.MitViewModel.IsMoveNonInputTanka = false;
                    this.MitViewModel.IsMoveUpperSuryoTanka = false;
                    this.MitViewModel.IsMoveUnderSuryoTanka = false;
                    this.MitViewModel.IsMoveUpperAll = false;

                    //移動方向区分の設定
                    switch (setCursor)
                    {
                        //横
                        case MOVE_CURSOR_KBN.HORIZONTAL:
                            // YokoIdo is false only for VERTICAL. Every other mode in this switch
                            // counts as horizontal movement.
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveHorizontal = true;
                            break;

                        //縦
                        case MOVE_CURSOR_KBN.VERTICAL:
                            this.MitViewModel.YokoIdo = false;
                            this.MitViewModel.IsMoveVertical = true;
                            break;

                        //数量・単価
                        case MOVE_CURSOR_KBN.SURYO_TANKA:
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveSuryoTanka = true;
                            break;

                        //単価
                        case MOVE_CURSOR_KBN.TANKA:
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveTanka = true;
                            break;

                        //未入力単価
                        case MOVE_CURSOR_KBN.NON_INPUT_TANKA:
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveNonInputTanka = true;
                            break;

                        //上部数量単価
                        case MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:
                            // Example: with SystemType 0, the option not TANKA and
                            // UPPER_SURYO_TANKA requested, CnvMoveCursorKbn returns SURYO_TANKA.
                            // That case runs instead, and IsMoveUpperSuryoTanka stays false.
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveUpperSuryoTanka = true;
                            break;

                        //下部数量単価
                        case MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveUnderSuryoTanka = true;
                            break;

                        //上部全
                        case MOVE_CURSOR_KBN.UPPER_ALL:
                            this.MitViewModel.YokoIdo = true;
                            this.MitViewModel.IsMoveUpperAll = true;
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// 移動方向区分をシステム区分に応じて変換する
        /// </summary>
        /// <param name="cursorKbn"></param>
        public MOVE_CURSOR_KBN CnvMoveCursorKbn(MOVE_CURSOR_KBN cursorKbn)
        {
            //見積書入力の場合
            if (this.SystemType == 1)
            {
                // SystemType 1 keeps the requested kind unchanged. ChangeMoveaCoursor ignores it
                // for that system type anyway.
                return cursorKbn;
            }

            //単価オプションで画面種別が3または4の場合は変換しない
            if (((App)Application.Current).OptionCode == CCst.OPT_CODE.TANKA &&
                    (this.MitViewModel.ViewType == 3 ||
                    this.MitViewModel.ViewType == 4))
            {
                // With the TANKA option code and view type 3 or 4, the upper, lower and upper-all
                // modes are kept as requested.
                return cursorKbn;
            }

            switch (cursorKbn)
            {
                //上部数量単価、下部数量単価は数量・単価へ変換
                case MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:
                case MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:
                    // Otherwise the upper and lower quantity/price modes both fall back to
                    // SURYO_TANKA.
                    return MOVE_CURSOR_KBN.SURYO_TANKA;

                //上部全は横へ変換
                case MOVE_CURSOR_KBN.UPPER_ALL:
                    // UPPER_ALL falls back to HORIZONTAL. Every other kind is returned as given.
                    return MOVE_CURSOR_KBN.HORIZONTAL;
            }

            return cursorKbn;
        }

        /// <summary>
        /// 列表示パターン（全て、黒字のみ、赤字のみ）に登録処理
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void registViewColumnPattern_Click(object sender, RoutedEventArgs e)
        {
            // The settings read, save and column change run inside Task.Factory.StartNew, and the
            // handler awaits the task before it returns.
            await Task.Factory.StartNew(() =>
            {
                // 見積書用設定を取得
                var json = LocalSettings.GetMitInputSettingsJson();
                // The stored setting is read as a single key/value pair. An empty Key is treated
                // as nothing saved yet.
                var setting = JsonConvert.DeserializeObject<KeyValuePair<string, string>>(json);
                // Stays empty unless a saved setting exists, so the first registration applies an
                // empty column selection.
                var column = "";

                // 入力していない時、
                if (string.IsNullOrEmpty(setting.Key))
                {
                    // 現在の列表示パターンを登録
                    setting = new KeyValuePair<string, string>(this.MitViewModel.ColumnPattern, "");
                }
                else
                {
                    // 登録した設定の新しい値を取る
                    column = setting.Value;

                    // 現在の列表示パターンを登録
                    setting = new KeyValuePair<string, string>(this.MitViewModel.ColumnPattern, setting.Value);
                }

                // json保存
                LocalSettings.SetMitInputSettingsJson(string.Format("{{{0}:\"{1}\"}}", setting.Key, setting.Value));

                // The key is replaced by the current ColumnPattern, but the saved Value is kept.
                // Example: pattern "P1" with saved value "A,B" is written as {P1:"A,B"}, and "A,B"
                // becomes SelectedColumns.
                this.MitViewModel.SelectedColumns = column;
                // Runs the view model command that applies SelectedColumns to the column list.
                this.MitViewModel.CmdChangeColFromList.Execute(null);
            });
        }
        #endregion

        #region 入力設定

        /// <summary>
        /// 入力設定画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notInputSetting_Click(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel panel = null;
            // Every panel is checked before the dialog opens, so settings never change while any
            // panel is disabled or still loading.
            foreach (var pnl in this.PanelList)
            {
                panel = (E010_MitsumoriPanel)pnl.Panel;
                //使用不可のパネルがある場合は何もせず終了
                if (!panel.IsEnabled)
                {
                    // A disabled panel anywhere stops the handler without opening the dialog.
                    return;
                }

                //明細の非同期読込中の場合は何もせず終了
                if (panel.DataKbn == DATA_KBN.MEISAI && panel.IsAsyncReadProcessing())
                {
                    // Only detail (MEISAI) panels are checked for an async read in progress. Other
                    // panel kinds pass even while loading.
                    return;
                }
            }

            //入力設定表示
            E030_010_InputSettings win = new E030_010_InputSettings();
            // The dialog is modal and centred on this window. With an empty PanelList it opens
            // without any check.
            win.Owner = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Only an OK result (true) triggers the refresh. Each panel's grid is then redrawn so
            // the new input settings take effect.
            if (win.ShowDialog() == true)
            {
                // All panels are refreshed, not just the active one, because the input settings
                // are shared.
                foreach (var pnl in this.PanelList)
                {
                    ((E010_MitsumoriPanel)pnl.Panel).RefreshSpread();
                }
            }
        }
        #endregion

        #region キー操作方法ウィンドウ
        /// <summary>
        /// キー操作方法クリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keySosa_Click(object sender, RoutedEventArgs e)
        {
            //初回表示時又は閉じられた時は新規にウィンドウ表示
            if (this.keySosaWindow == null || !this.keySosaWindow.IsLoaded)
            {
                // One modeless key guide window is kept in keySosaWindow. IsLoaded is false once
                // it has been closed, so a new instance is created instead of reusing a closed
                // one.
                this.keySosaWindow = new E010_250_KeySosa();
                this.keySosaWindow.Owner = this; //親ウィンドウ設定
                this.keySosaWindow.Show();
            }
            else //既にウィンドウが表示されている場合は最小化されていれば元に戻す
            {
                // A second click on an open guide only brings it back from minimized. It does not
                // create a second window.
                if (this.keySosaWindow.WindowState == WindowState.Minimized)
                {
                    this.keySosaWindow.WindowState = WindowState.Normal;
                }
            }
        }
        #endregion

        #region 摘要編集モード関連
        /// <summary>
        /// 摘要編集モード（自動更新モード）のActive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void escUwagakiModeAuto_Click(object sender, RoutedEventArgs e)
        {
            var rbt = sender as RadioButtonTool;
            // The click handler runs on both check and uncheck. Acting only when IsChecked is true
            // runs the command once for the radio button being selected. A sender that is not a
            // RadioButtonTool does nothing.
            if (rbt != null && rbt.IsChecked == true)
            {
                // PrmBuzaiButtons1 is the parameter for the auto-update choice and is passed to
                // CmdBuzaiUpdateButtons.
                this.MitViewModel.CmdBuzaiUpdateButtons.Execute(this.MitViewModel.PrmBuzaiButtons1);
            }
        }

        /// <summary>
        /// 摘要編集モード（非表示モード）のActive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void escUwagakiModeHide_Click(object sender, RoutedEventArgs e)
        {
            var rbt = sender as RadioButtonTool;
            // The same checked-only guard applies here for the hide choice.
            if (rbt != null && rbt.IsChecked == true)
            {
                // PrmBuzaiButtons3 selects the hide choice through the same command.
                this.MitViewModel.CmdBuzaiUpdateButtons.Execute(this.MitViewModel.PrmBuzaiButtons3);
            }
        }
        #endregion

        #region 部材関連
        /// <summary>
        /// 部材削除処理（履歴）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiUpdate1_Click(object sender, RoutedEventArgs e)
        {
            //部材更新モード
            this.MitViewModel.IsBuzaiUpdateMode = 0;
            // IsBuzaiUpdateMode values 0 to 4 match flags IsBuzaiUpdate1 to IsBuzaiUpdate5.
            // Exactly one flag is true, so the five ribbon buttons act as a single choice.
            this.MitViewModel.IsBuzaiUpdate1 = true;
            this.MitViewModel.IsBuzaiUpdate2 = false;
            this.MitViewModel.IsBuzaiUpdate3 = false;
            this.MitViewModel.IsBuzaiUpdate4 = false;
            this.MitViewModel.IsBuzaiUpdate5 = false;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdateMode = 0;
            // The same mode is copied to the active panel so its grid uses it. Other panels keep
            // their own settings.
            this.ActivePanel.IsBuzaiUpdate1 = true;
            this.ActivePanel.IsBuzaiUpdate2 = false;
            this.ActivePanel.IsBuzaiUpdate3 = false;
            this.ActivePanel.IsBuzaiUpdate4 = false;
            this.ActivePanel.IsBuzaiUpdate5 = false;

            // The status display and No2_Click run only after both the view model and the panel
            // hold the new mode.
            SetStatusUwagaki();
            this.No2_Click(false);
        }

        /// <summary>
        /// 部材削除処理（型式）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiUpdate2_Click(object sender, RoutedEventArgs e)
        {
            //部材更新モード
            this.MitViewModel.IsBuzaiUpdateMode = 1;
            // Mode 1 goes with IsBuzaiUpdate2. The flags are written in the same pattern as the
            // other update buttons.
            this.MitViewModel.IsBuzaiUpdate1 = false;
            this.MitViewModel.IsBuzaiUpdate2 = true;
            this.MitViewModel.IsBuzaiUpdate3 = false;
            this.MitViewModel.IsBuzaiUpdate4 = false;
            this.MitViewModel.IsBuzaiUpdate5 = false;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdateMode = 1;
            // The active panel gets the same mode 1 state.
            this.ActivePanel.IsBuzaiUpdate1 = false;
            this.ActivePanel.IsBuzaiUpdate2 = true;
            this.ActivePanel.IsBuzaiUpdate3 = false;
            this.ActivePanel.IsBuzaiUpdate4 = false;
            this.ActivePanel.IsBuzaiUpdate5 = false;

            SetStatusUwagaki();
            this.No2_Click(false);
        }

        /// <summary>
        /// 部材削除処理（規格）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiUpdate3_Click(object sender, RoutedEventArgs e)
        {
            //部材更新モード
            this.MitViewModel.IsBuzaiUpdateMode = 2;
            // Mode 2 goes with IsBuzaiUpdate3.
            this.MitViewModel.IsBuzaiUpdate1 = false;
            this.MitViewModel.IsBuzaiUpdate2 = false;
            this.MitViewModel.IsBuzaiUpdate3 = true;
            this.MitViewModel.IsBuzaiUpdate4 = false;
            this.MitViewModel.IsBuzaiUpdate5 = false;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdateMode = 2;
            // The active panel mirrors mode 2.
            this.ActivePanel.IsBuzaiUpdate1 = false;
            this.ActivePanel.IsBuzaiUpdate2 = false;
            this.ActivePanel.IsBuzaiUpdate3 = true;
            this.ActivePanel.IsBuzaiUpdate4 = false;
            this.ActivePanel.IsBuzaiUpdate5 = false;

            SetStatusUwagaki();
            this.No2_Click(false);
        }

        /// <summary>
        /// 部材削除処理（品名）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiUpdate4_Click(object sender, RoutedEventArgs e)
        {
            //部材更新モード
            this.MitViewModel.IsBuzaiUpdateMode = 3;
            // Mode 3 goes with IsBuzaiUpdate4.
            this.MitViewModel.IsBuzaiUpdate1 = false;
            this.MitViewModel.IsBuzaiUpdate2 = false;
            this.MitViewModel.IsBuzaiUpdate3 = false;
            this.MitViewModel.IsBuzaiUpdate4 = true;
            this.MitViewModel.IsBuzaiUpdate5 = false;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdateMode = 3;
            // The active panel mirrors mode 3.
            this.ActivePanel.IsBuzaiUpdate1 = false;
            this.ActivePanel.IsBuzaiUpdate2 = false;
            this.ActivePanel.IsBuzaiUpdate3 = false;
            this.ActivePanel.IsBuzaiUpdate4 = true;
            this.ActivePanel.IsBuzaiUpdate5 = false;

            SetStatusUwagaki();
            this.No2_Click(false);
        }

        /// <summary>
        /// 部材削除処理（見出し名）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiUpdate5_Click(object sender, RoutedEventArgs e)
        {
            //部材更新モード
            this.MitViewModel.IsBuzaiUpdateMode = 4;
            // Mode 4 goes with IsBuzaiUpdate5.
            this.MitViewModel.IsBuzaiUpdate1 = false;
            this.MitViewModel.IsBuzaiUpdate2 = false;
            this.MitViewModel.IsBuzaiUpdate3 = false;
            this.MitViewModel.IsBuzaiUpdate4 = false;
            this.MitViewModel.IsBuzaiUpdate5 = true;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdateMode = 4;
            // The active panel mirrors mode 4.
            this.ActivePanel.IsBuzaiUpdate1 = false;
            this.ActivePanel.IsBuzaiUpdate2 = false;
            this.ActivePanel.IsBuzaiUpdate3 = false;
            this.ActivePanel.IsBuzaiUpdate4 = false;
            this.ActivePanel.IsBuzaiUpdate5 = true;

            SetStatusUwagaki();
            this.No2_Click(false);
        }

        /// <summary>
        /// 部材削除処理（廃除）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void escHaijo_Click(object sender, RoutedEventArgs e)
        {
            //摘要連動項目
            this.MitViewModel.IsBuzaiUpdate1 = false;
            // All five update flags are cleared, but IsBuzaiUpdateMode keeps its last number. This
            // handler calls neither SetStatusUwagaki nor No2_Click.
            this.MitViewModel.IsBuzaiUpdate2 = false;
            this.MitViewModel.IsBuzaiUpdate3 = false;
            this.MitViewModel.IsBuzaiUpdate4 = false;
            this.MitViewModel.IsBuzaiUpdate5 = false;

            // IsHaijo marks the exclude choice in place of the five update flags.
            this.MitViewModel.IsHaijo = true;

            //パネル選択状態に格納
            this.ActivePanel.IsBuzaiUpdate1 = false;
            // The panel receives the same cleared flags and IsHaijo, keeping it in step with the
            // view model.
            this.ActivePanel.IsBuzaiUpdate2 = false;
            this.ActivePanel.IsBuzaiUpdate3 = false;
            this.ActivePanel.IsBuzaiUpdate4 = false;
            this.ActivePanel.IsBuzaiUpdate5 = false;

            this.ActivePanel.IsHaijo = true;
        }
        #endregion

        /// <summary>
        /// エスクエア本体のマスタ登録ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiInsertOnOff_Click(object sender, RoutedEventArgs e)
        {
            // Toggles insert mode between 0 and 1. Any value other than 0 is treated as on and
            // switches back to 0.
            if (this.MitViewModel.IsBuzaiInsertMode == 0)
            {
                this.MitViewModel.IsBuzaiInsertMode = 1;
                // IsBuzaiInsertOnOff is kept as the inverse of the mode: it is false while the
                // mode is 1.
                this.MitViewModel.IsBuzaiInsertOnOff = false;
                this.MitViewModel.BtnBuzaiInsertOnOff = this.MitViewModel.BtnUpdateAuto;
                // Only the mode number goes to the active panel. The button label and the OnOff
                // flag stay on the view model.
                this.ActivePanel.IsBuzaiInsertMode = 1;
            }
            else
            {
                this.MitViewModel.IsBuzaiInsertMode = 0;
                this.MitViewModel.IsBuzaiInsertOnOff = true;
                // Switching off shows the BtnUpdateOff label, and the panel gets mode 0.
                this.MitViewModel.BtnBuzaiInsertOnOff = this.MitViewModel.BtnUpdateOff;
                this.ActivePanel.IsBuzaiInsertMode = 0;
            }
        }

        #region 集計グループの選択肢・更新
        /// <summary>
        /// 集計グループの選択肢更新
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベントオブジェクト</param>
        private void shukeiGroupRef_Click(object sender, RoutedEventArgs e)
        {
            // 現在のパネル情報取得
            var panel = this.ActivePanel;

            // 集計グループの選択肢更新画面表示中である場合、何もしない
            if (panel.ShowingGrpCd)
            {
                // ShowingGrpCd keeps a panel to one group-list window. While it is set, further
                // clicks return at once.
                return;
            }

            // 集計グループの選択肢更新画面を表示
            panel.ShowingGrpCd = true;
            // The flag is set before the window is created. This method only sets it, so it has to
            // be cleared elsewhere before this button works again.
            panel.WinShukeiGrpRef = new E010_300_ShukeiGroupRef(panel);
            panel.WinShukeiGrpRef.Owner = this;
            // Show is modeless, so the window stays open while editing continues. It is stored on
            // the panel, not on the main window.
            panel.WinShukeiGrpRef.Show();
        }
        #endregion

        #endregion
    }
}
