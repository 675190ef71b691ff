/*
 * Loads the quote print settings from the web service into two fields on the window: a working
 * object and a second deep copy held beside it. When mstSeteiFlg is set, the master settings are
 * fetched with no argument. Otherwise the settings for bukenNo are fetched, but only when
 * saiYomikomiFlg asks for a reload. Both paths sort the result before copying it, and an ERROR
 * status returns false with neither field changed.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_見積書式画面
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// 見積書正式　印刷設定内容
        /// 
        /// WebService:GetPrintSeteiMstData / GetPrintSeteiData
        /// </summary>
        private async Task<bool> getPrintSeteiData(bool saiYomikomiFlg)
        {
            // With mstSeteiFlg false and no reload requested, nothing is fetched, the existing
            // fields stay as they are, and true lets the caller carry on. When mstSeteiFlg is true
            // the fetch runs whatever saiYomikomiFlg says.
            if (mstSeteiFlg == false && !saiYomikomiFlg)
            {
                return true;
            }

            WsMitsumoriPrintSeteiData printSeteiData;

            if (mstSeteiFlg == true)
            {
                EsHttpClient client = EsHttpClient.Instance;
                HttpResponseMessage response = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiMstData");
                string status = ServiceUtility.GetStatus(response);
                // Enum.Parse throws on a status string that is not a member name, so only a
                // recognised status reaches the ERROR check.
                if ((ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA), status)
                    == ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.ERROR)
                {
                    return false;
                }

                printSeteiData = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
                sortPrintSetei(printSeteiData);
                // Sorting runs before the copy, so the stored object keeps the sorted order.
                printSeteiData = CommonUtility.DeepCopy<WsMitsumoriPrintSeteiData>(printSeteiData);
                misumoriPrintSeteiData = printSeteiData;
            }
            else
            {
                EsHttpClient client = EsHttpClient.Instance;
                // bukenNo is sent as a nullable int.
                HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", bukenNo);
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA), status)
                    == ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.ERROR)
                {
                    return false;
                }

                printSeteiData = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
                sortPrintSetei(printSeteiData);
                printSeteiData = CommonUtility.DeepCopy<WsMitsumoriPrintSeteiData>(printSeteiData);
                misumoriPrintSeteiData = printSeteiData;
            }

            // A fresh deep copy of the working object, so later edits to misumoriPrintSeteiData do
            // not reach misumoriPrintSeteiData_Hikaku.
            misumoriPrintSeteiData_Hikaku = CommonUtility.DeepCopy<WsMitsumoriPrintSeteiData>(printSeteiData);
            return true;
        }
    }
}
