/*
 * Toggles the active panel's edit mode. CanExecute refuses the toggle while the panel is disabled,
 * read-only, changing its tree, or, for MEISAI data, still reading asynchronously. Execute first
 * resets undo and saves, then flips EditMode and locks or unlocks the grid to match CanEdit. Under
 * the BH_KURA option code, switching on calls SetHaitaAsync for the current node. On success it
 * paints the tab pane white, records the panel's BukenInfo in App.Current.BackupBukenList and
 * reloads the node. On failure it paints the pane gray, sets IsHaitaOn and restores the previous
 * mode. Switching off paints the pane gray and calls DelBukenHaitaAsync. Every path ends by
 * refreshing the grid and the pane header.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>編集可能状態切替の処理</summary>
    public class E010_010_ChangeEdit : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_ChangeEdit(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// 条件によって、コマンドを無効化するとき
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 処理を実行できるかどうかを判定します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        /// <returns>メソッドが true を返した場合、このコマンドを実行できます。false の場合、このコマンドを実行できません。</returns>
        public bool CanExecute(object parameter)
        {
            var panelView = Win.ActivePanel;
            if (panelView == null)
            {
                return false;
            }
            //編集可能状態切替ボタンは内訳書処理中は操作不可
            if (!panelView.IsEnabled || panelView.IsReadOnly || panelView.IsTreeChanging)
            {
                // A disabled, read-only or tree-changing panel blocks the toggle for every data
                // kind.
                return false;
            }

            //内訳書シート作成中とき
            if (panelView.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && panelView.IsAsyncReadProcessing())
            {
                // The asynchronous-read check applies only to MEISAI panels, so other data kinds
                // ignore IsAsyncReadProcessing.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 処理を実行します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        public async void Execute(object parameter)
        {
            var panelView = Win.ActivePanel;
            panelView.InitUndo();
            // The save is awaited before EditMode changes, so it runs while the panel is still in
            // its old mode.
            await panelView.SaveMitsumoriDataAsync();
            // preFlg keeps the mode from before the toggle so the failure branch below can undo
            // the switch.
            var preFlg = panelView.EditMode;
            var preIsHaitaOn = panelView.IsHaitaOn;
            panelView.EditMode = !panelView.EditMode;
            // Locked is derived from CanEdit as it stands after the toggle, not from EditMode
            // directly.
            if (panelView.CanEdit)
            {
                ((GcSpreadGrid)panelView.Spread).Locked = false;
            }
            else
            {
                ((GcSpreadGrid)panelView.Spread).Locked = true;
            }

            #region 背景色変更
            // Only the BH_KURA option code uses SetHaitaAsync and changes the pane colours. Every
            // other option goes straight to the refresh at the end.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.BH_KURA)
            {
                if (panelView.CanEdit)  //オンになったとき
                {
                    // The same UCHIWAKE_NO is passed as both range arguments, which needs
                    // CurrentNode and its Tree to be non-null here.
                    long? uchiwake_no = panelView.CurrentNode.Tree.UCHIWAKE_NO;
                    var isCompleted = await panelView.SetHaitaAsync(uchiwake_no, uchiwake_no, false);
                    if (isCompleted)
                    {
                        #region 背景の色を白
                        // Resources.Clear comes before the three Add calls because
                        // ResourceDictionary.Add throws on a key that is already present, so
                        // repeated toggles must first drop the previous brushes.
                        var ps = "#FFFFFF";
                        var bc = new System.Windows.Media.BrushConverter();
                        var brush = (System.Windows.Media.Brush)bc.ConvertFromString(ps);
                        Win.comViewTypeGroup.Visibility = System.Windows.Visibility.Visible;
                        Win.tabPane.Resources.Clear();
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);
                        #endregion

                        // The backup list is created the first time it is needed and then kept on
                        // App.Current across toggles.
                        if (App.Current.BackupBukenList == null)
                        {
                            App.Current.BackupBukenList = new System.Collections.Generic.List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf>();
                        }
                        // The panel's BukenInfo is added only when no entry has the same BUKEN_NO.
                        // For example, switching on twice for the same BUKEN_NO leaves a single
                        // entry.
                        if (App.Current.BackupBukenList.Where(x => x.BUKEN_NO == Win.ActivePanel.BukenInfo.BUKEN_NO).Count() == 0)
                        {
                            App.Current.BackupBukenList.Add(Win.ActivePanel.BukenInfo);
                        }
                        // The node is re-read only after SetHaitaAsync succeeds, so the grid shows
                        // current data before editing starts.
                        await Win.ActivePanel.RenewCurrentNodeAsync(Win.ActivePanel.CurrentNode); //表示している部分の再取得
                    }
                    else
                    {
                        #region 背景の色を変更
                        var ps = @"#D1D1D1";
                        var bc = new System.Windows.Media.BrushConverter();
                        var brush = (System.Windows.Media.Brush)bc.ConvertFromString(ps);
                        Win.comViewTypeGroup.Visibility = System.Windows.Visibility.Visible;
                        Win.tabPane.Resources.Clear();
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                        Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);
                        #endregion

                        //拝タグ自動設定処理
                        panelView.IsHaitaOn = true;

                        // This rolls back the toggle. For example, preFlg false becomes EditMode
                        // true, SetHaitaAsync fails, EditMode returns to false, and Locked is
                        // recomputed from CanEdit.
                        panelView.EditMode = preFlg;
                        ((GcSpreadGrid)panelView.Spread).Locked = !panelView.CanEdit;
                    }
                }
                else
                {
                    #region 背景色
                    // Switching off uses the same gray brush on the same three keys as the failure
                    // branch.
                    var ps = @"#D1D1D1";
                    var bc = new System.Windows.Media.BrushConverter();
                    var brush = (System.Windows.Media.Brush)bc.ConvertFromString(ps);
                    Win.comViewTypeGroup.Visibility = System.Windows.Visibility.Visible;
                    Win.tabPane.Resources.Clear();
                    Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                    Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                    Win.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);
                    #endregion

                    // DelBukenHaitaAsync runs only on the switch-off path and only after the pane
                    // has been repainted.
                    await panelView.DelBukenHaitaAsync();
                }
            }
            #endregion

            // Both calls run on every path, including option codes other than BH_KURA and a failed
            // SetHaitaAsync.
            panelView.RefreshSpread();
            panelView.SetContentPaneHeader();
        }
    }
}
