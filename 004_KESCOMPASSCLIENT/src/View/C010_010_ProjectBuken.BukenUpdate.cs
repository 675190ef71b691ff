/*
 * Writes buken info through the C030 update service and returns the object the service sends back.
 * It returns that object only when the status parses to SUCCESS; every other status yields null.
 */
using System;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧から物件情報を書き込む
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 物件情報を書き込み、書き込んだ物件情報 (応答) を返す (成功以外・応答がない場合は null)
        /// </summary>
        private async Task<UdtBukenInf> updateProjectBukenAsync(UdtBukenInf bukenInf)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C030_BUKENUPDATE_UPDATE_BUKEN_INF, bukenInf);
            // The status string is converted with Enum.Parse into the C030 enum before the
            // comparison.
            if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), ServiceUtility.GetStatus(response)) != ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }
    }
}
