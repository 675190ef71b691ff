/*
 * Handles the estimate window's ribbon actions and the events of its floating pane windows. The
 * property comparison runs two modal dialogs in turn, one for the target property and one for the
 * kinds to compare. Both fill the shared bukenHikaku object, and then a modeless comparison window
 * opens for ActivePanel. Floating windows registered in docManager_ToolWindowLoaded are tracked in
 * pToolWinList. On Closing, grid edits are committed and the user is asked about saving changed
 * panels; on Closed, finished panels are pruned from PanelList, handlers are unhooked, readiness
 * is rechecked and another panel is activated. The alignment methods move content panes out of
 * shared tab groups and out of docManager into new tab groups on splitPane.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region Bukken compare
        /// <summary>
        /// 「物件比較」リボンボタンのクリックイベント
        /// </summary>
        private void CallBukenHikakuDataBtnClick(object sender, RoutedEventArgs e)
        {
            // bukenSet_openClick reads ActivePanel.BukenInfo with no null check, so this button
            // needs a panel to be active.
            bukenSet_openClick();
        }

        /// <summary>
        /// 「乖離強調表示」リボンボタンのクリックイベント
        /// </summary>
        private void escKyochoEdit_Click(object sender, RoutedEventArgs e)
        {
            // After the flag flips, the caption names the opposite action: with highlighting now
            // on, the button offers to turn it off, and the reverse.
            this.MitViewModel.IsKyochoEdit = !this.MitViewModel.IsKyochoEdit;
            this.MitViewModel.BtnKyocho = this.MitViewModel.IsKyochoEdit ? "乖離強調表示OFF" : "乖離強調表示ON";
            // Only the active panel is restyled at once; with no active panel, only the flag and
            // the caption change.
            if (this.ActivePanel != null)
            {
                this.ActivePanel.setKyochostyle();
            }
        }

        /// <summary>
        /// パネルのタブ切り替え時、選択したタブのパネルをアクティブにする(パネル内のコンボ等から上がってきた選択変更は除く)
        /// </summary>
        private void tabPane_selectchange(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from combos and lists inside the panels, so any event
            // not raised by tabPane itself is ignored and does not activate a pane.
            if (e.OriginalSource != this.tabPane) { return; }
            // Items that are not ContentPane instances give null and are skipped.
            var pane = this.tabPane.SelectedItem as Infragistics.Windows.DockManager.ContentPane;
            if (pane != null)
            {
                pane.Activate();
            }
        }

        /// <summary>
        /// 見積物件比較画面を表示
        /// </summary>
        public void bukenSet_openClick()
        {
            // bukenHikaku is a field that is reused on every comparison; it is created once and
            // its fields are overwritten, so values from an earlier run stay until they are
            // replaced.
            if (bukenHikaku == null)
            {
                bukenHikaku = new UdtBukenHikakuList();
            }
            // The compare source always comes from the active panel; its name joins the two name
            // parts, so "A" and "B" give "AB".
            bukenHikaku.HIKAKUMOTO_BUKEN_NO = ActivePanel.BukenInfo.BUKEN_NO;
            bukenHikaku.HIKAKUMOTO_BUKEN_NM = ActivePanel.BukenInfo.BUKEN_NM_1 + ActivePanel.BukenInfo.BUKEN_NM_2;
             // 物件選択画面
             var selectBukken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false, true, false, true);
            // Owner together with CenterOwner centers the selection dialog over this window and
            // ties it to this window.
            selectBukken.Owner = this;
            selectBukken.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? dialogResult = selectBukken.ShowDialog();
            // Only an explicit false stops the flow; otherwise SelectBuken is read from the dialog
            // object after ShowDialog has returned.
            if (dialogResult == false)
            {
                return;
            }
            //物件情報取得
            bukenHikaku.HIKAKUSAKI_BUKEN_NO = selectBukken.SelectBuken.BUKEN_NO;
            bukenHikaku.HIKAKUSAKI_BUKEN_NM = selectBukken.SelectBuken.BUKEN_NM_1 + selectBukken.SelectBuken.BUKEN_NM_2;
            // The dialog is closed only after its selected property has been copied into
            // bukenHikaku.
            selectBukken.Close();


            //確定区分設定
            //↑は物件一覧で選択した物件のもの
            //↓は比較画面にて選択したもの

            var teiSetriKbn = new C180_001_BukenHikakuKbnSentak();
            teiSetriKbn.Owner = this;
            teiSetriKbn.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Cancelling this second dialog returns without a comparison, but bukenHikaku already
            // holds the newly chosen target, next to the kinds from the previous run.
            bool? dialogResult2 = teiSetriKbn.ShowDialog();
            if (dialogResult2 == false)
            {
                return;
            }
            // The source and target kinds come from the second dialog's fields, not from the
            // property picked in the first dialog.
            bukenHikaku.HIKAKUMOTO_MOTO_TEIKBN = teiSetriKbn.hikakuMoto_MOTO_TEI_KBN;
            bukenHikaku.HIKAKUSAKI_MOTO_TEIKBN = teiSetriKbn.hikakuSaki_MOTO_TEI_KBN;
            teiSetriKbn.Close();

            // The comparison window opens only after both dialogs have succeeded and every
            // bukenHikaku field used by the constructor is set.
            comparePanel_openClick();
        }


        /// <summary>
        /// 物件比較
        /// </summary>
        private void comparePanel_openClick()
        {
            // Arguments go in the order source number, target number, source name, target name,
            // source kind, target kind, all read from bukenHikaku.
            E017_010_BukenSabunHikaku compareView = new E017_010_BukenSabunHikaku(
                bukenHikaku.HIKAKUMOTO_BUKEN_NO, bukenHikaku.HIKAKUSAKI_BUKEN_NO, bukenHikaku.HIKAKUMOTO_BUKEN_NM, bukenHikaku.HIKAKUSAKI_BUKEN_NM
                , bukenHikaku.HIKAKUMOTO_MOTO_TEIKBN, bukenHikaku.HIKAKUSAKI_MOTO_TEIKBN);
            compareView.Owner = this;
            compareView.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Gives the comparison window a reference to the panel that was active when it opened.
            compareView.mitPanel = this.ActivePanel;

            // Show instead of ShowDialog makes the window modeless, so this method returns at once
            // and the estimate window stays usable.
            compareView.Show();
        }

        #endregion


        #region 表示列情報取得

        #endregion

        #region アクティブパネル切り替え

        #endregion

        #region サブルーチン

        #region 見積パネル全再描画

        /// <summary>
        /// 見積パネル再描画チェック
        /// </summary>
        /// <returns>全パネル非同期表示後処理実行済みフラグ</returns>
        public bool ResetAllPanelAsyncViewAfter()
        {
            // Scans PanelList in order and stops at the first panel that is disabled, or that is a
            // detail panel still running its asynchronous read. The result is stored in
            // IsAllPanelAsyncViewAfter and then read back, so the caller and anything bound to the
            // property see the same value. With an empty PanelList the result is true.
            E010_MitsumoriPanel panel = null;
            // 見積パネルリストの分ループ
            foreach (var obj in PanelList)
            {
                // 見積パネルを取得
                panel = (E010_MitsumoriPanel)obj.Panel;

                // A disabled panel of any data kind counts as not ready, before its kind is
                // checked.
                if (panel.IsEnabled == false)
                {
                    // パネルが処理を受付していない場合
                    this.MitViewModel.IsAllPanelAsyncViewAfter = false;
                    return (bool)MitViewModel.IsAllPanelAsyncViewAfter;
                }
                // Only detail panels are asked about an asynchronous read; other kinds pass once
                // they are enabled.
                if (panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    if (panel.IsAsyncReadProcessing())
                    {
                        // 非同期表示後処理実行中の明細パネルが存在する場合
                        this.MitViewModel.IsAllPanelAsyncViewAfter = false;
                        return (bool)MitViewModel.IsAllPanelAsyncViewAfter;
                    }
                }
            }
            this.MitViewModel.IsAllPanelAsyncViewAfter = true;
            return (bool)MitViewModel.IsAllPanelAsyncViewAfter;
        }
        #endregion

        #region ドッキングウィンドウ開いた時処理
        /// <summary>
        /// ドッキングウィンドウ開いた時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void docManager_ToolWindowLoaded(object sender, PaneToolWindowEventArgs e)
        {
            // Maximize and minimize are enabled on every tool window raised here, even one that is
            // filtered out by the source check below.
            e.Window.AllowMaximize = true;
            e.Window.AllowMinimize = true;
            // Only windows whose event originates at docManager itself get handlers and an entry
            // in pToolWinList.
            if (e.OriginalSource != docManager)
                return;
            // These four subscriptions are removed again in PaneToolWindow_Closed.
            e.Window.Activated += PaneToolWindow_Activated;
            e.Window.IsVisibleChanged += PaneToolWindow_IsVisibleChanged;
            e.Window.Closing += PaneToolWindow_Closing;
            e.Window.Closed += PaneToolWindow_Closed;
            // Each window starts as false, meaning the save check on close has not run yet;
            // PaneToolWindow_Closing sets it to true.
            pToolWinList.Add(e.Window, false);
        }
        #endregion

        #region パネルのドラッグ開始・終了処理
        private void docManager_PaneDragOver(object sender, PaneDragOverEventArgs e)
        {
            // Set while a pane is dragged; PaneToolWindow_Closing skips the save prompt while this
            // is true, because docking a floating pane during a drag can close its window.
            isPaneDraging = true;
        }
        private void docManager_PaneDragEnded(object sender, PaneDragEndedEventArgs e)
        {
            // Cleared when the drag ends, so later closes prompt again.
            isPaneDraging = false;
        }
        #endregion

        #region ドッキングウィンドウ閉じる前の処理
        /// <summary>
        /// ドッキングウィンドウ閉じる前の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ペインウィンドウ
            var pWin = (Infragistics.Windows.DockManager.PaneToolWindow)sender;

            // The save check runs only when the main window is not closing and no drag is in
            // progress; otherwise the window closes with no prompt and its pToolWinList entry
            // stays false.
            if (!this.IsClosing && !isPaneDraging)
            {
                // 見積パネルリスト
                var plist = getMitsumoriPanelInPaneToolWindow(pWin);
                // 更新対象見積パネル
                List<E010_MitsumoriPanel> pl = new List<E010_MitsumoriPanel>();
                // グリッドの編集を確定し、更新有無を検知できるようにする。
                foreach (var panel in plist)
                {
                    #region グリッドの編集確定
                    // 参照モードでない時
                    if (panel.IsReadOnly == false)
                    {
                        ((GcSpreadGrid)panel.Spread).CommitCellEdit(true);
                        ((GcSpreadGrid)panel.Spread).CommitRowEdit(true);
                        // Header controls are fixed after the main grid commits and before the
                        // lower and per-category grids commit; read-only panels skip all of this
                        // and never prompt.
                        panel.FixHeaderControl();
                        ((GcSpreadGrid)panel.ShitaSpread).CommitCellEdit(true);
                        ((GcSpreadGrid)panel.ShitaSpread).CommitRowEdit(true);
                        ((GcSpreadGrid)panel.KamokubetsuSpread).CommitCellEdit(true);
                        ((GcSpreadGrid)panel.KamokubetsuSpread).CommitRowEdit(true);
                        // 更新有無チェック
                        if (panel.IsUpdateData())
                        {
                            // pl holds only editable panels with pending updates, in the order
                            // they were found in the window.
                            pl.Add(panel);
                        }
                    }
                    #endregion
                }

                if (pl.Count > 0)
                {
                    // 更新対象見積パネル有の場合
                    try
                    {
                        // Disabling the window and blocking close while the message box is open
                        // stops a second close request; the finally block restores both on every
                        // path, including the early returns.
                        pWin.IsEnabled = false;
                        pWin.AllowClose = false;
                        // 保存確認メッセージ出力
                        MessageBoxResult dr = MessageBox.Show(this, Message.QE010_002, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.OK);
                        // Cancel keeps the window open; No lets it close without running the
                        // update checks and without setting IsUpdateByClose.
                        if (dr == MessageBoxResult.Cancel)
                        {
                            // ｷｬﾝｾﾙが押されたら処理しない。
                            e.Cancel = true;
                            // Returning here skips marking pToolWinList and skips the
                            // rounding-window cleanup below; finally still re-enables the window.
                            return;
                        }
                        else if (dr == MessageBoxResult.Yes)
                        {
                            // 更新対象見積パネル分ループ
                            foreach (var updPanel in pl)
                            {
                                // パネルクローズ時更新チェック呼出
                                if (!updPanel.UpdateCheckByPanelClose(true))
                                {
                                    // The failing panel's ContentPane is activated so the user
                                    // sees the panel whose check refused the close.
                                    var containerPage = updPanel.Parent as Infragistics.Windows.DockManager.ContentPane;
                                    // 対象パネルをアクティブにする
                                    containerPage.Activate();
                                    // The first panel whose check returns false cancels the whole
                                    // close, and panels after it in pl are not checked.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            // IsUpdateByClose is set only after every panel in pl has passed its
                            // check.
                            foreach (var updPanel in pl)
                            {
                                // 対象見積パネル切出
                                var pnl = PanelList.Where(A => A.Panel.Equals(updPanel)).First();
                                // クローズ時更新ﾌﾗｸﾞも更新
                                pnl.IsUpdateByClose = true;
                            }
                        }
                    }
                    finally
                    {
                        pWin.AllowClose = true;
                        pWin.IsEnabled = true;
                    }
                }
                // クローズ処理済みを保持
                pToolWinList[pWin] = true;
            }
            // Runs after the save branch, or when it was skipped, but not after a cancelled close;
            // it force-closes any HasuWindow_Cell opened from panels in this window.
            if(pWin.Pane != null)
            {
                foreach(var ele in pWin.Pane.Panes)
                {
                    // Only ContentPanePlaceholder entries are looked at here, while
                    // getMitsumoriPanelInPaneToolWindow reads tab groups and content panes.
                    Infragistics.Windows.DockManager.ContentPanePlaceholder placeholder = ele as Infragistics.Windows.DockManager.ContentPanePlaceholder;
                    if (placeholder != null) 
                    {
                        var panel = placeholder.Pane.Content as E010_MitsumoriPanel;
                        if(panel != null && panel.HasuWindow_Cell != null) 
                        {
                            panel.HasuWindow_Cell.DoEnforceClose = true;//ダイアログを出さずに閉じれるようにする
                            panel.HasuWindow_Cell.Close();
                            // Cleared so the panel stops referring to the window that was just
                            // closed.
                            panel.HasuWindow_Cell = null;
                        
                        }
                    }
                }
            }
           
        }
        #endregion

        #region ペインウィンドウからパネルリストを取得
        /// <summary>
        /// ペインウィンドウからパネルリスト取得
        /// </summary>
        /// <param name="pWin">ペインウィンドウ情報</param>
        /// <returns>パネルリスト</returns>
        private IList<E010_MitsumoriPanel> getMitsumoriPanelInPaneToolWindow(
             Infragistics.Windows.DockManager.PaneToolWindow pWin)
        {
            // Walks the window's top-level panes one level deep: items of tab groups and direct
            // content panes whose Content is an estimate panel are collected in pane order, and
            // any other element is ignored.
            var list = new List<E010_MitsumoriPanel>();
            E010_MitsumoriPanel ret = null;
            Infragistics.Windows.DockManager.ContentPane cpane = null;

            // ペインウィンドウ情報からペイン情報を取得
            foreach (FrameworkElement fe in pWin.Pane.Panes)
            {
                if (fe is Infragistics.Windows.DockManager.TabGroupPane)
                {
                    // タブグループの場合
                    var tabpane = fe as Infragistics.Windows.DockManager.TabGroupPane;
                    foreach (var citem in tabpane.Items)
                    {
                        // コンテンツペインにキャスト
                        cpane = citem as Infragistics.Windows.DockManager.ContentPane;
                        if (cpane != null)
                        {
                            // コンテンツペインからパネルを取得しリストに追加
                            ret = cpane.Content as E010_MitsumoriPanel;
                            if (ret != null)
                                list.Add(ret);
                            ret = null;
                        }
                    }
                }
                else if (fe is Infragistics.Windows.DockManager.ContentPane)
                {
                    // タブグループ以外
                    cpane = fe as Infragistics.Windows.DockManager.ContentPane;
                    // コンテンツペインからパネルを取得しリストに追加
                    ret = cpane.Content as E010_MitsumoriPanel;
                    if (ret != null)
                        list.Add(ret);
                }
            }
            return list;
        }
        #endregion

        #region ペインウィンドウ閉じたときの処理
        /// <summary>
        /// ペインウィンドウ閉じたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Closed(object sender, EventArgs e)
        {
            var pwnd = sender as Infragistics.Windows.DockManager.PaneToolWindow;
            // 見積りパネルリストから閉じているパネルを削除(正しくﾃﾞﾀｸﾘｱされないため)
            var cls_items = PanelList.Where(A => A.IsClosed == true).ToArray();
            foreach (var item in cls_items)
            {
                PanelList.Remove(item);

                // True only for the item whose removal empties the list, so the saved time comes
                // from the last panel to close.
                if (PanelList.Count == 0)
                {
                    // 作業中明細取得日時を保持する
                    saveCurrentTimeInf((E010_MitsumoriPanel)item.Panel);
                }

                // The panel reference is cleared only after saveCurrentTimeInf has used it.
                item.Panel = null;
            }

            // ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ削除
            pwnd.Activated -= PaneToolWindow_Activated;
            // These lines undo the four subscriptions made in docManager_ToolWindowLoaded.
            pwnd.IsVisibleChanged -= PaneToolWindow_IsVisibleChanged;
            pwnd.Closing -= PaneToolWindow_Closing;
            pwnd.Closed -= PaneToolWindow_Closed;
            // True only when Closing ran the save check for this window; only then is panel
            // readiness worked out again.
            if (pToolWinList[pwnd])
            {
                //見積パネル再描画チェック
                this.ResetAllPanelAsyncViewAfter();
            }
            // The entry is dropped so the dictionary holds only open tool windows.
            pToolWinList.Remove(pwnd);

            // Runs last, after PanelList no longer holds the closed panels, so none of them can be
            // picked.
            nextActivePanelSetting();
        }
        #endregion

        #region ペインウィンドウ閉じた時
        #endregion

        #region ペインウィンドウでアクティブになったとき
        /// <summary>
        /// ドッキングペインウィンドウでアクティブになったとき、
        /// ウィンドウのフォーカスがRibbonメニューに移らないため、強制的に移動させる。
        /// これにより、ショートカットキーが使用可能となる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Activated(object sender, EventArgs e)
        {
            var ptwnd = sender as Infragistics.Windows.DockManager.PaneToolWindow;
            // Acts only when focus in this window's scope sits on docManager itself; focus on a
            // control inside a panel is left alone. docManager's own focus scope is cleared first,
            // then ribbonHost gets focus.
            if (ptwnd != null && System.Windows.Input.FocusManager.GetFocusedElement(this) == docManager)
            {
                System.Windows.Input.FocusManager.SetFocusedElement(docManager, null);
                System.Windows.Input.FocusManager.SetFocusedElement(this, ribbonHost);
            }
        }
        #endregion

        #region ドッキングウィンドウ入力フォーカス
        /// <summary>
        /// ドッキングウィンドウ表示時、入力フォーカスをRibbonウィンドウへ移す
        /// これによりショートカットキーが使えるようになる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var w = sender as Infragistics.Windows.DockManager.PaneToolWindow;
            
            // Keyboard focus moves to ribbonHost every time a tool window becomes visible; hiding
            // one does nothing.
            if (w != null && w.IsVisible)
                System.Windows.Input.Keyboard.Focus(ribbonHost);
        }
        #endregion

        #region 閉じ終わった時
        /// <summary>
        /// 次にアクティブにするパネルを設定
        /// </summary>
        private void nextActivePanelSetting()
        {
            // ウインドウが閉じる時は何もしない
            if (this.IsClosing)
            {
                // While the main window closes, neither the ribbon state nor the active panel is
                // touched.
                return;
            }

            // クローズ中以外のパネルを取得
            var plist = PanelList.Where(A1 => (A1.IsClosed == null || A1.IsClosed == false)).ToArray();

            // クローズ中以外のパネルが存在しない場合は以下の処理を行う
            if (plist.Count() == 0)
            {
                // IsClosed is nullable, and null counts as open. With no open panel left, ribbon
                // state goes back to its no-panel defaults: most flags turn false, but partner
                // display turns on, insert mode is restored from saved Settings, and the summary
                // frame mode becomes 3.
                ActivePanel = null;
                // 明細パネルオンオフフラグをクリア
                this.MitViewModel.IsAllPanelAsyncViewAfter = false;
                // ボタン固定オンオフフラグ
                this.MitViewModel.IsFixedBorder = false;
                // 協力業者表示・非表示
                this.MitViewModel.IsKyouryokuGyoushaDisplay = true;
                // 対比差表示する・しない
                this.MitViewModel.IsTaihiScroll = false;
                // 明細一覧表示モード
                this.MitViewModel.IsMeisaiIchiran = false;
                // 行並び替え
                this.MitViewModel.IsNarabeKae = false;

                // 部材単価修正フラグ
                this.MitViewModel.IsBuzaiUpdate1 = false;
                // All five material price-edit flags are cleared together.
                this.MitViewModel.IsBuzaiUpdate2 = false;
                this.MitViewModel.IsBuzaiUpdate3 = false;
                this.MitViewModel.IsBuzaiUpdate4 = false;
                this.MitViewModel.IsBuzaiUpdate5 = false;
                // 部材品番置換フラグ
                this.MitViewModel.IsHaijo = false;
                //部材挿入フラグ
                this.MitViewModel.IsBuzaiInsertOnOff = false;
                //部材挿入ボタンメニュー表示
                this.MitViewModel.BuzaiInsertVisible = Visibility.Collapsed;
                //部材挿入モードオンオフ状態保持
                this.MitViewModel.IsBuzaiInsertMode = Settings.Default.BUZAI_INSERT_MODE; 
                // 見積入力(見積書)摘要枠の表示方法区分
                this.MitViewModel.SelectedUwagakiMode = 3;
                //部材挿入モードボタン初期化
                this.MitViewModel.BtnBuzaiInsertOnOff = Display.WIN_E012_016;

                //明細Undo・Redoボタン制御フラグ
                // Undo・Redo抑止フラグ
                this.MitViewModel.IsUndoRedoEnabled = false;
                // ボタン押下制御
                this.MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;

                // 集計グループチェック用フラグ
                this.MitViewModel.IsShukeiGroupRef = false;
                // ステータスバー合計値初期化 
                SetStatusSumValue(string.Empty);
                // リボンメニュー表示設定
                this.ChangeRibbonVisible(null);
                // Returns before the activation step below, because no pane is left to activate.
                return;
            }
            // アクティブとなるパネルを取得
            var dmp = plist.First();
            // The first open panel in PanelList order becomes active, not the one used most
            // recently.
            var enbl = (E010_MitsumoriPanel)dmp.Panel;
            // アクティブペインを取得
            var pane = (Infragistics.Windows.DockManager.ContentPane)enbl.Parent;

            // The next panel is chosen by activating its pane; ActivePanel is not assigned
            // directly on this path.
            pane.Activate();
        }
        #endregion

        #region ペイン位置調整
        /// <summary>
        /// ペイン位置調整
        /// </summary>
        /// <param name="sayuJogeKbn">左右上下区分</param>
        public void AlignmentSayuJoge(E010_MitsumoriCommon.DISP_SAYUJOGE_KBN sayuJogeKbn)
        {
            // SAYU sets a vertical splitter and JOGE a horizontal one; any other value leaves the
            // orientation as it is, but the realignment below still runs.
            switch (sayuJogeKbn)
            {
                case E010_MitsumoriCommon.DISP_SAYUJOGE_KBN.SAYU:
                    //上下区分が左右の場合の処理
                    splitPane.SplitterOrientation = System.Windows.Controls.Orientation.Vertical;
                    break;
                case E010_MitsumoriCommon.DISP_SAYUJOGE_KBN.JOGE:
                    //上下区分が上下の場合の処理
                    splitPane.SplitterOrientation = System.Windows.Controls.Orientation.Horizontal;
                    break;
            }
            // スプリッター、ドッキングマネジャー位置を調整
            AlignmentSplitPane();
            // Nested panes in splitPane are split apart first, then panes still held by docManager
            // are moved into splitPane.
            AlignmentDocManager();
        }

        /// <summary>
        /// スプリッター位置調整
        /// </summary>
        private void AlignmentSplitPane()
        {
            //SplitPaneが含まれているパネルを取得
            int count = splitPane.Panes.Count;
            // count is fixed before the loop, so the tab groups appended inside it are not visited
            // again.
            for (int j = 0; j < count; j++)
            {
                // An exact type match is used, so subclasses of TabGroupPane are not split.
                if (splitPane.Panes[j].GetType() == typeof(Infragistics.Windows.DockManager.TabGroupPane))
                {
                    var origTabPane = (Infragistics.Windows.DockManager.TabGroupPane)splitPane.Panes[j];
                    // The first item stays, and each other item moves into a new single-item tab
                    // group appended to splitPane; a group holding A, B and C ends as three
                    // groups.
                    while (origTabPane.Items.Count > 1)
                    {
                        var contentPane = (Infragistics.Windows.DockManager.ContentPane)origTabPane.Items[1];
                        origTabPane.Items.Remove(contentPane);
                        var targetTabPane = new Infragistics.Windows.DockManager.TabGroupPane();
                        targetTabPane.Items.Add(contentPane);
                        splitPane.Panes.Add(targetTabPane);
                    }
                }

                // The same index is checked again for a nested SplitPane, which is removed so that
                // its content panes can move up to splitPane.
                if (splitPane.Panes[j].GetType() == typeof(Infragistics.Windows.DockManager.SplitPane))
                {
                    // スプリットペインを削除
                    var splitPanes = (Infragistics.Windows.DockManager.SplitPane)splitPane.Panes[j];
                    splitPane.Panes.Remove(splitPanes);

                    // スプリットペインでタグペインが開けられている場合は新たにタグペインを再生成
                    for (int i = 0; i < splitPanes.Panes.Count; i++)
                    {
                        // Each pass finds a tab group in the removed split pane's visual tree and
                        // empties it, putting every content pane into its own new tab group on
                        // splitPane.
                        var origTabPane = ClientUtility.FindVisualChild<Infragistics.Windows.DockManager.TabGroupPane>(splitPanes);
                        while (origTabPane.Items.Count > 0)
                        {
                            var contentPane = (Infragistics.Windows.DockManager.ContentPane)origTabPane.Items[0];
                            origTabPane.Items.Remove(contentPane);
                            var targetTabPane = new Infragistics.Windows.DockManager.TabGroupPane();
                            targetTabPane.Items.Add(contentPane);
                            splitPane.Panes.Add(targetTabPane);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ドッキングマネジャー位置調整
        /// </summary>
        private void AlignmentDocManager()
        {
            //SplitPane
            //   TabGroupPane
            //      ContentPanePlaceholder
            //         ContentPane
            //            PaneToolWindow
            //               Window

            //DocumentHost
            //   SplitPane
            //      ContentPanePlaceholder
            //         ContentPane
            //            PaneToolWindow
            //               ToolWindow

            //ドッキングマネジャーにSplitPaneが含まれている場合
            if (docManager.Panes.Count > 0)
            {
                // Each pass removes docManager's first pane, so the loop moves forward; it stops
                // at the first pane whose first child is not a placeholder.
                while (docManager.Panes.Count > 0)
                {
                    //一番最初にあるドッキングペインを取得
                    var firstSplitPane = docManager.Panes.First();
                    if (firstSplitPane.Panes.First().GetType() == typeof(Infragistics.Windows.DockManager.ContentPanePlaceholder))
                    {
                        //ドッキングマネジャーの一番最初のペインを取得
                        var placeholder = (Infragistics.Windows.DockManager.ContentPanePlaceholder)firstSplitPane.Panes.First();
                        // placeholder.Pane is the real ContentPane, which sits in a tab group
                        // elsewhere while the placeholder stands in docManager.
                        var placeHolderPane = placeholder.Pane;
                        //ドッキングマネジャーの一番最初のペインがタググループパネルの場合
                        if (placeHolderPane.Parent is Infragistics.Windows.DockManager.TabGroupPane)
                        {
                            //タググループパネル からコンテンツパネを削除
                            ((Infragistics.Windows.DockManager.TabGroupPane)placeHolderPane.Parent).Items.Remove(placeHolderPane);
                            //ドッキングマネジャーからドッキングペインを削除
                            docManager.Panes.Remove(firstSplitPane);

                            //スプリットペイン上にタググループパネルを生成
                            var targetTabPane = new Infragistics.Windows.DockManager.TabGroupPane();
                            // The pane is moved out of its old tab group into a new one on
                            // splitPane, which docks it in the main split area.
                            targetTabPane.Items.Add(placeHolderPane);
                            splitPane.Panes.Add(targetTabPane);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        #endregion

        #endregion



        #region サブルーチン

        #region 見積パネル全再描画
        /// <summary>
        /// 見積パネル全再描画
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ResetAllPanelAsyncViewAfterAsync()
        {
            // Can be called from any thread; the awaited dispatcher operation yields the same
            // value that ResetAllPanelAsyncViewAfter stores in IsAllPanelAsyncViewAfter.
            return await this.Dispatcher.InvokeAsync(() =>
            {
                // The check reads the panels (IsEnabled), so it runs on the window's thread.
                bool allView = ResetAllPanelAsyncViewAfter();
                return allView;
            });
        }


        #endregion

        #region ペインウィンドウ閉じた時
        #endregion
        #endregion
    }
}
