/*
 * Two static helpers for the analysis screen. The first posts the search parameters to a service
 * and either returns null on an error status or unpacks the response into the result object. The
 * second looks up a property's generation management name by matching its SEDAI_KANRI_NO against
 * the list from getSedaiKanriListAsync.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using System.Net.Http;
using System.Net.Http.Headers;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// G090.物件分析表出力画面で使用しているModelクラスです。
    /// </summary>
    public partial class G090_Bunseki
    {
        #region 単純関数

        /// <summary>全体諸経費と実効還元率を取得する</summary>
        /// <param name="param">Web-API検索条件情報</param>
        /// <returns>全体諸経費と実効還元率</returns>
        public static async Task<UdtTotalShokeihiAndRT> readTotalShokeihiAndRT(UdtBunsekiParam param)
        {
            var response = await Common.Utility.EsHttpClient.Instance.SendRequestAsync<UdtBunsekiParam>(
                (System.Windows.Window)null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadTotalShokeihiAndRT", param, "readTotalShokeihiAndRT"
            );

            //ステータス判定
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException for a status string that names no enum member,
            // so only a parsed ERROR value leads to null. Every other status goes on to
            // deserialization.
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR)
            {
                // Null is the error signal here, so callers must check for it before use.
                return null;
            }

            //レスポンスの全体諸経費と実効還元率を返却
            return ServiceUtility.GetResponseObject<UdtTotalShokeihiAndRT>(response);
        }

        #endregion

        #region 共通関数

        /// <summary>世代管理名称の取得</summary>
        /// <param name="bukenInfo">物件情報</param>
        /// <returns>世代管理名称</returns>
        public static async Task<string> getSedaiKanriNmAsync(UdtBukenInf bukenInfo)
        {
            var sedaiKanriNo = bukenInfo.SEDAI_KANRI_NO;
            var list = await getSedaiKanriListAsync(bukenInfo);
            // First throws InvalidOperationException when no list entry has the property's number.
            // When several entries match, the earliest one's name is returned.
            return list.Where(a => a.SEDAI_KANRI_NO == sedaiKanriNo).Select(a => a.SEDAI_KANRI_NM).First();
        }

        #endregion
    }
}
