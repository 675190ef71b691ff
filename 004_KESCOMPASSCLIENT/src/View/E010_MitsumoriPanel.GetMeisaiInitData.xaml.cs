/*
 * Fetches the initial detail data for E010_MitsumoriPanel from the E010_Mitsumori web service, in
 * a plain variant and a replacement variant. Each method posts its parameter object through the
 * shared EsHttpClient instance and reads the status string from the response. It parses that
 * status into the endpoint's own enum and returns the deserialized WsMeisaiInitRet only on
 * SUCCESS, otherwise null.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using GrapeCity.Windows.SpreadGrid;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT_LIB;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.Constant;

    #endregion Using Directives

    /// <summary>
    /// 見積もりパネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region private methods

        /// <summary>
        /// 明細初期データを取得するメソッド
        /// </summary>
        /// <param name="wsPrm">明細初期データ取得パラメータ</param>
        /// <returns>明細初期データ（取得失敗時は null）</returns>
        private static async Task<WsMeisaiInitRet> GetMeisaiInitData(WsMeisaiInitPrm wsPrm)
        {
            var client = EsHttpClient.Instance;

            // The endpoint is named by a relative service path, and the parameter object is sent
            // as the request body.
            var response = await client.SendRequestAsync<WsMeisaiInitPrm>(null, "E010_Mitsumori.svc/GetMeisaiInitData", wsPrm);

            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws when the status text names no enum member, so an unrecognised
            // status raises an exception instead of returning null.
            if ((ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA.SUCCESS)
            {
                // Every non-SUCCESS status collapses to null, so callers cannot tell which failure
                // occurred.
                return null;
            }

            return ServiceUtility.GetResponseObject<WsMeisaiInitRet>(response);
        }

        /// <summary>
        /// 明細初期データ（置換）を取得するメソッド
        /// </summary>
        /// <param name="wsPrm">明細初期データ（置換）取得パラメータ</param>
        /// <returns>明細初期データ（取得失敗時は null）</returns>
        private async Task<WsMeisaiInitRet> GetMeisaiInitDataReplace(WsMeisaiInitReplacePrm wsPrm)
        {
            var client = EsHttpClient.Instance;

            var response = await client.SendRequestAsync<WsMeisaiInitReplacePrm>(null, "E010_Mitsumori.svc/GetMeisaiInitDataReplace", wsPrm);

            var status = ServiceUtility.GetStatus(response);

            // The replacement endpoint has its own status enum, but it yields the same return type
            // as the plain variant.
            if ((ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE), status) != ServiceStatusConstant.E010_GET_MEISAI_INIT_DATA_REPLACE.SUCCESS)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsMeisaiInitRet>(response);
        }
        #endregion private methods
    }
}
