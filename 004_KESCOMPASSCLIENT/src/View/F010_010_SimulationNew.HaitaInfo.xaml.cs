/*
 * Asks the E010_Mitsumori web service to check or delete exclusion info for one property number
 * and turns the returned status into a boolean. GetHaitaInfo also records its result in the
 * IsHaitaOn field and, when another holder exists, fills haitaUserList; DelHaitaInfo changes
 * neither field.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

using BRATEFEN;
using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;

using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {

        #region メソッド

        /// <summary>
        /// 排他情報の取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>排他を取得できた場合 true</returns>
        private async Task<bool> GetHaitaInfo(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            // UCHIWAKE_NO is left null so only BUKEN_NO keys the request.
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<UdtKeyBukenUchiwakePrm>(this, "E010_Mitsumori.svc/GetHaitaInfo", prm);
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is null or names no member of
            // E010_GET_HAITA_INFO, so an unexpected status raises an exception instead of
            // returning.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA_EXIST)
            {
                // 他ユーザーが排他中
                IsHaitaOn = false;
                // haitaUserList is assigned only here, so after a later non-HAITA_EXIST call it
                // still holds the previous list.
                haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                // Any status other than HAITA_EXIST, not just a success status, is treated as
                // holding the exclusion.
                IsHaitaOn = true;
            }

            return IsHaitaOn;
        }

        /// <summary>
        /// 排他情報の削除
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>削除に成功した場合 true</returns>
        private async Task<bool> DelHaitaInfo(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<UdtKeyBukenUchiwakePrm>(this, "E010_Mitsumori.svc/DelHaitaInfo", prm);
            string status = ServiceUtility.GetStatus(response);

            // Any parsed status other than SUCCESS returns false; an unparseable status throws as
            // in GetHaitaInfo.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCCESS)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
