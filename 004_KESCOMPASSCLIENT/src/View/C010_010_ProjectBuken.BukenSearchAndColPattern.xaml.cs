/*
 * Two async helpers post a request object to a service endpoint through the shared EsHttpClient
 * singleton, read the status string from the response and parse it into that endpoint's status
 * enum, and then either return null or deserialize the response body. The search helper gives null
 * only when the status is NG, while the column-pattern helper gives null for any status other than
 * SUCCESS, so callers must check for null.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using Infragistics.Controls.Charts;
using Infragistics.Windows.DockManager.Events;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 案件情報リストを取得する
        /// </summary>
        /// <param name="searchJoken">検索条件</param>
        /// <returns>案件情報</returns>
        private async Task<WsIOProjectBuken> searchProjectBukenAsync(WsSearchProjectBuken searchJoken, string name = null)
        {
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The window instance is passed with the request; the search conditions object is the
            // body.
            HttpResponseMessage response = await httpClient.SendRequestAsync<WsSearchProjectBuken>(this, "C010_ProjectBuken.svc/GetBukenSearch", searchJoken);

            // ステータスチェック
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string matches no member of the enum, so an unknown
            // status raises an exception instead of returning null.
            if ((ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA), status) ==
                 ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA.NG)
            {
                // Null here means the service reported NG; any other status goes on to
                // deserialization.
                return null;
            }

            // 戻り値取得
            var outputObj = ServiceUtility.GetResponseObject<WsIOProjectBuken>(response);

            // 戻り値
            return outputObj;
        }

        /// <summary>
        /// 表示カラムパターンを取得する
        /// </summary>
        /// <param name="prm">検索パラメータ</param>
        /// <returns>カラムパターン情報リスト</returns>
        private async Task<IEnumerable<UdtIOColumnPattern>> getColPtn(WsDispColPatternPrm prm)
        {
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Same request pattern as the search, against the column-pattern service.
            HttpResponseMessage response = await httpClient.SendRequestAsync<WsDispColPatternPrm>(this, "X030_DispColPattern.svc/GetColPattern", prm);

            // ステータスチェック
            var status = ServiceUtility.GetStatus(response);
            // This check is stricter than the search: any status other than SUCCESS, not just NG,
            // yields null.
            if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), status) !=
               ServiceStatusConstant.X030_GET_COL_PATTERN.SUCCESS)
            {
                return null;
            }

            // The body is read as a List and handed back as IEnumerable.
            return ServiceUtility.GetResponseObject<List<UdtIOColumnPattern>>(response);
        }
    }
}
