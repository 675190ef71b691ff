/*
 * Registers one construction project or unit into an import folder by copying the folder record,
 * stamping the edit division and numbers, and posting it to the import service. The call blocks
 * the calling thread until the response arrives.
 */
using System.Linq;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 工事物件の取込の登録
    /// </summary>
    public class DataOperationProjectBukenInf
    {
        /// <summary>唯一のインスタンス</summary>
        public static DataOperationProjectBukenInf Instance { get; } = new DataOperationProjectBukenInf();

        /// <summary>
        /// 取込先フォルダに工事・物件1件を登録する (呼出し元のスレッドで待つ)。
        /// 登録した件数 (1) を返し、失敗は -1。
        /// </summary>
        public int? ImportProjectBukenTran(UdtIOProjectBukenInf folder, string editKbn, int? projectNo, int? bukenNo = null)
        {
            var target = new UdtIOProjectBukenInf(folder) { EDIT_KBN = editKbn, PROJECT_NO = projectNo, BUKEN_NO = bukenNo };
            var prm = new WsProjectBukenImport { ProjectBuken = new[] { target } };
            var response = EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN, prm).GetAwaiter().GetResult();
            // Only the literal status "SUCCESS" counts; any other status yields -1, so the result
            // is never null despite the nullable type.
            return ServiceUtility.GetStatus(response) == "SUCCESS" ? 1 : -1;
        }
    }
}
