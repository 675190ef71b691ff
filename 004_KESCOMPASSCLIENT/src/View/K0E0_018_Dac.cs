/*
 * Fetches the B master rows for one property number from the B service. It returns them only when
 * the reported status is SUCCESS. In every other case, or when the body gives no object, it
 * returns an empty list, so callers never get null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_018] 論点Bマスタの取得（論点Bサービス）
    /// </summary>
    public class K0E0_018_Dac
    {
        /// <summary>
        /// 物件の論点Bマスタ（異常時は空）
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        public async Task<IEnumerable<UdtMstIshikiB>> getMstIshikiB(int? bukenNo)
        {
            // bukenNo must hold a value. Reading .Value on a null int? throws before any request
            // is sent.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.K0E0_MST_ISHIKI_B_GET_MST_ISHIKI_B_LIST, bukenNo.Value);
            string status = ServiceUtility.GetStatus(response);
            // An empty status counts as failure. A non-empty status must name a member of
            // K0E0_MST_ISHIKI_B, because Enum.Parse throws for any other text.
            if (string.IsNullOrEmpty(status) || (K0E0_MST_ISHIKI_B)Enum.Parse(typeof(K0E0_MST_ISHIKI_B), status) != K0E0_MST_ISHIKI_B.SUCCESS)
            {
                return new List<UdtMstIshikiB>();
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiB>>(response) ?? new List<UdtMstIshikiB>();
        }
    }
}
