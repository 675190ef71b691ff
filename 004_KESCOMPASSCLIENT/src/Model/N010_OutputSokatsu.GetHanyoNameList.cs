/*
 * Fetches one generic-name list from the Z010 web service. It builds a request with a single name
 * parameter and the option code from KengenUtility, then posts it through the shared EsHttpClient
 * instance. It converts the response into result objects, or returns null when the service reports
 * no data.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;
    
    
    public partial class N010_OutputSokatsu
    {
        /// <summary>
        /// 汎用名称一覧を取得する。
        /// </summary>
        /// <returns>汎用名称一覧</returns>
        private static async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList()
        {
            IEnumerable<UdtHanyoNamePrm> prmList = new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(8970) };

            WsHanyoMeisho wsData = new WsHanyoMeisho();
            wsData.HanyoMeishoList = prmList;
            wsData.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            // The endpoint path is relative, and null is passed as the first argument to
            // SendRequestAsync, so the call relies on the shared client's own setup.
            HttpResponseMessage response = await client.SendRequestAsync<WsHanyoMeisho>(null, "Z010_HanyoName.svc/GetHanyoNameList", wsData);

            string status = ServiceUtility.GetStatus(response);
            // The status string must match a member name of the Z010 status enum, because
            // Enum.Parse throws on any other text. A NO_DATA status yields null rather than an
            // empty list, so callers must check for null.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NO_DATA)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }
    }
}
