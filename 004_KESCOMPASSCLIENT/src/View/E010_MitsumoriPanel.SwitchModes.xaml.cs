/*
 * Switches the estimate panel between normal mode and three alternate modes: by kamoku, by
 * gyousha, and automatic unit-price update. Each switch method reads ShoriMode to pick a
 * direction: from NORMAL it enters the alternate mode, and from that mode it returns to normal.
 * While a switch runs, the window is put in its high-load state and the affected child control is
 * flagged IsInModeSwitching. Both are undone in finally blocks, followed by
 * CommandManager.InvalidateRequerySuggested. The gyousha path fetches uchiwake data from the
 * service and holds it in two fields until the return to normal clears them. The unit-price path
 * saves first, wires the spread's events to UpdateTankaJidoModel, and remembers the two combo
 * selections, restoring them when it leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the child control's switch result, or false when ShoriMode is neither NORMAL nor
        /// KAMOKUBETSU. The outer finally restores the cursor and IsEnabled on every path,
        /// including the default case and exceptions.
        /// </summary>
        private async Task<bool> SwitchKamokubetsuModeAsync()
        {
            try
            {
                // The wait cursor and the disabled panel block user input for the whole await.
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                switch (ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        // Child windows are closed only when leaving normal mode; the return path
                        // leaves them as they are.
                        CloseChildWindows();
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);
                            // Set before the await and cleared in the finally, so the control can
                            // tell a switch is in progress even if ChangeToKamokubetsuAsync
                            // throws.
                            KamokuControl.IsInModeSwitching = true;
                            return await KamokuControl.ChangeToKamokubetsuAsync();
                        }
                        finally
                        {
                            KamokuControl.IsInModeSwitching = false;
                            IsEnabled = true;
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            // Makes WPF re-query CanExecute on all commands, because enabling the
                            // panel and leaving the high-load state can change which commands are
                            // available.
                            CommandManager.InvalidateRequerySuggested();
                        }
                    case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);
                            KamokuControl.IsInModeSwitching = true;
                            // isOp5 is true only for the garretia option code; ChangeToNormalAsync
                            // receives it as its only argument.
                            bool isOp5 = false;
                            ClientConstant.OPT_CODE optionCode = ((App)Application.Current).OptionCode;
                            if (optionCode == ClientConstant.OPT_CODE.garretia)
                            {
                                isOp5 = true;
                            }
                            return await KamokuControl.ChangeToNormalAsync(isOp5);
                        }
                        finally
                        {
                            KamokuControl.IsInModeSwitching = false;
                            IsEnabled = true;
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        }
                    // SHITA_MITSUMORI falls through to default, so no switch happens and the
                    // caller gets false.
                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    default:
                        return false;
                }
            }
            finally
            {
                IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Follows the same shape as the kamoku switch. It also swaps the toggle button caption and
        /// loads the uchiwake data the by-gyousha view needs before the control changes mode.
        /// </summary>
        private async Task<bool> SwitchGyoushabetsuModeAsync()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                switch (ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        CloseChildWindows();
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);
                            GyoushabetsuControl.IsInModeSwitching = true;
                            // Entering sets the button to the return caption; leaving sets it back
                            // to BTN_GYOUSHABETSU_BUNRUI.
                            Win.MitViewModel.BtnGyoushabetsu = Display.BTN_MITSU_RETURN;
                            // Requests all uchiwake of the current buken (UchiwakeNo is null),
                            // with the keihi, romu and group simulation parts turned off and
                            // KaisoKbn set to 3.
                            WsUchiwakeSelect select = new WsUchiwakeSelect();
                            select.BukenNo = BukenInfo.BUKEN_NO;
                            select.UchiwakeNo = null;
                            select.IsGetUchiwakeKeihi = false;
                            select.IsGetUchiwakeRomu = false;
                            select.IsGetGroupSimulation = false;
                            select.KaisoKbn = 3;
                            EsHttpClient client = EsHttpClient.Instance;
                            // The request is awaited before the control switches, so a failed
                            // request or response skips ChangeToGyoushabetsuAsync; the finally
                            // blocks still restore the screen.
                            HttpResponseMessage response = await client.SendRequestAsync<WsUchiwakeSelect>(null, "E010_Mitsumori.svc/GetUchiwakeData", select);
                            WsUchiwakeData data = ServiceUtility.GetResponseObject<WsUchiwakeData>(response);
                            // The lists are copied into fields that stay filled for as long as the
                            // panel is in by-gyousha mode.
                            keepUchiwakeInfList = data.UchiwakeList.ToList();
                            keepUchiwakeDetailList = data.UchiwakeDetailList.ToList();
                            return await GyoushabetsuControl.ChangeToGyoushabetsuAsync();
                        }
                        finally
                        {
                            GyoushabetsuControl.IsInModeSwitching = false;
                            IsEnabled = true;
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        }
                    case E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU:
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);
                            GyoushabetsuControl.IsInModeSwitching = true;
                            Win.MitViewModel.BtnGyoushabetsu = Display.BTN_GYOUSHABETSU_BUNRUI;
                            bool isOp5 = false;
                            ClientConstant.OPT_CODE optionCode = ((App)Application.Current).OptionCode;
                            if (optionCode == ClientConstant.OPT_CODE.garretia)
                            {
                                isOp5 = true;
                            }
                            // Column settings are put back to the normal layout before the control
                            // switches back.
                            setUchiwakeColumnNormal();
                            return await GyoushabetsuControl.ChangeToNormalAsync(isOp5);
                        }
                        finally
                        {
                            // Clearing in the finally empties the kept lists even when
                            // ChangeToNormalAsync returns false or throws.
                            keepUchiwakeInfList.Clear();
                            keepUchiwakeDetailList.Clear();
                            GyoushabetsuControl.IsInModeSwitching = false;
                            IsEnabled = true;
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        }
                    default:
                        return false;
                }
            }
            finally
            {
                IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Unlike the two methods above, this one sets neither the wait cursor nor IsEnabled. It
        /// returns false only when the save or the renew fails; any mode other than NORMAL or
        /// UPDATE_TN_JIDO returns true without doing anything.
        /// </summary>
        private async Task<bool> SwitchUpdateTankaJidoModeAsync()
        {
            switch (ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                    CloseChildWindows();
                    try
                    {
                        Win.ChangeScreenStateOnHighLoadProc(false);
                        // Data is saved before entering the mode; if the save fails, ShoriMode
                        // stays NORMAL, and only the high-load state and command re-query in the
                        // finally run.
                        if (!await SaveMitsumoriDataAsync())
                        {
                            return false;
                        }
                        ShoriMode = E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO;
                        ChangeModeVisibility();
                        headerControlVisibility(Visibility.Collapsed);
                        // These indexes are written back to the two combos when the mode is left.
                        _selectKbn1SelectIndex = selectKbn_1.SelectedIndex;
                        _selectKbn2SelectIndex = selectKbn_2.SelectedIndex;
                        Win.ComUpdTnJidoExecute.IsEnabled = false;
                        updateTnJidoSpread.Visibility = Visibility.Visible;
                        grpPattern_2.Visibility = Visibility.Collapsed;
                        Win.ComSimRowGroup.Visibility = Visibility.Collapsed;
                        selectKbn_1.IsEnabled = true;
                        selectKbn_2.IsEnabled = false;
                        // For tellador, the first combo is limited to items that pass
                        // IsUpdateTnJidoKbnItem. Its handler is detached while ItemsSource and the
                        // value are replaced, so selectKbn_SelectionChanged does not run for this
                        // programmatic change.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                        {
                            IEnumerable<UdtHanyoNameRet> hanyoNames = BukenInitData.HanyoNameList.Where(IsUpdateTnJidoKbnItem).ToArray();
                            int? selectedValue = selectKbn_1.SelectedValue as int?;
                            selectKbn_1.SelectionChanged -= selectKbn_SelectionChanged;
                            selectKbn_1.ItemsSource = hanyoNames;
                            // A previous value of 0, 1 or 2 is replaced by 3; for example, 1
                            // becomes 3 while 5 stays 5. A null value (nothing selected) is
                            // assigned back as null.
                            if (selectedValue == 0 || selectedValue == 1 || selectedValue == 2)
                            {
                                selectKbn_1.SelectedValue = 3;
                            }
                            else
                            {
                                selectKbn_1.SelectedValue = selectedValue;
                            }
                            selectKbn_1.SelectionChanged += selectKbn_SelectionChanged;
                        }
                        // Each handler added here is removed in the UPDATE_TN_JIDO branch. Without
                        // that removal, a second entry would attach it twice and every event would
                        // run it twice.
                        updateTnJidoSpread.RowCollectionChanged += UpdateTankaJidoModel.OnRowCollectionChanged;
                        updateTnJidoSpread.CheckBoxCellChecked += UpdateTankaJidoModel.OnCheckBoxCellChecked;
                        updateTnJidoSpread.CheckBoxCellUnchecked += UpdateTankaJidoModel.OnCheckBoxCellUnchecked;
                        updateTnJidoSpread.CellEditEnded += UpdateTankaJidoModel.OnCellEditEnded;
                        updateTnJidoSpread.SelectionChanged += UpdateTankaJidoModel.OnSpreadSelectionChanged;
                        updateTnJidoSpread.PreviewMouseDoubleClick += UpdateTankaJidoModel.OnSpreadPreviewMouseDoubleClick;
                        UpdateTankaJidoModel.SetSpreadCommands();
                        UpdateTankaJidoModel.SetUpdateTnJidoSpread();
                        // AfterEnterUpdateTankaJidoMode is queued on the window's dispatcher and
                        // awaited, so it runs after work already queued ahead of it and before
                        // this method returns true.
                        await Win.Dispatcher.BeginInvoke(new Action(AfterEnterUpdateTankaJidoMode));
                    }
                    finally
                    {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }
                    return true;
                // Leaving is refused when renewing the current node fails. In that case ShoriMode
                // stays UPDATE_TN_JIDO and the spread handlers stay attached.
                case E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO:
                    try
                    {
                        Win.ChangeScreenStateOnHighLoadProc(false);
                        bool renewed;
                        // The garretia option code uses the _OP5 renew variant; every other option
                        // code uses RenewCurrentNodeAsync.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                        {
                            renewed = await RenewCurrentNodeAsync_OP5();
                        }
                        else
                        {
                            renewed = await RenewCurrentNodeAsync();
                        }
                        if (!renewed)
                        {
                            return false;
                        }
                        ShoriMode = E010_MitsumoriCommon.SHORI_MODE.NORMAL;
                        ChangeModeVisibility();
                        grpPattern_2.Visibility = Visibility.Visible;
                        headerControlVisibility(Visibility.Visible);
                        selectKbn_1.IsEnabled = true;
                        selectKbn_2.IsEnabled = true;
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                        {
                            selectKbn_1.SelectionChanged -= selectKbn_SelectionChanged;
                            // The full HanyoNameList is restored with the handler detached, which
                            // undoes the filtered list set on entry.
                            selectKbn_1.ItemsSource = BukenInitData.HanyoNameList;
                            selectKbn_1.SelectionChanged += selectKbn_SelectionChanged;
                        }
                        // The saved indexes are applied after the tellador list has been restored,
                        // so they index into the same full list that was in place when they were
                        // saved.
                        selectKbn_1.SelectedIndex = _selectKbn1SelectIndex;
                        selectKbn_2.SelectedIndex = _selectKbn2SelectIndex;
                        updateTnJidoSpread.RowCollectionChanged -= UpdateTankaJidoModel.OnRowCollectionChanged;
                        updateTnJidoSpread.CheckBoxCellChecked -= UpdateTankaJidoModel.OnCheckBoxCellChecked;
                        updateTnJidoSpread.CheckBoxCellUnchecked -= UpdateTankaJidoModel.OnCheckBoxCellUnchecked;
                        updateTnJidoSpread.CellEditEnded -= UpdateTankaJidoModel.OnCellEditEnded;
                        updateTnJidoSpread.SelectionChanged -= UpdateTankaJidoModel.OnSpreadSelectionChanged;
                        updateTnJidoSpread.PreviewMouseDoubleClick -= UpdateTankaJidoModel.OnSpreadPreviewMouseDoubleClick;
                        await Win.Dispatcher.BeginInvoke(new Action(AfterLeaveUpdateTankaJidoMode));
                    }
                    finally
                    {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }
                    return true;
                // Returns true even though nothing switched, unlike the other two methods, which
                // return false here.
                default:
                    return true;
            }
        }
    }
}
