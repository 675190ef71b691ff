/*
 * Fetches one breakdown document for a search key from the server. Returns null when the service
 * reports anything but OK.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 物件内訳書データの取得
    /// </summary>
    public static class UchiwakeUtil
    {
        /// <summary>
        /// 物件内訳書データ（内訳・明細・摘要）を1件取得します（E015_UchiwakeMeisaiKensakuChikan.svc/GetUchiwakeData）。
        /// </summary>
        /// <param name="key">内訳書検索キー</param>
        /// <returns>内訳書データ（取得できなかった場合null）</returns>
        public static async Task<DObjUchiwakeRec> getRecodeAsync(UdtKeyBukenUchiwakePrm key)
        {
            // The key is sent as the request body to the fixed breakdown-data endpoint.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E015_KENSAKU_CHIKAN_GET_UCHIWAKE_DATA_LIST, key);
            string status = ServiceUtility.GetStatus(response);
            // The status text must be a member name of the enum; any other text makes Enum.Parse
            // throw instead of returning null.
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.OK)
            {
                return null;
            }
            // The body is read only after the status has been confirmed as OK.
            return ServiceUtility.GetResponseObject<DObjUchiwakeRec>(response);
        }
    }
}
