/*
 * Fetches 内訳 and 明細 data for this search window from the E015_UchiwakeMeisaiKensakuChikan service
 * through the shared EsHttpClient instance. Each method posts one request, reads the reply's
 * status text, parses it into a service-specific enum, and maps it onto a three-state bool?. On
 * success the deserialized reply body is stored in a field of the window for other code to read.
 * The two search-list methods also show a dialog on failure or an empty result, while the two Inf
 * methods leave reporting to the caller.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳明細窓
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        //内訳明細検索窓のデータを取得
        private async Task<bool?> GetUchiwakeInfDataAsync(IEnumerable<UdtKeyBukenUchiwakePrm> uPrm)
        {
            EsHttpClient client = EsHttpClient.Instance;
            // Sends uPrm as the request body and passes this window as the first argument of the
            // request.
            HttpResponseMessage response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetUchiwakeInfData", uPrm);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of the enum, so an
            // unexpected status ends in an exception rather than a return value; the text is
            // parsed again for the second test.
            if ((ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA.COMMON_ERROR)
            {
                // No dialog is shown here; the caller decides how to report a common error (false)
                // or an empty result (null).
                return false;
            }
            else if ((ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA.NONE)
            {
                return null;
            }
            else
            {
                // Any status other than COMMON_ERROR and NONE counts as success; IOUchiwakeInfData
                // is only replaced on this path, so an earlier result stays in place after false
                // or null.
                this.IOUchiwakeInfData = ServiceUtility.GetResponseObject<IEnumerable<UdtIOUchiwakeInf>> (response);
            }
            return true;
        }

        //明細情報検索窓のデータを取得
        private async Task<bool?> GetMeisaiInfDataAsync(IEnumerable<UdtKeyMeisaiInfPrm> mPrm)
        {
            EsHttpClient client = EsHttpClient.Instance;
            // Same pattern as the 内訳 request above, with mPrm as the body and its own status enum.
            HttpResponseMessage response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiInfData", mPrm);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E015_GET_MEISAI_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_MEISAI_INF_DATA), status) == ServiceStatusConstant.E015_GET_MEISAI_INF_DATA.COMMON_ERROR)
            {
                return false;
            }
            else if ((ServiceStatusConstant.E015_GET_MEISAI_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_MEISAI_INF_DATA), status) == ServiceStatusConstant.E015_GET_MEISAI_INF_DATA.NONE)
            {
                return null;
            }
            else
            {
                // IOMeisaiInfData is only replaced here and is left untouched on the false and
                // null paths.
                this.IOMeisaiInfData = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiInf>>(response);
            }
            return true;
        }

        /// <summary>
        /// 内訳一括処理検索リストを取得
        /// </summary>
        private async Task<bool?> GetUchiwakeSearchListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;

            //内訳検索情報の場合
            HttpResponseMessage response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetUchiwakeIkatsuShoriList", ikatsuSearchJyoken);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.COMMON_ERROR)
            {
                // The meanings are swapped against the two Inf methods: a common error returns
                // null and an empty result returns false, each after a modal dialog, so callers
                // must not read both kinds of method alike.
                MessageBox.Show(Message.EE015_003, Display.DLG_SEARCH_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else if ((ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NONE)
            {
                MessageBox.Show(Message.EE015_002, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            else
            {
                // uchiSearchRet keeps its previous value whenever this method returns null or
                // false.
                this.uchiSearchRet = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeSearchRet>>(response);
            }

            return true;
        }

        /// <summary>
        /// 明細一括処理検索リストを取得
        /// </summary>
        private async Task<bool?> GetMeisaiSearchListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;


            //明細検索情報の場合
            HttpResponseMessage response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiIkatsuShoriList", ikatsuSearchJyoken);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.COMMON_ERROR)
            {
                MessageBox.Show(Message.EE015_003, Display.DLG_SEARCH_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return null;
            }
            else if ((ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status) == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NONE)
            {
                MessageBox.Show(Message.EE015_002, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            else
            {
                // meiSearchRet is only replaced on this success path.
                this.meiSearchRet = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(response);
            }

            return true;
        }
    }
}
