/*
 * Handles the button and load events of a window that edits two grids, a header and a main one,
 * and saves them in one of two layouts picked by SOKATSU_MODE_KBN. Each save-type handler first
 * reads the grids into lists, then sends them with writeHeiKg or writeTouKg, and finally clears
 * the save flag with updateSaveFlg(false). The property-update handler works through HTTP calls on
 * the shared EsHttpClient: it writes the current record, opens an update dialog, then reloads the
 * record and rebuilds the area list.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using System.Net.Http;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon.Events;
using System.Windows.Threading;
using Microsoft.Win32;
using Infragistics.Windows.Controls.Events;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        /// 画面ロード時
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is async void, so an exception from initDisplay surfaces on the UI
            // dispatcher rather than to a caller.
            await initDisplay();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private async void btnSave_Click(object sender, RoutedEventArgs e)
        {
            bool result = true;
            // If SOKATSU_MODE_KBN is neither 0 nor 1, no case runs and result stays true, so the
            // flag is still cleared without anything being written.
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    IEnumerable<UdtSokatsuHeiretsu> heiretsuList = saveHeaderSpread();
                    IEnumerable<UdtSokatsuHeiUchiKg> heiUchiKgList = saveMainSpread();
                    result = await writeHeiKg(heiretsuList, heiUchiKgList);
                    break;
                case 1:
                    IEnumerable<UdtSokatsuTou> touList = saveTouHeader();
                    IEnumerable<UdtSokatsuTouUchiKg> touUchiKgList = saveTouMainSpread();
                    result = await writeTouKg(touList, touUchiKgList);
                    break;
            }
            // The save flag is cleared only when writeHeiKg or writeTouKg succeeded.
            if (!result)
            {
                return;
            }
            updateSaveFlg(false);
        }

        /// <summary>
        /// 保存して明細画面へ戻る
        /// </summary>
        private async void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Unlike btnSave_Click, the write results are ignored here; the window closes and the
            // flag is cleared even if the write fails.
            Window nextWindow = null;
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    IEnumerable<UdtSokatsuHeiretsu> heiretsuList = saveHeaderSpread();
                    IEnumerable<UdtSokatsuHeiUchiKg> heiUchiKgList = saveMainSpread();
                    await writeHeiKg(heiretsuList, heiUchiKgList);
                    // The next window receives the result of DeepCopy on the view model rather
                    // than viewModel itself.
                    nextWindow = new N010_030_SetTandokuHeiretsu(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<VmSokatsuHyo>(viewModel));
                    break;
                case 1:
                    IEnumerable<UdtSokatsuTou> touList = saveTouHeader();
                    IEnumerable<UdtSokatsuTouUchiKg> touUchiKgList = saveTouMainSpread();
                    await writeTouKg(touList, touUchiKgList);
                    nextWindow = new N010_060_SetTobetsuUchiwake(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<VmSokatsuHyo>(viewModel));
                    break;
            }
            if (nextWindow != null)
            {
                // After Show, the owner is moved to this window's owner, because WPF closes owned
                // windows when their owner closes, and this window closes two lines later.
                nextWindow.Owner = this;
                nextWindow.Show();
                nextWindow.Owner = this.Owner;
            }
            updateSaveFlg(false);
            this.Close();
        }

        /// <summary>
        /// 物件情報更新
        /// </summary>
        private async void btnBukenUpdate_Click(object sender, RoutedEventArgs e)
        {
            // The current property data is written first, so the dialog works from the saved
            // state; a failed write has already shown its error and stops the flow.
            if (!await writeBukenInf())
            {
                return;
            }

            C030_010_BukenUpdateN dialog = await C030_010_BukenUpdateN.GetInstance(C030_010_BukenUpdateN.NEW_FLG.UPDATE, viewModel.BukenInf.PROJECT_NO, viewModel.BukenInf.BUKEN_NO, C030_010_BukenUpdateN.PJ_BK_KBN.BUKEN);
            if (dialog == null)
            {
                return;
            }
            dialog.Owner = this;
            // Only a confirmed dialog triggers the reload; if getBukenInf fails it returns null
            // after its own message, and the view model keeps its old data.
            if (dialog.ShowDialog() == true)
            {
                UdtBukenInf bukenInf = await getBukenInf();
                if (bukenInf != null)
                {
                    viewModel.BukenInf = bukenInf;
                    reconfigureAreaKbnList();
                }
            }
        }

        /// <summary>
        /// 総括表出力
        /// </summary>
        private async void btnOutput_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved or output when checkMenseki returns false.
            if (!checkMenseki())
            {
                return;
            }

            try
            {
                // The window is disabled and the wait cursor is set; the finally block restores
                // both on every path, including the early return on a failed write.
                this.IsEnabled = false;
                Mouse.OverrideCursor = Cursors.Wait;

                bool result = false;
                switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
                {
                    case 0:
                        IEnumerable<UdtSokatsuHeiretsu> heiretsuList = saveHeaderSpread();
                        IEnumerable<UdtSokatsuHeiUchiKg> heiUchiKgList = saveMainSpread();
                        // The view model lists are replaced before the write, presumably so
                        // outputSokatsuHyo reads the grid contents just entered.
                        viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>(heiretsuList);
                        viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>(heiUchiKgList);
                        result = await writeHeiKg(heiretsuList, heiUchiKgList);
                        break;
                    case 1:
                        IEnumerable<UdtSokatsuTou> touList = saveTouHeader();
                        IEnumerable<UdtSokatsuTouUchiKg> touUchiKgList = saveTouMainSpread();
                        viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>(touList);
                        // In mode 1 the view model gets the result of convertTouUchiKgForOutput,
                        // while the write still uses the touUchiKgList read from the grid.
                        viewModel.SokatsuTouUchiKgList = convertTouUchiKgForOutput();
                        result = await writeTouKg(touList, touUchiKgList);
                        break;
                }
                // For an unknown mode result stays false, so output is skipped.
                if (!result)
                {
                    return;
                }

                updateSaveFlg(false);
                // Because && short-circuits, the open-file question is asked only when output
                // succeeded, and the file named by createdFullFileName is opened only on Yes.
                if (await outputSokatsuHyo(true) && showMessageConfirmIfOpenSokatsuHyo() == MessageBoxResult.Yes)
                {
                    Process.Start(createdFullFileName);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 物件情報更新
        /// </summary>
        private async Task<bool> writeBukenInf()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The whole BukenInf object is sent as the request body.
            HttpResponseMessage response = await client.SendRequestAsync<UdtBukenInf>(this, "N010_SokatsuHyo.svc/UpdateSokatsuBuken", viewModel.BukenInf);
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed as a name of N010_WRITE_BUKEN_SOKATSU; Enum.Parse throws
            // if the text is not one of its names, so only a recognized non-success status reaches
            // the error message.
            if ((N010_WRITE_BUKEN_SOKATSU)Enum.Parse(typeof(N010_WRITE_BUKEN_SOKATSU), status) != N010_WRITE_BUKEN_SOKATSU.SUCCESS)
            {
                showWritingErrorMessage();
                return false;
            }
            return true;
        }

        #endregion

        #region サービス呼出

        /// <summary>
        /// 物件情報取得
        /// </summary>
        private async Task<UdtBukenInf> getBukenInf()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // BUKEN_NO is sent as an int? body; the reply is checked the same way as in
            // writeBukenInf before the object is read.
            HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "N010_SokatsuHyo.svc/GetBukenSokatsu", viewModel.BukenInf.BUKEN_NO);
            string status = ServiceUtility.GetStatus(response);
            if ((N010_GET_BUKEN_SOKATSU)Enum.Parse(typeof(N010_GET_BUKEN_SOKATSU), status) != N010_GET_BUKEN_SOKATSU.SUCCESS)
            {
                showGettingErrorMessage();
                return null;
            }
            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }

        #endregion
    }
}
