/*
 * Declares private enumerations for the print options of G010_010_MitsumoriShoshiki and fetches
 * the Hyoshi list for a given bukenNo_param from a web service. GetHyoshiList sends the number to
 * the Read_HyoshiList endpoint and maps the returned status string onto the E100_HYOSHI_INSATSU
 * enum. It returns null for the NORMAL_END_NO_DATA status. Otherwise it returns the deserialized
 * list after passing it through CommonUtility.DeepCopy.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using KCheckBox = SYMETEC_CLIENT_CUSTOM.KCheckBox;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {

        #region 列挙型

        /// <summary>
        /// 印字一式区分 列挙体
        /// </summary>
        private enum G010_020_ISHIKIBUSTU_KONKYO_INJI_KBN
        {
            /// <summary>
            /// The values skip 3 and 4, so ISSHUKI_INJI_MASTER is 5 rather than 3. Any stored or
            /// cast integer must match these explicit numbers, not the position of the member.
            /// </summary>
            ISSHUKI_INJI_MEISAI = 0,
            ISSHUKI_INJI_ISSHIKI = 1,
            ISSHUKI_INJI_ISSHIKIMEISAI = 2,
            ISSHUKI_INJI_MASTER = 5
        }

        private enum G010_020_KOBETSU_INSATSU_HANI_SITEI
        {
            /// <summary>
            /// The members carry explicit values from 0 to 2, so a cast to int gives the same
            /// number, e.g. KOBETSU_HANI_PAGE becomes 2.
            /// </summary>
            KOBETSU_HANI_ALL = 0,
            KOBETSU_HANI_KOBETSU = 1,
            KOBETSU_HANI_PAGE = 2
        }

        private enum G010_020_HIZUKE_SHAMEI
        {
            HIDUKESHAMEI_HIDUKE = 0,
            HIDUKESHAMEI_SHAMEI = 1
        }

        private enum G010_020_KIJYUN_SURYO_RENDO
        {
            /// <summary>
            /// This enum has the same member names and values as G010_020_HOOTER_HYOJI_NAIYO. They
            /// are still distinct types, so comparing a value of one with the other needs a cast.
            /// </summary>
            FOOTER_KOSHUMEI = 0,
            FOOTER_PAGEKIGO = 1,
            FOOTER_SHITEN_KAISHA = 2
        }

        private enum G010_020_HOOTER_HYOJI_NAIYO
        {
            FOOTER_KOSHUMEI = 0,
            FOOTER_PAGEKIGO = 1,
            FOOTER_SHITEN_KAISHA = 2
        }

        private enum G010_020_UCHIWAKE_KIGO_SPREAD_COl_NO
        {
            /// <summary>
            /// The values run from 0 to 4 with no gaps, e.g. UCHIWAKE_KIGO_SRD_MOJI is 4.
            /// </summary>
            UCHIWAKE_KIGO_SRD_KAISO = 0,
            UCHIWAKE_KIGO_SRD_KIGO = 1,
            UCHIWAKE_KIGO_SRD_ICHI1 = 2,
            UCHIWAKE_KIGO_SRD_ICHI2 = 3,
            UCHIWAKE_KIGO_SRD_MOJI = 4
        }

        private enum G010_020_TEMPLATE_KBN
        {
            /// <summary>
            /// There are eleven templates numbered 0 through 10 with no gaps. TEMPLET_SHANAI_Y is 9
            /// and TEMPLET_SHANAI_T is 10.
            /// </summary>
            TEMPLET_MITSUMORI_A4_Y1_17 = 0,
            TEMPLET_MITSUMORI_A4_Y1_18 = 1,
            TEMPLET_MITSUMORI_A4_Y1_19 = 2,
            TEMPLET_MITSUMORI_A4_Y2_17 = 3,
            TEMPLET_MITSUMORI_A4_Y2_18 = 4,
            TEMPLET_MITSUMORI_A4_Y2_19 = 5,
            TEMPLET_MITSUMORI_A4_T_24 = 6,
            TEMPLET_MITSUMORI_A4_T_25 = 7,
            TEMPLET_MITSUMORI_A4_T_26 = 8,
            TEMPLET_SHANAI_Y = 9,
            TEMPLET_SHANAI_T = 10
        }

        private enum G010_020_INJI_ICHI_KBN
        {
            BIKO_INJI_JODAN = 0,
            BIKO_INJI_GEDAN = 1,
            BIKO_INJI_NOT = 2
        }

        #endregion

        /// <summary>
        /// 表紙一覧を取得
        /// </summary>
        /// <param name="bukenNo_param">物件No</param>
        /// <returns>表紙一覧（対象データなしの場合はnull）</returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOHyoshiList>> GetHyoshiList(int bukenNo_param)
        {

            // The call uses the shared EsHttpClient.Instance, and the request body is the
            // bukenNo_param integer.
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<int>(this, "E100_Hyoshi.svc/Read_HyoshiList", bukenNo_param);

            // 処理結果コードを判定
            string returnCode = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if returnCode names no E100_HYOSHI_INSATSU member. An unexpected
            // status therefore surfaces as an exception, not as a null result.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), returnCode)
                == ServiceStatusConstant.E100_HYOSHI_INSATSU.NORMAL_END_NO_DATA)
            {
                //対象データなし
                return null;
            }
            // Every status other than NORMAL_END_NO_DATA reaches this point. The response body is
            // read as the list type and then passed through CommonUtility.DeepCopy.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOHyoshiList> IOHyoshiList = CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOHyoshiList>>(response));

            return IOHyoshiList;
        }
    }
}
