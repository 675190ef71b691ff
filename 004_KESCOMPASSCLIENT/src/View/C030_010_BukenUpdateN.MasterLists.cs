/*
 * Three async methods fetch lookup lists for the building update window from web services through
 * the shared EsHttpClient instance. Each one sends a request with the window passed along and
 * reads the status string. It parses that string into a service-specific enum and returns null
 * when the value is 異常; otherwise it deserializes the response into a typed list. Only the
 * generic-name call sends a POST body, so callers must treat null as the failure result of every
 * method.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 建物更新画面
    /// </summary>
	public partial class C030_010_BukenUpdateN : KXamRibbonWindow
	{
        #region サンプルデータ

        /// <summary>
        /// 汎用名称リスト取得
        /// </summary>
        /// <returns>データリストを取得用のReturn構造体の要素を返却する</returns>
        public async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // POSTデータ
            WsHanyoMeisho p = new WsHanyoMeisho();
            // The caller's category list is placed in the body unchanged, together with the option
            // code read on the next line.
            p.HanyoMeishoList = kbnMeiList;
            p.OptionCd = KengenUtility.GetOptionCode();

            // HttpClient通信
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", p);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws instead of returning null when the status text is null or matches
            // no member name.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                          == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.異常)
            {
                return null;
            }
            // Any parsed status other than 異常 reaches deserialization, not just one specific
            // success value.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }


        /// <summary>
        /// 支店情報リスト
        /// </summary>
        public async Task<IEnumerable<UdtReadShitenListRet>> GetShitenList()
        {           
            // HttpClient通信
            EsHttpClient client = EsHttpClient.Instance;
            // This overload sends no body, so the branch list cannot be filtered from the client.
            var response = await client.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status)
                          == ServiceStatusConstant.Z010_GET_SHITEN_LIST.異常)
            {
                return null;
            }
            // This uses the same status check as the generic-name call, but against the
            // branch-list status enum.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
        }

        /// <summary>
        /// ユーザリストの取得
        /// </summary>
        /// <returns>データリストを取得用のReturn構造体の要素を返却する</returns>
        public async Task<IEnumerable<UdtReadUserListRet>> GetUserList()
        {
            // HttpClient通信
            EsHttpClient client = EsHttpClient.Instance;
            // The user master list comes from the common service rather than a Z010 endpoint.
            var response = await client.SendRequestAsync(this, "C000_Common.svc/GetUserMstList");
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C000_GET_USERMST_LIST)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_USERMST_LIST), status)
                          == ServiceStatusConstant.C000_GET_USERMST_LIST.異常)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadUserListRet>>(response);
        }
        #endregion
    }
}
