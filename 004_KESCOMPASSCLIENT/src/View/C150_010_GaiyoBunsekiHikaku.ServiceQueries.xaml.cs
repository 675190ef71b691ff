/*
 * Fetches the data this comparison window needs from web services: search conditions, project
 * info, analysis data for the selected projects, master analysis and unit-rate lists, the full
 * parameter list, and middle-item headers and details. Every method takes the shared
 * EsHttpClient.Instance, sends one request, reads the status text from the response and parses it
 * into an enum specific to that call. A failing status makes the method return null; otherwise the
 * response body is deserialized into the return type. Callers must therefore check for null before
 * using any result. The only form state read here is viewModel.SelectedBukenList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using ServiceUtility = BRATEFEN.Utility.ServiceUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C150_GaiyoBunsekiHikaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 検索条件情報を取得する。
        /// </summary>
        /// <param name="prm">検索条件</param>
        /// <returns>検索条件情報</returns>
        private async Task<WsGaiyoBunsekiHikaku> GetSearchConditions(WsRequestGaiyoBunsekiHikaku prm)
        {
            var tsuushin = EsHttpClient.Instance;
            // This call passes the window itself to the client, as the next two methods also do;
            // the methods further down use SendAbsoluteRequestAsync without it.
            var response = await tsuushin.SendRequestAsync(this, "C150_GaiyoBunsekiHikaku.svc/GetSearchConditions", prm);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text names no member of the enum, so an unexpected
            // status surfaces as an exception rather than as a null result.
            if ((ServiceStatusConstant.C150_GET_SEARCH_CONDITION)Enum.Parse(typeof(ServiceStatusConstant.C150_GET_SEARCH_CONDITION), status) == ServiceStatusConstant.C150_GET_SEARCH_CONDITION.NG)
            {
                // Null is the only failure signal; no error detail is passed back to the caller.
                return null;
            }
            return ServiceUtility.GetResponseObject<WsGaiyoBunsekiHikaku>(response);
        }
        /// <summary>
        /// 物件情報を取得する
        /// </summary>
        /// <param name="searchJoken">検索条件</param>
        /// <returns>検索物件情報</returns>
        private async Task<WsIOProjectBuken> GetProjectBuken(WsSearchProjectBuken searchJoken)
        {
            var tsuushin = EsHttpClient.Instance;
            // Although the route belongs to the C150 service, the status is checked against the
            // C010 project-search enum.
            var response = await tsuushin.SendRequestAsync(this, "C150_GaiyoBunsekiHikaku.svc/GetSearchBukenInf", searchJoken);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA), status) == ServiceStatusConstant.C010_GET_BUKEN_SEARCH_DATA.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsIOProjectBuken>(response);
        }

        /// <summary>
        /// 選択物件の概要分析情報データを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> GetGaiyoBunsekiJoho()
        {
            // 通信クラスの生成
            var tsuushin = EsHttpClient.Instance;
            // The request body is the view model's current selection, so SelectedBukenList must be
            // populated before this is awaited.
            var response = await tsuushin.SendRequestAsync<IEnumerable<UdtIOProjectBukenInf>>(this, "C150_GaiyoBunsekiHikaku.svc/GetGaiyoBunseki", viewModel.SelectedBukenList);
            var status = ServiceUtility.GetStatus(response);
            // Only NG is treated as failure; any other member of the enum falls through to
            // deserialization.
            if ((ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI), status) == ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI.NG)
            {
                return null;
            }
            IEnumerable<UdtGaiyoBunsekiJoho> buken = ServiceUtility.GetResponseObject<IEnumerable<UdtGaiyoBunsekiJoho>>(response);
            return buken;

        }
        /// <summary>
        /// マスタの概要分析情報一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstGaiyoBunsekiJoho>> GetMstKakeGaiyoBunsekiList(int? bukenNo, int? teikakeSedaiNo)
        {
            // 通信クラスの生成
            var tsuushin = EsHttpClient.Instance;
            // The request reuses the master maintenance object. Its list is set to an empty
            // sequence and the two keys are passed through unchanged, so either key may be null.
            var prm = new WsMstMainteGaiyoBunseki()
            {
                BukenNo = bukenNo,
                GaiyoBunsekiJohoList = Enumerable.Empty<UdtMstGaiyoBunsekiJoho>(),
                TeiKakeritsuSedaiNo = teikakeSedaiNo
            };

            var response = await tsuushin.SendAbsoluteRequestAsync("K0C0_MstBukenGaiyoBunseki.svc/GetMstBukenGaiyoBunseki", prm);
            // The status and the response object are both read from the same response before the
            // status is tested.
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            var ret = BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsMstMainteGaiyoBunseki>(response);

            // On NG the already-deserialized object is discarded and null is returned.
            if ((ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI), status) == ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI.NG)
            {
                return null;
            }
            // ToList copies the returned sequence into a list, so later enumeration does not go
            // back to the response object.
            return ret.GaiyoBunsekiJohoList.ToList();
        }
        /// <summary>
        /// パラメータ情報一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> GetParameterJohoAll()
        {
            var tsuushin = EsHttpClient.Instance;
            // No request body is sent; the service returns the full parameter list, which is
            // deserialized into the same type that GetGaiyoBunsekiJoho returns.
            var response = await tsuushin.SendAbsoluteRequestAsync("C150_GaiyoBunsekiHikaku.svc/GetParameterJohoAll");
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI_ALL)Enum.Parse(typeof(ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI_ALL), status) == ServiceStatusConstant.C150_GET_GAIYO_BUNSEKI_ALL.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGaiyoBunsekiJoho>>(response);
        }


        /// <summary>
        /// 中項目（属性）情報一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtReadSaimokuListRet>> GetChukomokuHeader()
        {
            var tsuushin = EsHttpClient.Instance;
            // The literal 0 is sent as the request body, and the result is parsed against the
            // saimoku status enum.
            var response = await tsuushin.SendAbsoluteRequestAsync("C150_GaiyoBunsekiHikaku.svc/GetChukomokuHeader", 0);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C150_GET_SAIMOKU)Enum.Parse(typeof(ServiceStatusConstant.C150_GET_SAIMOKU), status) == ServiceStatusConstant.C150_GET_SAIMOKU.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadSaimokuListRet>>(response);
        }

        /// <summary>
        /// 中項目情報詳細を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtUchiwakeDetail>> GetChukomokuDetailAll()
        {
            var tsuushin = EsHttpClient.Instance;
            // The literal 1 is sent as the request body. This differs from the 0 sent to the
            // header route above.
            var response = await tsuushin.SendAbsoluteRequestAsync("C150_GaiyoBunsekiHikaku.svc/GetChukomokuJohoAll", 1);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C150_GET_CHUKOMOKU_ALL)Enum.Parse(typeof(ServiceStatusConstant.C150_GET_CHUKOMOKU_ALL), status) == ServiceStatusConstant.C150_GET_CHUKOMOKU_ALL.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeDetail>>(response);
        }

        /// <summary>
        /// マスタの原単位情報一覧を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstGentani>> GetMstGentaniList(int? bukenNo, int? teikakeSedaiNo)
        {
            // 通信クラスの生成
            var tsuushin = EsHttpClient.Instance;
            // This method follows the same shape as GetMstKakeGaiyoBunsekiList, but uses the
            // unit-rate maintenance object and an empty unit-rate list.
            var prm = new WsMstMainteGentani()
            {
                BukenNo = bukenNo,
                GentaniJohoList = Enumerable.Empty<UdtMstGentani>(),
                TeiKakeritsuSedaiNo = teikakeSedaiNo
            };

            var response = await tsuushin.SendAbsoluteRequestAsync("K0C0_MstBukenGentani.svc/GetMstBukenGentani", prm);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            var ret = BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsMstMainteGentani>(response);

            // Unlike the other methods, which fail only on NG, this test accepts OK alone. Any
            // other status member, including one that is neither OK nor NG, yields null.
            if ((ServiceStatusConstant.K0C0_GET_GENTANI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_GET_GENTANI), status) != ServiceStatusConstant.K0C0_GET_GENTANI.OK)
            {
                return null;
            }
            // Only the list inside the response wrapper is returned; the echoed keys are dropped.
            return ret.GentaniJohoList.ToList();
        }
    }
}
