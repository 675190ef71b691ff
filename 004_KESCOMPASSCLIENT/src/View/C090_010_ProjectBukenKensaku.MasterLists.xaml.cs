/*
 * Four async helpers fetch master lists for the project property search window: name-master
 * entries, branches, generation-management rows and users. Each sends a request to its service
 * through the shared EsHttpClient instance and reads a status string from the response. If the
 * status is FAILURE, the helper returns null. Otherwise it deserializes the response body into a
 * list. Only the name-master helper sends a request body. The helpers share no state besides the
 * client, and no call order between them is needed. Callers must treat null as failure.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region [USING一覧]
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    #endregion [USING一覧]

    /// <summary>
    /// プロジェクト物件検索画面
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region [Method]

        #region [集計区分名マスタ取得]

        /// <summary>
        /// 区分名マスタの取得
        /// </summary>
        /// <param name="kbnMeiList">区分名リスト</param>
        /// <returns>集計区分名</returns>
        private async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(System.Collections.Generic.IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 戻り値
            System.Collections.Generic.IEnumerable<UdtHanyoNameRet> retList = null;

            // 区分名マスタ取得Serviceの引数クラスのインスタンス化
            WsHanyoMeisho Ws1060res = new WsHanyoMeisho
            {
                HanyoMeishoList = kbnMeiList,
                OptionCd = KengenUtility.GetOptionCode()
            };
            EsHttpClient browser = EsHttpClient.Instance;
            // The request body carries the caller's name keys and the option code from
            // KengenUtility, so the server can filter by both.
            System.Net.Http.HttpResponseMessage res = await browser.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", Ws1060res);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(res);
            // The status text is parsed into this service's own enum, and only FAILURE returns
            // early; any other member goes on to read the body. If the text matches no member,
            // Enum.Parse throws instead of returning null.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE)
            {
                // retList has not been assigned yet, so a failed call reaches the caller as null
                // rather than as an empty list.
                return retList;
            }

            // The body is read only after the status check passes, so deserialization is never
            // tried on a FAILURE response.
            retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtHanyoNameRet>>(res);

            return retList;
        }
        #endregion [集計区分名マスタ取得]

        #region [拠点の情報の取得]

        /// <summary>
        /// 拠点の情報を取得
        /// </summary>
        /// <returns>拠点リスト</returns>
        private async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<UdtReadShitenListRet>> GetShitenList()
        {
            // 戻り値
            System.Collections.Generic.IEnumerable<UdtReadShitenListRet> retList = null;

            EsHttpClient browser = EsHttpClient.Instance;
            // This overload sends only the endpoint path, with no parameter object.
            System.Net.Http.HttpResponseMessage res = await browser.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(res);

            // Each service has its own status enum, so the cast, the typeof and the FAILURE member
            // must all name the same type when this block is copied.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status) == ServiceStatusConstant.Z010_GET_SHITEN_LIST.FAILURE)
            {
                return retList;
            }

            // The branch rows are deserialized only when the status is not FAILURE.
            retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtReadShitenListRet>>(res);

            return retList;
        }
        #endregion [拠点の情報の取得]

        #region [世代管理の情報の取得]

        /// <summary>
        /// 世代管理の情報を取得
        /// </summary>
        /// <returns>世代管理リスト</returns>
        private async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<UdtMstSedaiKanri>> GetMstSedaiKanriList()
        {
            // 戻り値
            System.Collections.Generic.IEnumerable<UdtMstSedaiKanri> retList = null;

            EsHttpClient browser = EsHttpClient.Instance;
            // Only the endpoint path is sent; the server decides which generation-management rows
            // to return.
            System.Net.Http.HttpResponseMessage res = await browser.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriList");
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(res);

            // This check uses the generation-management enum and follows the same FAILURE-only
            // early return.
            if ((ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST), status) == ServiceStatusConstant.K0B0_GET_SEDAIKANRI_LIST.FAILURE)
            {
                return retList;
            }

            // Reached for any parsed status other than FAILURE.
            retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtMstSedaiKanri>>(res);

            return retList;
        }
        #endregion [世代管理の情報を取得]

        #region [ユーザマスタの情報の取得]

        /// <summary>
        /// ユーザマスタの情報を取得
        /// </summary>
        /// <returns>ユーザマスタリスト</returns>
        private async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<UdtReadUserListRet>> GetUserMstList()
        {
            // 戻り値
            System.Collections.Generic.IEnumerable<UdtReadUserListRet> retList = null;

            EsHttpClient browser = EsHttpClient.Instance;
            // Only the endpoint path is sent; the user list comes from the common service.
            System.Net.Http.HttpResponseMessage res = await browser.SendRequestAsync(this, "C000_Common.svc/GetUserMstList");
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(res);

            // A FAILURE status returns null here, exactly as in the other three helpers.
            if ((ServiceStatusConstant.C000_GET_USERMST_LIST)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_USERMST_LIST), status) == ServiceStatusConstant.C000_GET_USERMST_LIST.FAILURE)
            {
                return retList;
            }

            // The user rows are deserialized only after the status check has passed.
            retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtReadUserListRet>>(res);

            return retList;
        }
        #endregion [ユーザマスタの情報を取得]
        #endregion [Method]
    }
}
