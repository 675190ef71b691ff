/*
 * Switches the estimate window's active panel between its normal grid (spread) and a detail-list
 * grid (spreadMeisho), and turns the detail-list undo/redo history on or off. Both methods act on
 * a toggle value the view model already holds, and when there is unsaved work they ask the user
 * before going on. In the mode switch, Yes saves, Cancel sets the toggle back and stops, and No
 * goes on without saving. While the grids are rebuilt the screen is held in its busy state by
 * ChangeScreenStateOnHighLoadProc(false), and the finally block always releases it and requeries
 * command states, even after an early return or an error. Leaving the list stores the sort toggle
 * in user settings, and entering the list reads it back.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO.Packaging;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class E010_010_InputMitsumori : KXamRibbonWindow {

        /// <summary>
        /// Runs the mode switch in the direction given by MitViewModel.IsMeisaiIchiran. A panel is
        /// changed only after any pending save has succeeded or the user has chosen No.
        /// </summary>
        private async void ChangeMeisaiIchiranMode() {
            try {
                // Only a value of true enters the list. False and null both take the leaving
                // branch.
                if (MitViewModel.IsMeisaiIchiran == true) {
                    E010_MitsumoriPanel panel = ActivePanel;
                    // The dialog defaults to Cancel, so pressing Escape or closing it keeps the
                    // current grid.
                    if (panel.IsUpdateData()) {
                        MessageBoxResult result = MessageBoxResult.No;
                        result = MessageBox.Show(this, Resource.MstMessage.QK000_001, Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                        if (result == MessageBoxResult.Yes) {
                            ChangeScreenStateOnHighLoadProc(false);
                            bool isSaved = await panel.SaveMitsumoriDataAsync();
                            // When the save fails, the toggle and its display flag go back to
                            // false and the screen is released. The method then returns before any
                            // grid is swapped, so the normal grid stays in use.
                            if (!isSaved) {
                                MitViewModel.IsMeisaiIchiran = false;
                                MitViewModel.IsHyojiMeisaiIchiran = false;
                                ChangeScreenStateOnHighLoadProc(true);
                                CommandManager.InvalidateRequerySuggested();
                                return;
                            }
                            panel.renewCurrentFolderIcon();
                            ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        } else if (result == MessageBoxResult.Cancel) {
                            // Cancel makes the same revert without trying to save. The finally
                            // block still runs, so command states are requeried.
                            MitViewModel.IsMeisaiIchiran = false;
                            MitViewModel.IsHyojiMeisaiIchiran = false;
                            return;
                        }
                    }

                    // From here the switch is committed. The calculation's three update flags are
                    // cleared, so the list starts with no pending change recorded.
                    ChangeScreenStateOnHighLoadProc(false);
                    panel.MitsumoriCalc.DataUpdateFlg = false;
                    panel.MitsumoriCalc.TekiyoUpdateFlg = false;
                    panel.MitsumoriCalc.KaiDeleteFlg = false;
                    MitViewModel.IsGaibuEdit = false;
                    MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.BTN_GAIBU_LOCK_OFF);
                    // The sort toggle is restored from the user setting that the leaving branch
                    // writes back, so a sort chosen in one list session carries into the next.
                    MitViewModel.IsNarabeKae = Properties.Settings.Default.ICHIRAN_MEISAI_NARABEKAE_ON;
                    ActivePanel.isMeisaiSortOn = Properties.Settings.Default.ICHIRAN_MEISAI_NARABEKAE_ON;
                    MitViewModel.IsUndoRedoEnabled = ActivePanel.IsUndoRedoEnabled;
                    if (ActivePanel.IsUndoRedoEnabled) {
                        MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_ENABLE;
                    } else {
                        MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_DISABLE;
                    }

                    // The list data is reloaded before its columns are set and before the grid is
                    // made visible.
                    await ActivePanel.ReloadSpreadMeisaiAsync();
                    ActivePanel.setColumnMeishoSpread();
                    ActivePanel.spread.Visibility = Visibility.Collapsed;
                    ActivePanel.spreadMeisho.Visibility = Visibility.Visible;
                    ActivePanel.hyojiRetsu.SelectedIndex = 0;
                    if (ActivePanel.spreadMeisho.Visibility == Visibility.Visible) {
                        ActivePanel.ExpandButtonVisbility = Visibility.Collapsed;
                        ActivePanel.TotalVisibility = Visibility.Visible;
                    } else {
                        ActivePanel.ExpandButtonVisbility = Visibility.Visible;
                    }

                    IEnumerable<UdtIOColumnPattern> columnPatterns = ActivePanel.ColumnPattern;
                    // In list mode the column selector offers only the two patterns whose names
                    // begin with NET and end in 協力会社見積 or 提出.
                    columnPatterns = ActivePanel.ColumnPattern
                        .Where(x => x.COLUMN_PATTERN_NM == "NET協力会社見積" || x.COLUMN_PATTERN_NM == "NET提出")
                        .ToList();
                    // For the jalrozo option code, the NET prefix is replaced with
                    // HYOJIYO_RETSU_MEISHO from the first detail whose MOTO_TEI_KBN is 0. For
                    // example, a name of ABC selects the patterns ABC協力会社見積 and ABC提出.
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.jalrozo) {
                        string str = string.Empty;
                        UdtIOBukenSeteiDetail detail = ActivePanel.BukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0);
                        if (detail != null) {
                            str = detail.HYOJIYO_RETSU_MEISHO;
                        }
                        columnPatterns = ActivePanel.ColumnPattern
                            .Where(x => x.COLUMN_PATTERN_NM == "NET協力会社見積".Replace("NET", str) || x.COLUMN_PATTERN_NM == "NET提出".Replace("NET", str))
                            .ToList();
                    }

                    ActivePanel.IsMeisaiIchiran = true;
                    ActivePanel.IsVisibleOyaKikaku = Visibility.Collapsed;
                    ActivePanel.normalHeader.Visibility = Visibility.Visible;
                    ActivePanel.normalHeader.IsExpanded = false;
                    ActivePanel.hyojiRetsuLabel.Content = Resource.Display.TXT_HYOJI_RETSU;
                    // The selector now holds the filtered list. Leaving the list restores the full
                    // ColumnPattern list and reselects PatternNo.
                    ActivePanel.hyojiRetsu.ItemsSource = columnPatterns;
                    ActivePanel.MitsumoriCalc.ChangeValue += MitsumoriCalc_ChangeValue;
                    // Open side windows are closed so they do not keep working against the grid
                    // that is being hidden; a material selection whose save fails stays open.
                    ActivePanel.CloseWinRegistGakusuMaster();
                    if (ActivePanel.WinBuzaiSelect != null && ActivePanel.WinBuzaiSelect.IsVisible) {
                        ActivePanel.WinBuzaiSelect.Close();
                    }
                    if (WinCheckCode != null && WinCheckCode.IsVisible) {
                        WinCheckCode.Close();
                    }
                    // The fixed window frame is turned off and frozen rows and columns are reset
                    // to 0 on the grid being shown. The leaving branch does the same for the
                    // normal grid.
                    MitViewModel.BtnFixWindowFrmOnOff = Resource.Display.BTN_FIX_WINDOW_FRM_OFF;
                    ActivePanel.IsFixedBorder = false;
                    MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
                    ActivePanel.spreadMeisho.FrozenRowCount = 0;
                    ActivePanel.spreadMeisho.FrozenColumnCount = 0;
                    ActivePanel.spreadMeisho.Focus();
                    initQuickAccessToolbar(panel.DataKbn);
                } else {
                    // Leaving the list uses the same dialog but saves with WriteMeisaiDataAsync.
                    // On a failed write or Cancel, the toggle goes back to true so the list stays
                    // on screen.
                    if (ActivePanel.IsUpdateData()) {
                        MessageBoxResult result = MessageBoxResult.No;
                        result = MessageBox.Show(this, Resource.MstMessage.QK000_001, Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                        if (result == MessageBoxResult.Yes) {
                            ChangeScreenStateOnHighLoadProc(false);
                            bool isWritten = await ActivePanel.WriteMeisaiDataAsync();
                            if (!isWritten) {
                                MitViewModel.IsMeisaiIchiran = true;
                                MitViewModel.IsHyojiMeisaiIchiran = true;
                                ChangeScreenStateOnHighLoadProc(true);
                                CommandManager.InvalidateRequerySuggested();
                                return;
                            }
                            ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        } else if (result == MessageBoxResult.Cancel) {
                            MitViewModel.IsMeisaiIchiran = true;
                            MitViewModel.IsHyojiMeisaiIchiran = true;
                            return;
                        }
                    }

                    ChangeScreenStateOnHighLoadProc(false);
                    MitViewModel.IsGaibuEdit = false;
                    MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.BTN_GAIBU_LOCK_OFF);
                    // A null sort toggle leaves the stored setting unchanged.
                    if (MitViewModel.IsNarabeKae.HasValue) {
                        Properties.Settings.Default.ICHIRAN_MEISAI_NARABEKAE_ON = MitViewModel.IsNarabeKae.Value;
                    }
                    ActivePanel.spread.Visibility = Visibility.Visible;
                    ActivePanel.spreadMeisho.Visibility = Visibility.Collapsed;
                    ActivePanel.normalHeader.Visibility = Visibility.Visible;
                    if (ActivePanel.spreadMeisho.Visibility == Visibility.Visible) {
                        ActivePanel.ExpandButtonVisbility = Visibility.Collapsed;
                    } else {
                        ActivePanel.ExpandButtonVisbility = Visibility.Visible;
                    }
                    ActivePanel.TotalVisibility = Visibility.Collapsed;
                    // If the list was sorted, the sort flag is cleared first and
                    // returnSortMeisaiSpread is then called.
                    if (ActivePanel.isMeisaiSortOn) {
                        ActivePanel.isMeisaiSortOn = false;
                        ActivePanel.returnSortMeisaiSpread();
                    }
                    ActivePanel.hyojiRetsuLabel.Content = Resource.Display.TXT_HYOJI_RETSU_PATTERN;
                    ActivePanel.hyojiRetsu.ItemsSource = ActivePanel.ColumnPattern;
                    ActivePanel.hyojiRetsu.SelectedValue = ActivePanel.PatternNo;
                    ActivePanel.CloseWinRegistGakusuMaster();
                    if (ActivePanel.WinBuzaiSelect != null && ActivePanel.WinBuzaiSelect.IsVisible) {
                        ActivePanel.WinBuzaiSelect.Close();
                    }
                    if (WinCheckCode != null && WinCheckCode.IsVisible) {
                        WinCheckCode.Close();
                    }
                    ActivePanel.IsMeisaiIchiran = false;
                    ActivePanel.IsNarabeKae = false;
                    resetNarabeKaseButton();
                    // The list grid's rows are released only after setSpreadInfoForSave has run on
                    // the panel.
                    setSpreadInfoForSave();
                    ActivePanel.spreadMeisho.ItemsSource = null;

                    // The normal side is rebuilt in sequence: renew the current node, refresh the
                    // tree, refresh the grid, then reset all panels. Each awaited step finishes
                    // before the next starts, and only then is IsAllPanelAsyncViewAfter set.
                    await ActivePanel.RenewCurrentNodeAsync(ActivePanel.CurrentNode);
                    await ActivePanel.RefreshTree();
                    ActivePanel.RefreshSpread();
                    await ResetAllPanelAsyncViewAfterAsync();

                    MitViewModel.IsAllPanelAsyncViewAfter = true;
                    MitViewModel.BtnFixWindowFrmOnOff = Resource.Display.BTN_FIX_WINDOW_FRM_OFF;
                    ActivePanel.IsFixedBorder = false;
                    MitViewModel.IsFixedBorder = ActivePanel.IsFixedBorder;
                    ActivePanel.spread.FrozenRowCount = 0;
                    ActivePanel.spread.FrozenColumnCount = 0;
                    // A new undo/redo history replaces the old one, so no entries recorded while
                    // in the list remain available afterwards.
                    ActivePanel.meisaiUndoRedo = new DObjMeisaiUndoRedo();
                    ActivePanel.spread.Focus();
                    initQuickAccessToolbar(ActivePanel.DataKbn);
                    // The update flags are cleared only after every reload has completed, and then
                    // the current folder icon is renewed.
                    ActivePanel.MitsumoriCalc.DataUpdateFlg = false;
                    ActivePanel.MitsumoriCalc.TekiyoUpdateFlg = false;
                    ActivePanel.MitsumoriCalc.KaiDeleteFlg = false;
                    ActivePanel.renewCurrentFolderIcon();
                }
            } catch (Exception) {
                // Exceptions from either branch, including the awaited saves and reloads, are
                // reported here as a load error instead of escaping this async void method. The
                // finally block then releases the screen.
                MessageBox.Show(this, Resource.Message.EZ999_011, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            } finally {
                ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Applies the undo/redo toggle from MitViewModel.IsUndoRedoEnabled to the active panel.
        /// Turning it on records the list through addUndoRedoMeisaiSpread. Turning it off may offer
        /// a save and otherwise empties the history.
        /// </summary>
        private async void ChangeUndoRedoEnabled() {
            if (MitViewModel.IsUndoRedoEnabled == true) {
                ActivePanel.IsUndoRedoEnabled = true;
                MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_ENABLE;
                // Trace of UpdateFlg: a value of 1 becomes 2 before the recording call. It is set
                // to 0 afterwards only if addUndoRedoMeisaiSpread has left it at 1. A 2 that the
                // call leaves unchanged stays 2, and a 0 stays 0.
                if (ActivePanel.meisaiUndoRedo.UpdateFlg == 1) {
                    ActivePanel.meisaiUndoRedo.UpdateFlg = 2;
                }
                await ActivePanel.addUndoRedoMeisaiSpread();
                if (ActivePanel.meisaiUndoRedo.UpdateFlg == 1) {
                    ActivePanel.meisaiUndoRedo.UpdateFlg = 0;
                }
                return;
            }

            // A nonzero UpdateFlg makes turning off ask the user first. Here the dialog offers
            // only Yes and No, and it defaults to No. The panel is switched off before the
            // question is shown.
            if (ActivePanel.meisaiUndoRedo.UpdateFlg != 0) {
                if (ActivePanel.meisaiUndoRedo.UpdateFlg == 1) {
                    ActivePanel.meisaiUndoRedo.UpdateFlg = 2;
                }
                ActivePanel.IsUndoRedoEnabled = false;
                MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_DISABLE;
                MessageBoxResult result = MessageBox.Show(this, Resource.MstMessage.QK000_001, Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                if (result == MessageBoxResult.Yes) {
                    // During the write the whole window is disabled, and zcb is called if the
                    // write reports failure. Either way the window is re-enabled and the method
                    // returns before the history reset below, so the recorded lists are kept.
                    IsEnabled = false;
                    Action onWriteFailed = zcb;
                    bool isWritten = await ActivePanel.WriteMeisaiDataAsync();
                    if (!isWritten) {
                        onWriteFailed();
                    }
                    IsEnabled = true;
                    return;
                }
            }

            if (ActivePanel.meisaiUndoRedo.UpdateFlg == 1) {
                ActivePanel.meisaiUndoRedo.UpdateFlg = 2;
            }
            // This point is reached when UpdateFlg was 0 or the user chose No. The panel flag and
            // button caption are set again, which matters in the case where UpdateFlg was 0.
            ActivePanel.IsUndoRedoEnabled = false;
            MitViewModel.BtnMeisaiUndoRedoEnable = Resource.Display.BTN_MS_UNDOREDO_DISABLE;
            // The history is emptied by resetting curIdx to 0 and replacing all five lists with
            // new empty ones, so no later undo can reach an entry made before undo/redo was turned
            // off.
            ActivePanel.meisaiUndoRedo.curIdx = 0;
            ActivePanel.meisaiUndoRedo.meisaiSpreadDeleteUndoRedo = new List<List<UdtReadMeisaiAll>>();
            ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo = new List<ObservableCollection<UdtReadMeisaiAll>>();
            ActivePanel.meisaiUndoRedo.meisaiNoList = new List<long>();
            ActivePanel.meisaiUndoRedo.CellPositionList = new List<DObjMeisaiUndoRedo.CellPosition>();
            ActivePanel.meisaiUndoRedo.TotalKgList = new List<DObjMeisaiUndoRedo.TotalKg>();
        }
    }
}
