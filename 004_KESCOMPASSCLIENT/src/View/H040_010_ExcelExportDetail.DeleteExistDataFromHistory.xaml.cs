/*
 * Fetches and deletes data on web services for the Excel export screen. Each method sends one
 * request through the shared EsHttpClient instance, reads the status string from the response, and
 * parses it into that service's own status enum. Only the ERROR value counts as failure: methods
 * report it as false or null, and otherwise read the response body. Enum.Parse throws if the
 * status text is not a member name of that enum. Two methods store their results in instance
 * fields instead of returning them.
 */
#region using

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 条件指定画面
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        /// <summary>
        /// Builds the delete key from the current Excel record number and passes null through when
        /// there is none. Returns false only when the service reports ERROR.
        /// </summary>
        private async Task<bool> DeleteExistDataFromHistory()
        {
            // データのチェック条件を作る
            var udtKeyNoPrm = new UdtKeyNoPrm
            {
                SERCHKEY_NO = ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NO != null
                    ? (long?) ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NO.Value
                    : null,
            };

            // WSにアクセス(DeleteExcelTeikyo)
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "H040_ExcelFileTeikyo.svc/DeleteExcelTeikyo", udtKeyNoPrm);

            // WSからの値取得
            string status = ServiceUtility.GetStatus(response);

            // ステータスチェック
            if ((ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO),
                status) == ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.ERROR) return false;

            // Any other parsed status is treated as success.
            return true;
        }

        private async Task<bool> GetPrintSeteiData()
        {
            // Resets the field before the call, so a failed request leaves an empty object rather
            // than the previous results.
            misumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();

            // WSにアクセス(GetPrintSeteiData)
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", projectBukenInf.BUKEN_NO);

            // WSからの値取得
            string status = ServiceUtility.GetStatus(response);

            // ステータスチェック
            if ((ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA),
                status) == ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.ERROR) return false;

            // Stores a copy made by CommonUtility.DeepCopy of the deserialized response, not the
            // deserialized object itself.
            misumoriPrintSeteiData = CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response));

            return true;
        }

        /// <summary>
        /// Requests the designated breakdown tree for the current project number and stores it in
        /// uchiwakeTreeShitei.
        /// </summary>
        private async Task<bool> GetShiteiUchiwakeTree()
        {
            // 取得条件を作る
            var uchiwakeSelect = new WsUchiwakeSelect();
            uchiwakeSelect.BukenNo = projectBukenInf.BUKEN_NO;

            // WSにアクセス(GetShiteiUchiwakeTree)
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "G010_MitsumoriShoshiki.svc/GetShiteiUchiwakeTree", uchiwakeSelect);

            // WSからの値取得
            string status = ServiceUtility.GetStatus(response);

            // ステータスチェック
            if ((ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE),
                status) == ServiceStatusConstant.G010_GET_BUKKEN_UCHIWAKE_TREE.ERROR) return false;

            // Unlike misumoriPrintSeteiData, this field is not reset first, so on ERROR it keeps
            // whatever it held before.
            uchiwakeTreeShitei = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRetShitei>>(response);

            return true;
        }

        /// <summary>
        /// Sends the whole projectBukenInf object to the C031 service rather than just its number.
        /// Returns null on ERROR, so callers must null-check the result instead of testing a bool.
        /// </summary>
        private async Task<UdtIOBukenSetei> GetKagamiBukenSetei()
        {
            // WSにアクセス(GetBukenSetei)
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C031_KagamiYokosho.svc/GetBukenSetei", projectBukenInf);

            // WSからの値取得
            string status = ServiceUtility.GetStatus(response);

            // ステータスチェック
            if ((ServiceStatusConstant.C031_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_BUKEN_SETEI),
                status) == ServiceStatusConstant.C031_GET_BUKEN_SETEI.ERROR) return null;

            return ServiceUtility.GetResponseObject<UdtIOBukenSetei>(response);
        }

        /// <summary>
        /// Reads BUKEN_NO.Value, so it throws InvalidOperationException when the project number is
        /// null. GetPrintSeteiData passes the nullable value as it is.
        /// </summary>
        private async Task<VmBukenSetei> GetBukenSetei()
        {
            // WSにアクセス(GetBukenSetei)
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C120_BukenSetei.svc/GetBukenSetei", projectBukenInf.BUKEN_NO.Value);

            // WSからの値取得
            string status = ServiceUtility.GetStatus(response);

            // ステータスチェック
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI),
                status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.ERROR) return null;

            // Returns null on ERROR, the same as GetKagamiBukenSetei.
            return ServiceUtility.GetResponseObject<VmBukenSetei>(response);
        }
    }
}
