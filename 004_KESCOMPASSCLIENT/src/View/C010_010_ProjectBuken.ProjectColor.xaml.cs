/*
 * Handles several actions of this screen: reading the server version, exporting the row selected
 * in bukenSpread to an Excel file, re-reading collected data for SelectedBkList, recoloring a
 * project or a BUKEN row, and showing HAITA information for a BUKEN row. The handlers read the
 * current selection and activeMode, then call web services through the shared EsHttpClient
 * instance. Each service call turns the returned status text into a constant with Enum.Parse and
 * reads the response object only when that status allows it.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Model;
using System.Windows.Markup;
using Microsoft.Win32;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken
    {
        private async Task<string> getServerVersion()
        {
            var client = EsHttpClient.Instance;
            // No request payload is sent, and the response is read as a string.
            var response = await client.SendRequestAsync<string>(this, "C010_ProjectBuken.svc/GetServerVersion", null);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text names no member of the enum. Only the Error
            // status yields null; any other status reads the response object.
            if ((ServiceStatusConstant.C010_GET_SERVER_VERSION)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_SERVER_VERSION), status) == ServiceStatusConstant.C010_GET_SERVER_VERSION.Error)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<string>(response);
        }

        private async void ucLayoutReport_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Title = "Excel出力" };
            dialog.DefaultExt = ".xlsx";
            dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // With no row selected, or a selected item of another type, the handler ends without
            // showing the save dialog.
            if (((GcSpreadGrid)this.bukenSpread).SelectedItem is UdtIOProjectBukenInf_List selected)
            {
                // The suggested file name is BUKEN_NM_1 passed first through UpdateFileName and
                // then through UpdateFileNameZenkaku.
                dialog.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileName(selected.BUKEN_NM_1));
                // ShowDialog returns a nullable bool, so a cancelled dialog and a null result both
                // skip the export.
                if (dialog.ShowDialog() == true)
                {
                    try
                    {
                        // The wait cursor and the disabled window are set before the await so the
                        // user cannot start a second export meanwhile. The finally block restores
                        // both even if SynomexExcelcreate throws.
                        Mouse.OverrideCursor = Cursors.Wait;
                        this.IsEnabled = false;

                        H120_SynomexExcelOut work = new H120_SynomexExcelOut();
                        await work.SynomexExcelcreate(dialog.FileName, selected.BUKEN_NO, this);
                    }
                    finally
                    {
                        Mouse.OverrideCursor = null;
                        this.IsEnabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 収集連携した物件で最新版があるかどうかチェックする
        /// </summary>
        private async void UpdateKmKensaVersion()
        {
            // Returns quietly when nothing is selected, since the BUKEN_NO comes from
            // SelectedBkList.
            if (SelectedBkList == null)
            {
                return;
            }

            //物件居 KM検査ﾊﾞｰｼﾞｮﾝを取得する。
            var readBukenDataRecord = new C000_ReadBukenDataRecord(((UdtIOProjectBukenInf)SelectedBkList).BUKEN_NO);
            await readBukenDataRecord.getBukenDataForCollect();
        }

        /// <summary>
        /// ｶﾗｰﾊﾟﾚｯﾄの表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async Task btnProjectColor_Click(object sender, RoutedEventArgs e)
        {
            // When chkMovePjBkInf(true, true) returns false, the color dialog is never shown.
            if (!await this.chkMovePjBkInf(true, true))
            {
                return;
            }

            var colorDialog = new KColorDialog();
            var dialogResult = colorDialog.ShowDialog();
            // KColorDialog reports its result with the Windows Forms DialogResult, not the WPF
            // bool?.
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Only the PROJECT and BUKEN modes act. Any other mode closes the dialog without a
                // change.
                switch (this.activeMode)
                {
                    case PJ_BK_MODE.PROJECT:
                        // The project record passed on is a new UdtProjectInf built from GetCopy()
                        // of SelectedPjList.
                        await this.setOyaBukenColorAsync(new UdtProjectInf(((UdtIOProjectBukenInf)SelectedPjList).GetCopy()), colorDialog);
                        break;
                    case PJ_BK_MODE.BUKEN:
                        this.setBukenColorAsync(((GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List, colorDialog);
                        break;
                }
            }
        }

        /// <summary>
        /// 親物件情報の色更新
        /// </summary>
        /// <param name="oyaBukenInf"></param>
        /// <param name="colorDialog"></param>
        private async Task setOyaBukenColorAsync(UdtProjectInf oyaBukenInf, KColorDialog colorDialog)
        {
            // The chosen ARGB value is written into PROJECT_COLOR before the save is requested.
            oyaBukenInf.PROJECT_COLOR = colorDialog.ColorARGB;
            var result = await this.updateOyaBukenInfoAsync(oyaBukenInf);
            if (result == CommonConstant.RESULT.SUCCESS)
            {
                // The spread is refreshed only after a successful save.
                await refreshOyaBukenSpread(oyaBukenInf, false, -1);
            }
            else
            {
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private async Task<CommonConstant.RESULT> updateOyaBukenInfoAsync(UdtProjectInf oyaBukenInf)
        {
            // A null result from updateProjectInfAsync counts as a failed save and maps to
            // RESULT.FAILED.
            var projectInstance = await this.updateProjectInfAsync(oyaBukenInf);
            if (projectInstance == null)
            {
                MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                return CommonConstant.RESULT.FAILED;
            }

            return CommonConstant.RESULT.SUCCESS;
        }

        /// <summary>
        /// 割以前の見積情報表示処理
        /// ②割前物件マスタから、親物件番号=物件番号となる資料をリストに表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async Task btnConHn_Click(object sender, RoutedEventArgs e)
        {
            // In the default case this new instance is kept, so the request below is sent with
            // whatever BUKEN_NO it holds.
            var bukenInfoItemSource = new UdtIOProjectBukenInf_List();
            IEnumerable<UdtUchiwakeHaitaRet> kKenmenHaitaInfoList = null;
            switch (this.activeMode)
            {
                // FOLDER and PROJECT modes end here without any service request.
                case PJ_BK_MODE.FOLDER:
                    return;
                case PJ_BK_MODE.PROJECT:
                    return;
                case PJ_BK_MODE.BUKEN:
                    // The `as` cast gives null when no row is selected, which skips the whole
                    // request block below.
                    bukenInfoItemSource = ((GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;
                    break;
                default:
                    break;
            }

            if (bukenInfoItemSource != null)
            {
                UdtKeyBukenUchiwakePrm param = new UdtKeyBukenUchiwakePrm();
                param.BUKEN_NO = bukenInfoItemSource.BUKEN_NO;
                // UCHIWAKE_NO is left null, so BUKEN_NO is the only key set in the request.
                param.UCHIWAKE_NO = null;

                var client = EsHttpClient.Instance;
                var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/ReadHaitaInfo", param);
                var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                // Only the Response status fills the list. Any other parsed status leaves it null,
                // which leads to the information message.
                if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.Response)
                {
                    kKenmenHaitaInfoList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                }


                // A non-null but empty list still opens the dialog; only a null list shows the
                // message.
                if (kKenmenHaitaInfoList != null)
                {
                    var naigaiDialog = new Z010_010_HaitaInfo(kKenmenHaitaInfoList, true);
                    naigaiDialog.Owner = this;
                    // The dialog is owned by this window and centred over it, and ShowDialog
                    // blocks until it closes.
                    naigaiDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    naigaiDialog.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Message.IZ010_004, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }
    }
}
