/*
 * Handles the expansion button on the cover-sheet screen and fetches rounding detail lists from
 * the service. The click handler opens E100_042_Tenkai modally and goes on only if that dialog set
 * hyoshiTenkaiPrm. It then requires updateHyoshiData to succeed, sends the parameter to
 * Update_HyoshiTenkai, and calls loadHyoshiData. Finally it recalculates total rows for each kind
 * in motoTeiKbnList. GetHasuKbnDetailList picks one of two service calls depending on whether
 * ioBukenSetei has a BUKEN_NO.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using KRibbon = Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {
        private async void tenkaibtn_Click(object sender, RoutedEventArgs e)
        {
            var hyoshiTenkai = new E100_042_Tenkai();
            hyoshiTenkai.Owner = this;
            hyoshiTenkai.ShowDialog();

            // Reached only after the dialog closes, because ShowDialog blocks until then.
            this.Show();

            // When the dialog leaves hyoshiTenkaiPrm null, the handler does nothing further.
            if (hyoshiTenkai.hyoshiTenkaiPrm != null)
            {
                // A false result ends the handler here and shows no message in this method.
                bool result = await updateHyoshiData();

                if (result)
                {
                    // The dialog's parameter is stamped with this window's projectBuken.BUKEN_NO
                    // and hyoshiNo, so the request uses the numbers from this screen and not any
                    // set in the dialog.
                    hyoshiTenkai.hyoshiTenkaiPrm.BUKEN_NO = this.projectBuken.BUKEN_NO;
                    hyoshiTenkai.hyoshiTenkaiPrm.HYOSHI_NO = this.hyoshiNo;

                    var httpClient = EsHttpClient.Instance;

                    var response = await httpClient.SendRequestAsync<UdtHyoshiTenkaiPrm>(
                        this,
                        "E100_Hyoshi.svc/Update_HyoshiTenkai",
                         hyoshiTenkai.hyoshiTenkaiPrm);
                    var status = ServiceUtility.GetStatus(response);
                    // Enum.Parse throws if status is null or is not a name in E100_HYOSHI_INSATSU.
                    // Only the ERROR value stops the flow; every other value goes on to the
                    // reload.
                    if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(
                            typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), status)
                        == ServiceStatusConstant.E100_HYOSHI_INSATSU.E100_HYOSHI_INSATSU_ERROR)
                    {
                        MessageBox.Show(
                            Message.EE100_002,
                            Display.DLG_UPDATE_ERROR,
                            MessageBoxButton.OK
                            , MessageBoxImage.Error);

                        return;
                    }

                    // If the reload fails, this window closes with DialogResult false instead of
                    // showing stale data.
                    var initUCResult = await this.loadHyoshiData();

                    if (!initUCResult)
                    {
                        MessageBox.Show(
                            Message.EZ999_003,
                            Display.DLG_LOAD_ERROR,
                            MessageBoxButton.OK
                            , MessageBoxImage.Error);
                        this.DialogResult = false;
                        this.Close();
                        return;
                    }

                    // Each kind code indexes propDispUchiwakeList, so every code in motoTeiKbnList
                    // must be a key there.
                    foreach (var item in this.motoTeiKbnList)
                    {
                        int teiKbn = item.HANYO_MEISHO_KBN.Value;
                        ObservableCollection<DObjHyoshiView> dorisyo
                            = this.propDispUchiwakeList[teiKbn];
                        // Indexes are captured before filtering so they stay the row positions in
                        // the full list. For example, if rows 1 and 3 match, calcTotalRow runs for
                        // row 1 and then for row 3.
                        var kanriRows = dorisyo
                            .Select((n, index) => new { index, n })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(X => X.Value.KanriRowType == "M"
                                && X.Value.HyoshiKihon.UPDATE_CD != "D"
                                && X.Value.HyoshiKihon.UPDATE_CD != "GD"
                                && X.Value.HyoshiKihon.ZOKUSEI_CD == "K")
                            .OrderBy(X => X.Key)
                            .Select(X => X.Key);
                        foreach (int row in kanriRows)
                        {
                            this.calcTotalRow(row, teiKbn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no list is obtained, so callers must check for null.
        /// </summary>
        public async Task<IEnumerable<UdtMstHasuKbnDetail>> GetHasuKbnDetailList()
        {
            IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetails = null;

            var httpClient = EsHttpClient.Instance;
            String status = null;

            // With a BUKEN_NO, only the NONE_ERROR status gives null and any other status is read
            // as a list. Without one, only SUCCESS is read as a list.
            if (this.ioBukenSetei.BUKEN_NO != null)
            {
                var response = await httpClient.SendRequestAsync<int?>(
                this,
                "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList",
                this.ioBukenSetei.BUKEN_NO);
                status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                        typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status)
                     == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.K0B0_GET_HASUKBN_NONE_ERROR)
                {
                    hasuKbnDetails = null;
                }
                else
                {
                    hasuKbnDetails =
                        ServiceUtility
                        .GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }
            else
            {
                // This overload sends no request body.
                var response = await httpClient.SendRequestAsync(
                this,
                "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");
                status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                        typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status)
                     == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.K0B0_GET_HASUKBN_SUCCESS)//データ取得成功
                {
                    hasuKbnDetails =
                        ServiceUtility
                        .GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
                }
            }
            return hasuKbnDetails;
        }

        /// <summary>
        /// A struct that groups an int kind, an untyped control and data reference, a CellRange, a
        /// row list and a flag. Assigning it copies the fields, but the List and object fields
        /// still point to the same instances.
        /// </summary>
        private struct typeCopyBuffer
        {
            public int CopyKbn;
            public object UserControl;
            public CellRange SelectRange;
            public List<DObjHyoshiView> RowData;
            public object CopyData;
            public bool CopyExeFlg;
        }
    }
}
