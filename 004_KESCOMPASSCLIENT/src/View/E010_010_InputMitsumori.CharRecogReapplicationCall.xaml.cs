/*
 * Handles the estimate window's save-before-continue flows and opens several child dialogs for the
 * active panel. Editable panels with changes are gathered and, after the user confirms, written
 * part by part; the first failed write activates that panel, re-enables the window and stops. The
 * reapplication command saves through the view model's save command, keeps and restores the spread
 * selection, then opens the E140_010 dialog, and on acceptance records undo and adjusts row
 * heights. Other members open the search, hide-setting and E140-unrelated C140 windows, and one
 * server call fetches project information.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 更新された見積パネルを保存する
        /// </summary>
        private async Task<bool> SaveUpdatedPanelsAsync()
        {
            // ToList runs the filter once, so Any and the loop below see the same panels even if
            // saving changes their update state.
            IEnumerable<E010_MitsumoriPanel> updatedPanels = this.PanelList
                .Where(x => x.IsReadOnly == false && ((E010_MitsumoriPanel)x.Panel).IsUpdateData())
                .Select(x => (E010_MitsumoriPanel)x.Panel)
                .ToList();

            // Nothing to save counts as success and shows no prompt.
            if (!updatedPanels.Any())
            {
                return true;
            }

            // Cancel is the default button, and any answer other than OK returns false so the
            // caller does not go on.
            MessageBoxResult result = MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_CODECHECK_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
            if (result != MessageBoxResult.OK)
            {
                return false;
            }

            // The window stays disabled while the saves are awaited, and every return path below
            // turns it back on.
            this.IsEnabled = false;
            foreach (E010_MitsumoriPanel panel in updatedPanels)
            {
                // Captures this iteration's panel so a failure leaves the failing panel active for
                // the user.
                Action onSaveFailed = () => this.ActivePanel = panel;

                // Parts are written in a fixed order: estimate calculation, sub-estimate,
                // per-subject data with unlock, then detail data. Panels handled before a failure
                // stay saved.
                if (panel.MitsumoriCalc.UpdateFlg)
                {
                    if (!await panel.SaveDataAsync(false))
                    {
                        onSaveFailed();
                        this.IsEnabled = true;
                        return false;
                    }
                }

                if (panel.ShitaMitControl.IsUpdateFlg)
                {
                    if (!await panel.writeShitaMitsumori())
                    {
                        onSaveFailed();
                        this.IsEnabled = true;
                        return false;
                    }
                }

                if (panel.KamokuControl.IsUpdateFlg)
                {
                    if (!await panel.KamokuControl.WriteKamokubetsuDataAsync())
                    {
                        onSaveFailed();
                        this.IsEnabled = true;
                        return false;
                    }

                    // The unlock is tried only after the per-subject write succeeds, and its
                    // failure also stops the save.
                    if (!await panel.KamokuControl.KamokuHaitaUnLockAsync())
                    {
                        onSaveFailed();
                        this.IsEnabled = true;
                        return false;
                    }
                }

                // Detail data is written for every panel in the list, whatever its other flags.
                if (!await panel.WriteMeisaiDataAsync())
                {
                    onSaveFailed();
                    this.IsEnabled = true;
                    return false;
                }
            }
            this.IsEnabled = true;

            return true;
        }

        /// <summary>
        /// 概算登録呼出し
        /// </summary>
        private async Task<bool> GaisanTourokuCall()
        {
            // The active panel is saved first, and a failed save returns false without opening the
            // search.
            E010_MitsumoriPanel panel = this.ActivePanel;
            if (!await panel.SaveMitsumoriDataAsync())
            {
                return false;
            }

            // The setting is forced to true and persisted while the dialog is open, and the
            // finally block restores and persists the old value even if the dialog throws.
            var value = Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;
            try
            {
                Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = true;
                Settings.Default.Save();

                UdtIOProjectBukenInf projectBukenInf = panel.ProjectBukenInf;
                // The dialog opens only when the panel has project information with a BUKEN_NO;
                // otherwise the method still returns true.
                if (projectBukenInf != null)
                {
                    if (projectBukenInf.BUKEN_NO != null)
                    {
                        C140_VE_Search C140_win = new C140_VE_Search(projectBukenInf);
                        C140_win.Owner = this;
                        C140_win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                        C140_win.WindowState = System.Windows.WindowState.Maximized;
                        C140_win.ShowDialog();
                    }
                }
            }
            finally
            {
                Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = value;
                Settings.Default.Save();
            }

            return true;

        }

        /// <summary>
        /// 汎用検索画面呼出し
        /// </summary>
        private void showHanyoKensaku()
        {
            // With no active panel (the command's first branch) the search opens on its own, without codes.
            if (ActivePanel == null)
            {
                new E030_016_HanyoKensaku { Owner = this }.Show(new UdtIOMeisaiInf());
                return;
            }
            // The window is created once per panel and shown again with the active row's detail.
            if (ActivePanel.WinHanyoKensaku == null || !ActivePanel.WinHanyoKensaku.IsLoaded)
            {
                ActivePanel.WinHanyoKensaku = new E030_016_HanyoKensaku(ActivePanel);
                ActivePanel.WinHanyoKensaku.Owner = this;
            }
            var vm = ActivePanel.DataControl.GetMeisaiViewByRowNo(ActivePanel.Spread.ActiveRowIndex);
            // On a row with no detail (the breakdown level) the search starts without codes.
            ActivePanel.WinHanyoKensaku.Show(vm?.MeisaiKihon ?? new UdtIOMeisaiInf());
        }

        /// <summary>
        /// 退避した選択範囲をスプレッドに戻す
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="cellRanges">選択範囲</param>
        private void recoverSelectedCells(KSpreadGrid spread, List<CellRange> cellRanges)
        {
            // The first range replaces the selection and later ones are added to it, rebuilding a
            // multi-range selection. An empty list leaves the selection as it is.
            for (int i = 0; i < cellRanges.Count; i++)
            {
                spread.Select(cellRanges[i], i == 0 ? SelectionType.New : SelectionType.Add);
            }
        }

        /// <summary>
        /// 見積非表示設定呼出し
        /// </summary>
        private async Task<bool> MitsumoriHiddenSettingCall()
        {
            // The dialog's outcome is not read, so the method always returns true.
            E012_040_MitsumoriHideSetting E40_win = new E012_040_MitsumoriHideSetting(this.ActivePanel);
            E40_win.Owner = this;
            E40_win.ShowDialog();

            return true;
        }

        /// <summary>
        /// プロジェクト情報を取得します
        /// </summary>
        private async Task<UdtProjectInf> GetProjectInfAsync(int? projectNo)
        {

            //サーバ通信
            WsSearchProjectBuken wsGetProjectInf = new WsSearchProjectBuken();
            // A null project number is sent unchanged.
            wsGetProjectInf.ProjectNo = projectNo;
            wsGetProjectInf.OptionCode = KengenUtility.GetOptionCode();
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<WsSearchProjectBuken>(null, "C000_Common.svc/GetProjectInf", wsGetProjectInf);
            HttpResponseMessage responseMessage = response;
            string status = ServiceUtility.GetStatus(responseMessage);
            // Enum.Parse throws if the status string is not a member name. Only ERROR returns
            // null, and any other status reads the response body.
            if ((ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_PROJECT_INF), status) == ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR)
            {
                return null;
            }

            UdtProjectInf projectInf = ServiceUtility.GetResponseObject<UdtProjectInf>(responseMessage);

            return projectInf;
        }

        /// <summary>
        /// 単価引用呼出し
        /// </summary>
        private async Task<bool> CharRecogReapplicationCall()
        {
            // Uses the same filter as SaveUpdatedPanelsAsync, but here the list only decides
            // whether to prompt. The save itself goes through CmdSave.
            IEnumerable<E010_MitsumoriPanel> updatedPanels = this.PanelList
                .Where(x => x.IsReadOnly == false && ((E010_MitsumoriPanel)x.Panel).IsUpdateData())
                .Select(x => (E010_MitsumoriPanel)x.Panel)
                .ToList();

            // Starts as OK, so with no changed panels the flow goes on without asking.
            MessageBoxResult result = MessageBoxResult.OK;
            if (updatedPanels.Any())
            {
                result = MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_CODECHECK_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
            }
            if (result != MessageBoxResult.OK)
            {
                return false;
            }

            KSpreadGrid ActiveSpread;
            // アクティブパネルから、画面表示時にアクティブになっていたスプレッドを判定
            if (ActivePanel.spreadMeisho.IsVisible == true)
            {
                ActiveSpread = ActivePanel.spreadMeisho;
            }
            else
            {
                ActiveSpread = ActivePanel.spread;
            }

            // Each selected range is copied as a new CellRange so the selection can be put back
            // after the save and pane load below.
            List<CellRange> cellRanges = new List<CellRange>();
            foreach (CellRange cr in ActiveSpread.SelectedRanges)
            {
                cellRanges.Add(new CellRange(cr.Row, cr.Column, cr.RowCount, cr.ColumnCount));
            }

            // The save command's outcome is not checked, and the flow goes on either way.
            this.MitViewModel.CmdSave.Execute(null);

            // The material selection pane is loaded only when its window exists but its list has
            // not been fetched yet. A wait cursor shows during the load.
            if (this.ActivePanel.WinBuzaiSelect != null && this.ActivePanel.WinBuzaiSelect.buzaiIchiranInf == null)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                await this.ActivePanel.WinBuzaiSelect.OpenPaneAsync(this.ActivePanel.BukenInfo, this.ActivePanel);
                Mouse.OverrideCursor = null;
            }

            this.recoverSelectedCells(ActiveSpread, cellRanges);

            E140_010_CharRecogReapplication E10_win = new E140_010_CharRecogReapplication(this.ActivePanel);
            E10_win.Owner = this;
            E10_win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            E10_win.ShowDialog();
            // Only an accepted dialog triggers the refresh. Cancelling or closing still returns
            // true.
            if (E10_win.DialogResult == true)
            {
                try
                {
                    // The screen is put into its busy state for the refresh, and the finally block
                    // undoes it.
                    this.ChangeScreenStateOnHighLoadProc(false);
                    //引用した入力文字サイズの行数から行高を調整するため、スプレッドを更新
                    if (ActivePanel.spreadMeisho.IsVisible == true)
                    {
                        await this.ActivePanel.addUndoRedoMeisaiSpread();
                        // Rows are visited from Row through Row+RowCount-1. For example, Row 3
                        // with RowCount 2 adjusts rows 3 and 4 to fit the quoted text's line
                        // count.
                        foreach (CellRange crWk in ActiveSpread.SelectedRanges)
                        {
                            for (int i = crWk.Row; i <= crWk.Row + crWk.RowCount - 1; i++)
                            {
                                ActivePanel.RowHeightAdjustMeisai(i);
                            }
                        }
                    }
                    else
                    {
                        // On the main spread only an undo entry is pushed, with no row-height
                        // pass.
                        this.ActivePanel.PushUndo(true);
                    }

                    // The saved ranges are applied again once the refresh has changed the spread.
                    this.recoverSelectedCells(ActiveSpread, cellRanges);

                }
                catch (Exception)
                {
                }
                finally
                {
                    this.ChangeScreenStateOnHighLoadProc(true);
                    // Asks WPF to query CanExecute again so command buttons match the restored
                    // state.
                    CommandManager.InvalidateRequerySuggested();
                }
            }

            // Returns true whether or not the dialog was accepted. False comes only from an
            // unconfirmed save prompt.
            return true;
        }
    }
}
