/*
 * Reads master data shared by the master screens through the EsHttpClient singleton. Every method
 * sends the same all-rows key, each to a different service endpoint. The two master-list reads
 * absorb failures and hand back an empty list, so callers can bind the result directly. The tree
 * read throws on failure and otherwise filters rows by layer number. No state is kept between
 * calls, so the methods can run in any order or concurrently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタ画面が共通に読む部材名称・摘要情報・名称摘要ツリーの取得（名称摘要サービス、論点Bサービス）
    /// </summary>
    public class GetMasterInfoDac
    {
        /// <summary>
        /// 全件を求める名称摘要キー（名称・摘要 CD なしの1件）
        /// </summary>
        private static WsMstMeishoTekiyoKey allKey()
        {
            // A new key is built on each call, so no caller can mutate a key another call is still
            // using; the one parameter in it has no name or summary code set.
            return new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() } };
        }

        /// <summary>
        /// 部材名称マスタ（異常時は空）
        /// </summary>
        public async Task<IEnumerable<UdtMstBuzaiMeisho>> getMstBuzaiMeisho()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.K0E0_MST_MEISHO_TEKIYO_GET_MST_MEISHO_LIST, allKey());
            string status = ServiceUtility.GetStatus(response);
            // An empty status or any parsed value other than SUCCESS yields an empty list. A
            // status string that is not a member of the enum makes Enum.Parse throw, and that
            // exception is not caught here.
            if (string.IsNullOrEmpty(status) || (K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(K0E0_GET_MST_MEISHO_LIST), status) != K0E0_GET_MST_MEISHO_LIST.SUCCESS)
            {
                return new List<UdtMstBuzaiMeisho>();
            }
            // Even with a SUCCESS status, a body that deserializes to null becomes an empty list,
            // so callers never receive null.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) ?? new List<UdtMstBuzaiMeisho>();
        }

        /// <summary>
        /// 部材摘要情報マスタ（異常時は空）
        /// </summary>
        public async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getMstBuzaiTekiyoInf()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.K0E0_MST_MEISHO_TEKIYO_GET_MST_TEKIYO_INFO_LIST, allKey());
            string status = ServiceUtility.GetStatus(response);
            // Uses the same status rule as getMstBuzaiMeisho: an empty or non-SUCCESS status gives
            // an empty list.
            if (string.IsNullOrEmpty(status) || (K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(K0E0_GET_MST_TEKIYO_INFO_LIST), status) != K0E0_GET_MST_TEKIYO_INFO_LIST.SUCCESS)
            {
                return new List<UdtMstBuzaiTekiyoInf>();
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response) ?? new List<UdtMstBuzaiTekiyoInf>();
        }

        /// <summary>
        /// 名称摘要ツリーのうち指定の階層NOの行（異常時は例外）
        /// </summary>
        public async Task<IEnumerable<UdtMeishoTekiyoTree>> getMstMeishoTekiyoTree(List<int> kaisoNoList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.K0E0_MST_ISHIKI_B_GET_MEISHO_TEKIYO_TREE, allKey());
            string status = ServiceUtility.GetStatus(response);
            // The body is deserialized before the status check so that a null tree can fall into
            // the same failure branch as a bad status.
            IEnumerable<UdtMeishoTekiyoTree> tree = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            if (string.IsNullOrEmpty(status) || (K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(K0E0_GET_MEISHO_TEKIYO_TREE), status) != K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS || tree == null)
            {
                // The message joins the endpoint constant and the raw status with a space; an
                // empty status leaves the text ending in that space.
                throw new InvalidOperationException(ServiceConstant.K0E0_MST_ISHIKI_B_GET_MEISHO_TEKIYO_TREE + " " + status);
            }
            // A null KAISO_NO is treated as 0, so such rows match only when kaisoNoList contains
            // 0. ToList runs the filter now, so the returned rows do not change if kaisoNoList is
            // modified later.
            return tree.Where(t => kaisoNoList.Contains(t.KAISO_NO ?? 0)).ToList();
        }
    }
}
