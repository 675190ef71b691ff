/*
 * Calls the E010_Mitsumori web service for the estimate screen through the shared EsHttpClient
 * instance. Each method posts one parameter object to one endpoint, reads the status string from
 * the response and parses it into that endpoint's own status enum. An NG status makes the method
 * return false. Otherwise the upsert and bulk-change calls return the bool in the response body,
 * and the lock check returns true.
 */
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Posts the property setting to UpsertBukenSeteiData. A non-NG status can still give
        /// false, because the result then comes from the bool in the response body.
        /// </summary>
        private async Task<bool> UpsertBukenSeteiData(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei updBukenSetei) {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"E010_Mitsumori.svc/UpsertBukenSeteiData", updBukenSetei);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Enum.Parse is case-sensitive here and throws if the status text is not a name in the
            // enum, so an unknown status raises an exception instead of returning false.
            if ((ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI), status) == ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.NG) {
                return false;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// Bulk unit price change, with the same status and body handling as the upsert.
        /// </summary>
        private async Task<bool> ChangeTankaIkatsu(WsChangeTankaIkatsuPrm prm){
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"E010_Mitsumori.svc/ChangeTankaIkatsu", prm);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU), status) == ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU.NG) {
                return false;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// Bulk quantity change, with the same status and body handling as the upsert.
        /// </summary>
        private async Task<bool> ChangeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm) {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"E010_Mitsumori.svc/ChangeSuryoIkatsu", prm);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU), status) == ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU.NG) {
                return false;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// The lock check is keyed by the current property number and breakdown number, so both
        /// must be set before the call.
        /// </summary>
        private async Task<bool> GetHaitaInfo(){
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm() {
                BUKEN_NO = this.BukenInfo.BUKEN_NO,
                UCHIWAKE_NO = this.CurrentUchiwakeNo
            };

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, @"E010_Mitsumori.svc/GetHaitaInfo", prm);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.NG) {
                // On NG, the response body is read as the list of lock records and kept in
                // _haitaList for the caller. On other statuses the list is left unchanged.
                this._haitaList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                return false;
            }

            // Success does not read the response body.
            return true;
        }

    }
}
