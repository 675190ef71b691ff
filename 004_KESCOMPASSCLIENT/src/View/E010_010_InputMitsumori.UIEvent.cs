/*
 * Runs the closing sequence of the estimate window: it decides whether a close may go ahead,
 * commits pending grid edits, asks about unsaved panels, saves and closes them, and only then
 * closes the window. Saving is asynchronous, so the first Closing call cancels the close and later
 * re-closes through the dispatcher. That second call passes straight through because
 * _closingTaskSource has completed. Under the belnolia option code, each editable panel gets its
 * own save-check dialog instead of a single question. A failed save or panel close keeps the
 * window open and reactivates the panel concerned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View;
public partial class E010_010_InputMitsumori
{
    #region ウィンドウ

    /// <summary>ウィンドウのClosingイベント</summary>
    private async void MitViewer_ClosingAsync(object? sender, CancelEventArgs e)
    {
        // The closing work below has finished and asked for this close, so it goes through.
        if (_closingTaskSource.Task.IsCompleted)
        {
            return;
        }

        // While disColsingWindow is set, every close request is refused before any panel is
        // inspected.
        if (disColsingWindow)
        {
            e.Cancel = true;
            return;
        }

        // オープンされているパネルのデータをすべて保持に書き込み
        if (ActivePanel != null)
        {
            // Each panel whose WinBuzaiSelect window is open handles that window first; if
            // showSaveMessageBox returns false for any panel, the whole close is cancelled and
            // none of the later steps run.
            foreach (var panel in PanelList)
            {
                if (((E010_MitsumoriPanel)panel.Panel).WinBuzaiSelect != null && !((E010_MitsumoriPanel)panel.Panel).WinBuzaiSelect.showSaveMessageBox((E010_MitsumoriPanel)panel.Panel))  //	脚選択中に閉じようとしたので手帳型枠出力先を閉じない
                {
                    // Closeキャンセル
                    e.Cancel = true;
                    return;
                }
            }

            MitViewModel.IsBuzaiInsertMode = ActivePanel.IsBuzaiInsertMode;

            // The stored insert mode is derived from the overwrite mode: SelectedUwagakiMode 3
            // gives 1, and any other value gives 0.
            MitViewModel.IsBuzaiInsertMode = MitViewModel.SelectedUwagakiMode == 3 ? 1 : 0;

            // 並べ替え利用読み込みフラグ保存
            if (MitViewModel.IsNarabeKae != null && MitViewModel.IsMeisaiIchiran == true)
            {
                // Written only in detail-list mode when the sort flag has a value, so a null
                // IsNarabeKae leaves the saved setting as it was.
                Properties.Settings.Default.ICHIRAN_MEISAI_NARABEKAE_ON = (bool)MitViewModel.IsNarabeKae;
            }
            
            //パネル表示時間を保存
            saveCurrentTimeInf(null);

            // Pending cell and row edits in every grid of every panel are committed before the
            // change check and the saves below, so values still being typed are part of the panel
            // data.
            foreach (var panel in PanelList)
            {
                var targetPanel = (E010_MitsumoriPanel)panel.Panel;

                // 各スプレッドのフォーカス入力をクリアする
                ((GcSpreadGrid)targetPanel.Spread).CommitCellEdit(true);
                ((GcSpreadGrid)targetPanel.Spread).CommitRowEdit(true);
                targetPanel.FixHeaderControl();

                ((GcSpreadGrid)targetPanel.ShitaSpread).CommitCellEdit(true);
                ((GcSpreadGrid)targetPanel.ShitaSpread).CommitRowEdit(true);

                ((GcSpreadGrid)targetPanel.KamokubetsuSpread).CommitCellEdit(true);
                ((GcSpreadGrid)targetPanel.KamokubetsuSpread).CommitRowEdit(true);

                ((GcSpreadGrid)targetPanel.spreadMeisho).CommitCellEdit(true);
            }

            // Only editable panels that report changed data are asked about and saved; read-only
            // panels are left out even if changed.
            List<DObjMitsumoriPanel> editPanelList = PanelList.Where(A => A.IsReadOnly == false && ((E010_MitsumoriPanel)A.Panel).IsUpdateData()).ToList(); //データが更新されているパネルのみ
            var PanelLists = editPanelList.Select(A => (E010_MitsumoriPanel)A.Panel).ToList();

            MessageBoxResult mbResult;
            // No is the starting value, so when no panel has changes no dialog is shown and the
            // save loop below is skipped.
            mbResult = MessageBoxResult.No;
            #region MitCore_284_3_5

            // With the belnolia option code, panels are closed here one by one and the method
            // returns without setting e.Cancel, so the window closes in this same Closing call
            // unless a dialog is declined.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
            {
                foreach (DObjMitsumoriPanel item in PanelList)
                {
                    IsClosing = true;
                    E010_MitsumoriPanel panel = (E010_MitsumoriPanel)item.Panel;
                    // Only editable panels not yet marked closed get the save-check dialog; a
                    // dialog result of false cancels the close, and panels handled before it stay
                    // closed.
                    if ((!panel.IsReadOnly) && (!item.IsClosed == true))
                    {
                        E010_340_SaveCheck window = new E010_340_SaveCheck(this, panel)
                        {
                            Owner = this, WindowStartupLocation = WindowStartupLocation.CenterOwner
                        };
                        if (!window.ShowDialog() == true)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Marking the panel closed makes the condition above skip its dialog on any
                    // later pass over PanelList.
                    item.IsClosed = true;
                    removePanelEvent((E010_MitsumoriPanel)item.Panel);
                    ((E010_MitsumoriPanel)item.Panel).CloseActionAsync();
                }

                return;
            }
            #endregion

            // ClosingTask stays null until every panel has been saved and closed, when it is
            // assigned at the end.
            ClosingTask = null;
            IsAwaitingClosingTask = false;
            // The question is asked only when some panel has changes: Cancel, which is also the
            // default button, stops the close, No closes without saving, and Yes saves first.
            if (PanelLists.Count() > 0)
            {
                mbResult = MessageBox.Show(this, Resource.Message.QE010_003,
                                           Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel,
                                           MessageBoxImage.Question, MessageBoxResult.Cancel);
                if (mbResult == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // IsClosing stays set from here on, and every failure path below clears it again.
            IsClosing = true;
            // The close is cancelled before the first await, as Closing has returned by the time
            // an await resumes; the window is closed again once all the work below has succeeded.
            e.Cancel = true;
            try
            {
                if (mbResult == MessageBoxResult.Yes)
                {
                    // Per panel, saving runs in this order: calculation, sub-estimate, simulation,
                    // subject totals and unlock, then details. The first save that returns false
                    // activates that panel, clears the closing flag and leaves the close cancelled, so
                    // the window stays open. Panels saved before the failure stay saved.
                    foreach (var panel in PanelLists)  //データが更新されているパネルのみ
                    {
                        // 更新情報保存するとかその辺。
                        panel.bgSettingViewCancel();
                        // Each save step below runs only when its own update flag is set, so
                        // unchanged parts of the panel are not written.
                        if (panel.MitsumoriCalc.UpdateFlg == true)
                        {
                            if (await panel.SaveDataAsync(false) == false)
                            {
                                panel.treeContent.Activate();
                                IsClosing = false;
                                e.Cancel = true;
                                if (IsAwaitingClosingTask)
                                {
                                    // A caller marked as awaiting the closing task learns of the
                                    // failure through a false result.
                                    _closingTaskSource.SetResult(false);
                                }
                                return;
                            }
                        }

                        if (panel.ShitaMitControl.IsUpdateFlg == true)
                        {
                            if (await panel.writeShitaMitsumori() == false)
                            {
                                panel.treeContent.Activate();
                                IsClosing = false;
                                e.Cancel = true;
                                if (IsAwaitingClosingTask)
                                {
                                    _closingTaskSource.SetResult(false);
                                }
                                return;
                            }
                        }

                        if (panel.SimulationControl.IsUpdate == true)
                        {
                            if (await panel.SimulationControl.writeGroupSimulation(false) == false)
                            {
                                panel.treeContent.Activate();
                                IsClosing = false;
                                e.Cancel = true;
                                if (IsAwaitingClosingTask)
                                {
                                    _closingTaskSource.SetResult(false);
                                }
                                return;
                            }
                        }

                        if (panel.KamokuControl.IsUpdateFlg == true)
                        {
                            if (await panel.KamokuControl.WriteKamokubetsuDataAsync() == false)
                            {
                                panel.treeContent.Activate();
                                IsClosing = false;
                                e.Cancel = true;
                                if (IsAwaitingClosingTask)
                                {
                                    _closingTaskSource.SetResult(false);
                                }
                                return;
                            }
                            // KamokuHaitaUnLockAsync is called only after
                            // WriteKamokubetsuDataAsync has succeeded; a failed write skips it.
                            if (await panel.KamokuControl.KamokuHaitaUnLockAsync() == false)
                            {
                                panel.treeContent.Activate();
                                IsClosing = false;
                                e.Cancel = true;
                                if (IsAwaitingClosingTask)
                                {
                                    _closingTaskSource.SetResult(false);
                                }
                                return;
                            }
                        }

                        // The detail data is written for every changed panel, with no update-flag
                        // check.
                        if (await panel.WriteMeisaiDataAsync() == false)
                        {
                            panel.treeContent.Activate();
                            IsClosing = false;
                            e.Cancel = true;
                            if (IsAwaitingClosingTask)
                            {
                                _closingTaskSource.SetResult(false);
                            }
                            return;
                        }

                    }
                }
            }
            catch
            {
                // A save that throws leaves the window open, so it is no longer closing.
                IsClosing = false;
                throw;
            }

            // Every panel, changed or not, has its events removed and is closed in turn. The first
            // panel whose CloseActionAsync2 returns false stops the loop, is reactivated and keeps
            // the window open, while panels before it are already closed.
            foreach (DObjMitsumoriPanel item in PanelList)
            {
                removePanelEvent((E010_MitsumoriPanel)item.Panel);
                if (await ((E010_MitsumoriPanel)item.Panel).CloseActionAsync2() == false)
                {
                    ((E010_MitsumoriPanel)item.Panel).bgSettingViewCancel();
                    ((E010_MitsumoriPanel)item.Panel).treeContent.Activate();
                    IsClosing = false;
                    e.Cancel = true;
                    if (IsAwaitingClosingTask)
                    {
                        _closingTaskSource.SetResult(false);
                    }
                    return;
                }
            }
            // Signals a successful close to anything waiting on the closing task. The task is
            // exposed only here, so a failed attempt leaves none to wait on.
            ClosingTask = _closingTaskSource.Task;
            _closingTaskSource.SetResult(true);
            // Close is queued on the dispatcher, so it runs after this handler has returned
            // whether or not any await above yielded. The new Closing call then finds the task
            // completed and returns at once.
            this.Dispatcher.BeginInvoke(new System.Action(this.Close));
        }
    }
    #endregion
}
