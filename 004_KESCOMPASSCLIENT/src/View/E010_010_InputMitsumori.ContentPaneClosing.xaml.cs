/*
 * Handles closing an estimate detail pane, and two commands on the active panel of the estimate
 * window. On close, it commits pending grid edits and asks whether to save, through a save-check
 * dialog or a Yes/No/Cancel message box, saving when asked. It then detaches the pane's handlers
 * and, for panes outside a tool window that the window does not track, drops the pane and its
 * PanelList entry and moves activation to another panel. The exclusion command derives
 * MitViewModel.PrmHaijo from the active row's flags and applies it through the panel. The paste
 * command picks the grid for the current tab, runs the pre-paste check and imports copied rows
 * from a start row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// Closing handler for each detail ContentPane; setting e.Cancel keeps the pane open, and
        /// every early return below does exactly that.
        /// </summary>
        private async void ContentPane_Closing(object sender, PaneClosingEventArgs e)
        {
            // While disColsingWindow is set, every pane close is refused, not only prompted.
            if (this.disColsingWindow)
            {
                e.Cancel = true;
                return;
            }
            // The casts assume the sender is a ContentPane holding an E010_MitsumoriPanel;
            // anything else throws InvalidCastException before the try block.
            var contentPane = (ContentPane)sender;
            var panel = (E010_MitsumoriPanel)contentPane.Content;
            // A pane sits either directly in a SplitPane or in a TabGroupPane inside one; the `as`
            // casts give null for other parents.
            var splitPane = contentPane.Parent as SplitPane;
            var tabGroup = contentPane.Parent as TabGroupPane;

            try
            {
                // The pane stays disabled across the awaits below so it can't be used mid-close;
                // the finally block re-enables it, also after a cancel.
                contentPane.IsEnabled = false;
                DObjMitsumoriPanel target;
                // First() throws InvalidOperationException if the panel has no entry in PanelList.
                target = this.PanelList.Where(p => p.Panel == panel).First();
                // Stays true in the main branch, which removes the pane; the tool-window branch
                // clears it so the pane and its list entry are kept.
                bool isClosePanel = true;
                PaneToolWindow potwin = null;
                if (tabGroup != null)
                {
                    // For a tabbed pane, the SplitPane is one level higher, above the
                    // TabGroupPane.
                    splitPane = tabGroup.Parent as SplitPane;
                }
                if (splitPane != null)
                {
                    potwin = splitPane.Parent as PaneToolWindow;
                }
                // The main branch runs when no tool window is found, or the tool window is
                // registered in pToolWinList with false; an unregistered tool window, or one
                // mapped to true, goes to the else branch.
                if (potwin == null || (this.pToolWinList.ContainsKey(potwin) && this.pToolWinList[potwin] == false))
                {
                    //サブウィンドウでない場合の処理
                    //E010-3:パネルクローズチェック 条件：保存処理
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.SEISAN_KEIKAKU_SAKUSEI && !panel.IsReadOnly
                        && target.IsClosed == false)
                    {
                        // For the production-plan option on an editable panel not yet marked
                        // closed, the save-check dialog decides; a false dialog result cancels the
                        // close.
                        E010_340_SaveCheck f2 = new E010_340_SaveCheck(this, panel);
                        f2.Owner = this;
                        f2.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        if (f2.ShowDialog() == false)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Marking the entry closed makes a later Closing for the same entry skip
                        // this dialog and go to the editable branch instead.
                        target.IsClosed = true;
                    }
                    else if ((!panel.IsReadOnly))
                    {
                        // The name grid, when visible, is checked on its own; pending cell and row
                        // edits are committed first so IsUpdateData sees the typed values.
                        if (panel.spreadMeisho.IsVisible)
                        {
                            ((GcSpreadGrid)panel.spreadMeisho).CommitCellEdit(true);
                            ((GcSpreadGrid)panel.spreadMeisho).CommitRowEdit(true);
                            //E010-3:パネルクローズチェック
                            if (panel.IsUpdateData())
                            {
                                // Yes saves and closes, No closes without saving, Cancel keeps the
                                // pane open.
                                MessageBoxResult miResult = MessageBox.Show(this, Message.QE010_002, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.OK);
                                if (miResult == MessageBoxResult.Cancel)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                if (miResult == MessageBoxResult.Yes)
                                {
                                    // This saves through the panel being closed, whether or not
                                    // it is the active one.
                                    await panel.WriteMeisaiDataAsync();
                                }
                            }
                            // The undo/redo UpdateFlg is reset whether the user saved, discarded,
                            // or had no changes.
                            panel.meisaiUndoRedo.UpdateFlg = 0;
                        }
                        else
                        {
                            //見積汎用：OnPanelClosingと同じエラー処理
                            ((GcSpreadGrid)panel.Spread).CommitCellEdit(true);
                            ((GcSpreadGrid)panel.Spread).CommitRowEdit(true);

                            // Header edits are fixed after the main grid's commit and before the
                            // lower and per-subject grids are committed.
                            panel.FixHeaderControl();

                            ((GcSpreadGrid)panel.ShitaSpread).CommitCellEdit(true);
                            ((GcSpreadGrid)panel.ShitaSpread).CommitRowEdit(true);

                            ((GcSpreadGrid)panel.KamokubetsuSpread).CommitCellEdit(true);
                            ((GcSpreadGrid)panel.KamokubetsuSpread).CommitRowEdit(true);

                            // Checked only after all three grids have committed, so edits in any
                            // of them count.
                            if (panel.IsUpdateData())
                            {
                                MessageBoxResult miResult = MessageBox.Show(this, Message.QE010_002
                                , Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question
                                , MessageBoxResult.OK);
                                if (miResult == MessageBoxResult.Cancel)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                if (miResult == MessageBoxResult.Yes)
                                {
                                    // A failed pre-save check cancels the close, so the pane stays
                                    // open with its edits instead of closing unsaved.
                                    if (!panel.UpdateCheckByPanelClose(true))
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    await panel.UpdateMitsumoriByPanelCloseAsync();
                                }
                            }
                        }

                        // Reached by any editable panel whose close was not cancelled; read-only
                        // panels skip every check and this flag.
                        target.IsClosed = true;
                    }
                }
                else
                {
                    //E010-3:パネルクローズチェック 条件：保存処理
                    target.IsClosed = true;
                    // In the tool-window branch there is no prompt; the panel is saved only when
                    // IsUpdateByClose was set beforehand.
                    if (target.IsUpdateByClose == true)
                    {
                        await panel.UpdateMitsumoriByPanelCloseAsync();
                    }
                    isClosePanel = false;
                }

                // If the panel's tree pane is floating, it is toggled back to docked before the
                // panel is closed.
                foreach (var pane in panel.pnlDockManager.GetPanes(PaneNavigationOrder.ActivationOrder))
                {
                    if (pane == panel.treeContent)
                    {
                        var cPane = pane;
                        if (cPane.PaneLocation == PaneLocation.Floating)
                        {
                            cPane.ExecuteCommand(ContentPaneCommands.ToggleDockedState);
                        }
                    }
                }
                // CloseActionAsync is started without await, so the cleanup below runs without
                // waiting for it.
                panel.CloseActionAsync();
                // Unhooking the window's handlers stops the pane from calling back into this
                // window after it is emptied.
                this.removePanelEvent(panel);
                contentPane.OptionsMenuOpening -= this.pane_OptionsMenuOpening;
                contentPane.Closing -= this.ContentPane_Closing;
                contentPane.ExecutedCommand -= this.pane_ExecutedCommand;
                contentPane.Closing -= this.ContentPane_Closing;

                // 明細ペインを削除する
                contentPane.Content = null;
                // Only the main branch removes the entry from PanelList and the pane from tabPane.
                if (isClosePanel)
                {
                    target.Panel = null;
                    this.PanelList.Remove(target);
                    this.tabPane.Items.Remove(contentPane);
                    GC.Collect();
                    // When the last panel is removed, the closed panel is passed to
                    // saveCurrentTimeInf.
                    if (this.PanelList.Count == 0)
                    {
                        this.saveCurrentTimeInf(panel);
                    }
                    // Moves activation to a remaining panel once this one has left PanelList.
                    this.nextActivePanelSetting();
                }
                // If the closed pane was the base property pane, all three base references are
                // cleared.
                if (this.baseBukenPane != null && contentPane.Equals(this.baseBukenPane))
                {
                    this.baseBukenPane.Content = null;
                    this.baseBukenPane = null;
                    this.baseBuken = null;
                }
            }
            finally
            {
                contentPane.IsEnabled = true;
            }
        }


        #region イベント関連
        /// <summary>
        /// 明細のFlgを出力対象にするか否かを切り替える
        /// </summary>
        /// <param name="pushUndoFlg"></param>
        private async void UchiwakeAllHaijoAsync(bool pushUndoFlg = false)
        {
            // PrmHaijo is recomputed only when IsBuzaiInsertMode is 0; otherwise the current
            // PrmHaijo value is applied unchanged below.
            if (this.MitViewModel.IsBuzaiInsertMode == 0)
            {
                if (this.ActivePanel.spreadMeisho.IsVisible)
                {
                    #region 明細印刷排除
                    // -1 means the name grid has no active row, and then no row is updated.
                    if (this.ActivePanel.spreadMeisho.ActiveRowIndex != -1)
                    {
                        int index = ((GcSpreadGrid)this.ActivePanel.spreadMeisho).ActiveRowIndex;
                        // Items from the active row onward; index is kept equal to the grid row of
                        // the current item, assuming items and rows share one order.
                        IEnumerable<UdtReadMeisaiAll> readResult = ((GcSpreadGrid)this.ActivePanel.spreadMeisho).ItemsSource.Cast<UdtReadMeisaiAll>().Skip(index);
                        foreach (var row in readResult)
                        {
                            // A null cell counts as false, so an unset flag never marks the row as
                            // excluded.
                            bool retsuHaijoFlg0 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg0.Index].Value) ?? false;      // 原本区分が100%
                            bool retsuHaijoFlg1 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1.Index].Value) ?? false;      // 数量は「０」
                            bool retsuHijoFlg90 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHijoFlg90.Index].Value) ?? false;      // 変更前明細非表示FLG
                            bool retsuHaijoFlg1Yobi1 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi1.Index].Value) ?? false;      // 作業日報の明細を整理する
                            bool retsuHaijoFlg1Yobi2 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi2.Index].Value) ?? false;      // 作業内訳を整理する
                            bool retsuHaijoFlg1Yobi3 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi3.Index].Value) ?? false;      // 単価<1
                            bool retsuHaijoFlg1Yobi4 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi4.Index].Value) ?? false;
                            bool retsuHaijoFlg1Yobi51 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi51.Index].Value) ?? false;   // 「労」を含む
                            bool retsuHaijoFlg1Yobi6 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi6.Index].Value) ?? false;      // [B]
                            bool retsuHaijoFlg1Yobi7 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi7.Index].Value) ?? false;      // 「検証時．必非」
                            bool retsuHaijoFlg1Yobi8 = (bool?)(this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuHaijoFlg1Yobi8.Index].Value) ?? false;      // [A]

                            // Any set flag gives PrmHaijo false and a hide value of -1; no set
                            // flag gives true and 1.
                            if (retsuHaijoFlg0 || retsuHaijoFlg1 || retsuHijoFlg90 || retsuHaijoFlg1Yobi1 || retsuHaijoFlg1Yobi2
                                 || retsuHaijoFlg1Yobi3 || retsuHaijoFlg1Yobi4 || retsuHaijoFlg1Yobi51 || retsuHaijoFlg1Yobi6 || retsuHaijoFlg1Yobi7 || retsuHaijoFlg1Yobi8)
                            {
                                this.MitViewModel.PrmHaijo = false;
                                this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuMitsumoriKakusuFlg.Index].Value = -1;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                                this.ActivePanel.spreadMeisho.Cells[index, this.ActivePanel.retsuMitsumoriKakusuFlg.Index].Value = 1;
                            }

                            // The loop stops after the first item whose IS_MEISAI_FLG is true,
                            // updating that row too. Example: active row 3 with rows 3 and 4 not
                            // flagged and row 5 flagged updates rows 3, 4 and 5, and PrmHaijo ends
                            // with row 5's result.
                            if (row.IS_MEISAI_FLG == true)
                            {
                                break;
                            }
                            else
                            {
                                index++;
                            }

                        }
                    }
                    #endregion
                }
                else
                {
                    
                    // For the header grid, a missing row gives false, and so does any
                    // UchiwakeDetail entry with HAIJO_FLG true; a row with no such entry gives
                    // true.
                    if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.HEAD_HONTAI)
                    {
                        int index = this.ActivePanel.Spread.ActiveRowIndex;
                        var tempRow = this.ActivePanel.DataControl.GetUMainViewByRowIdx(this.ActivePanel.Spread, index);
                        if (tempRow == null)
                        {
                            this.MitViewModel.PrmHaijo = false;
                        }
                        else
                        {
                            //HONTAIで行の追加が出来なくなったので、数値ある場合のみ排除FLAGON
                            if (tempRow != null && tempRow.UchiwakeDetail != null && tempRow.UchiwakeDetail.Any(x => x.Value.HAIJO_FLG ?? false))
                            {
                                this.MitViewModel.PrmHaijo = false;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                            }
                        }
                    }
                    else if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        // Same rule for the detail grid, reading MeisaiDetail through
                        // GetMeisaiViewMainRow.
                        int index = this.ActivePanel.Spread.ActiveRowIndex;
                        var tempRow = this.ActivePanel.DataControl.GetMeisaiViewMainRow(index);
                        if (tempRow == null)
                        {
                            this.MitViewModel.PrmHaijo = false;
                        }
                        else
                        {
                            //HONTAIで行の追加が出来なくなったので、数値ある場合のみ排除FLAGON
                            if (tempRow != null && tempRow.MeisaiDetail != null && tempRow.MeisaiDetail.Any(x => x.Value.HAIJO_FLG ?? false))
                            {
                                this.MitViewModel.PrmHaijo = false;
                            }
                            else
                            {
                                this.MitViewModel.PrmHaijo = true;
                            }
                        }
                    }
                }
            }

            // Name-grid mode applies the per-row hide values written above; otherwise the whole
            // panel is set from PrmHaijo. Other DataKbn values leave PrmHaijo as it was before
            // this call.
            if (this.ActivePanel.spreadMeisho.IsVisible)
            {
                await this.ActivePanel.mitsumoriKakusuMeisaiSpread(pushUndoFlg);
            }
            else
            {
                this.ActivePanel.SetEliminateAll(this.MitViewModel.PrmHaijo, pushUndoFlg);
            }

        }

        #endregion

        #region 貼り付けを行下余白に
        /// <summary>
        /// Fix部分からの貼り付け
        /// </summary>
        /// <param name="kbn"></param>
        /// <returns></returns>
        public async Task<bool> mitsumoriCopy_Paste(E010_MitsumoriCommon.PASTE_KBN kbn)
        {
            // False is returned only when there is no active panel; every other exit returns true,
            // also when nothing is pasted.
            if (this.ActivePanel == null)
            {
                return false;
            }

            // ペースト明細の先頭行、最終行を取得
            E010_MitsumoriPanel panel = this.ActivePanel;
            // The grid chosen here is used only to read the active row for the paste start.
            GrapeCity.Windows.SpreadGrid.GcSpreadGrid spreadview;
            if (this.MitViewModel.IsKamokuTab)
            {
                // 科目別タブの場合
                spreadview = panel.KamokubetsuSpread;
            }
            else
            {
                // 見積タブの場合
                spreadview = panel.Spread;
            }


            // 貼り付け前ダイアログ
            if (!await CMNFunc.PasteCheckAsync(this, panel, kbn))
            {
                // A declined pre-paste check ends the paste without importing.
                return true;
            }

            // CURRENT pastes from the active row, any other kind from row 0; with active row 7,
            // CURRENT gives 7.
            int firstRow = kbn == E010_MitsumoriCommon.PASTE_KBN.CURRENT ? spreadview.ActiveRowIndex : 0;

            // 取込可能かどうか
            if (!panel.MeisaiCopy.ImportCheck(firstRow))
            {
                // Import stops here when the copied rows can't be taken in at the start row.
                return true;
            }

            // 貼り付け
            await panel.MeisaiCopy.ImportExecAsync(firstRow);

            return true;
        }
        #endregion

    }
}
