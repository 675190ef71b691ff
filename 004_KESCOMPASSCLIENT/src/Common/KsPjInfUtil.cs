/*
 * Fills a default into project information before use, returning a completed task whose result
 * says whether there was project information to fill.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 案件情報の設定
    /// </summary>
    public static class KsPjInfUtil
    {
        /// <summary>
        /// 営業所レイアウトNoが未設定の場合、既定 (0) にする
        /// </summary>
        public static Task<bool> SetEigyoshoMeisyoNoLayoutNo(UdtProjectInf pjInf)
        {
            if (pjInf == null)
            {
                return Task.FromResult(false);
            }
            // An existing value, including 0, is kept; only null is replaced.
            if (pjInf.BUKEN_EIGYOSHO_LAYOUT_NO == null)
            {
                pjInf.BUKEN_EIGYOSHO_LAYOUT_NO = 0;
            }
            return Task.FromResult(true);
        }
    }
}
