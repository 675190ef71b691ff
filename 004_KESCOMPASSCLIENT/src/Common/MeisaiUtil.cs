/*
 * Fetches one set of statement data (lines, details and notes) from the server for a given key,
 * and deserializes it only when the service reports success.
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
    /// 明細書データの取得
    /// </summary>
    public static class MeisaiUtil
    {
        /// <summary>
        /// 明細書データ（明細・明細詳細・摘要）を1件取得します（E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiData）。
        /// </summary>
        /// <param name="key">明細書検索キー</param>
        /// <returns>明細書データ（取得できなかった場合null）</returns>
        public static async Task<DObjMeisaiRec> getRecodeAsync(UdtKeyMeisaiInfPrm key)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E015_KENSAKU_CHIKAN_GET_MEISAI_DATA_LIST, key);
            string status = ServiceUtility.GetStatus(response);
            // The status text is parsed into the statement-data status enum; any value other than
            // OK returns null, and a status text that is not one of the enum's names makes
            // Enum.Parse throw.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA.OK)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<DObjMeisaiRec>(response);
        }
    }
}
