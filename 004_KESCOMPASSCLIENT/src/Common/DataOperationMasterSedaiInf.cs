/*
 * Fetches generation-management master rows from the server for a branch, billing party, estimate
 * party and target, optionally narrowed to one estimate period. Callers share one instance, and
 * the period-free lookup reuses the same request with a null period. Both return null when the
 * service reports its error status, and otherwise the deserialized list typed as object.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 世代管理・提出掛率管理のマスタ情報の取得
    /// </summary>
    public class DataOperationMasterSedaiInf
    {
        /// <summary>唯一のインスタンス</summary>
        public static DataOperationMasterSedaiInf Instance { get; } = new DataOperationMasterSedaiInf();

        /// <summary>
        /// 支店・請求先・見積先・対象・見積期に合う世代管理の一覧 (取得できない場合は null)
        /// </summary>
        public async Task<object> SelectMasterSedaiInfAsync(string caller, string shitenCd, string seikyusakiCd, string mitsumoriSakiCd, string objectCd, int? mitsumorikiKbn)
        {
            // The five filters travel in one project/unit record; a null period is sent as is,
            // which the period-free variant depends on.
            var prm = new UdtIOProjectBukenInf { SHITEN_CD = shitenCd, SEIKYUSAKI_CD = seikyusakiCd, MITSUMORI_SAKI_CD = mitsumoriSakiCd, OBJECT_CD = objectCd, MITSUMORIKI_KBN = mitsumorikiKbn };
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", prm, caller);
            // Only the service's specific ERROR status maps to null; any other status falls
            // through to deserializing the body.
            if (ServiceUtility.GetStatus(response) == ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI.ERROR.ToString())
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
        }

        /// <summary>
        /// 支店・請求先・見積先・対象に合う提出掛率管理の一覧 (見積期を問わない世代管理の一覧)
        /// </summary>
        public Task<object> SelectMasterTeiKakeAsync(string caller, string shitenCd, string seikyusakiCd, string mitsumoriSakiCd, string objectCd)
        {
            return SelectMasterSedaiInfAsync(caller, shitenCd, seikyusakiCd, mitsumoriSakiCd, objectCd, null);
        }
    }
}
