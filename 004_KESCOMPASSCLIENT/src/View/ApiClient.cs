/*
 * Posts rows of the B master to the write service through one shared ApiClient instance and turns
 * the service status into an ApiResult. On success Status carries the message number S00005. On
 * any other status Status carries the raw status string, and Message always carries the raw
 * status. Of ArgPostMstIshikiB, only UpdatableList is sent, and it is sent as given with no
 * comparison against BeforeMstList here.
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
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタ書込みの呼出し口（サービスへ送り、結果をメッセージ番号で返す）
    /// </summary>
    public class ApiClient
    {
        /// <summary>呼出し口</summary>
        public static ApiClient Manager { get; } = new ApiClient();

        /// <summary>
        /// 論点Bマスタの書込み（変更前と変わらない行は送らない）
        /// </summary>
        public async Task<ApiResult> PostMstIshikiB(ArgPostMstIshikiB arg)
        {
            // ToList evaluates UpdatableList once here, so a deferred query runs before the
            // request is built.
            List<UdtMstIshikiB> updateList = arg.UpdatableList.ToList();
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.K0E0_MST_ISHIKI_B_WRITE_MST_ISHIKI_B, updateList);
            string status = ServiceUtility.GetStatus(response);
            // A null or empty status counts as failure without reaching Enum.Parse, which would
            // throw on an empty string; otherwise only the SUCCESS member counts.
            bool success = !string.IsNullOrEmpty(status) && (K0E0_MST_ISHIKI_B)Enum.Parse(typeof(K0E0_MST_ISHIKI_B), status) == K0E0_MST_ISHIKI_B.SUCCESS;
            // Example: status "SUCCESS" gives Status "S00005" and Message "SUCCESS", while any
            // other status s gives Status s and Message s.
            return new ApiResult { Status = success ? KConstMessageNo.S00005 : status, Message = status };
        }
    }

    /// <summary>
    /// 呼出し結果
    /// </summary>
    public class ApiResult
    {
        /// <summary>メッセージ番号（正常は S00005）</summary>
        public string Status { get; set; }

        /// <summary>サービスの応答</summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 論点Bマスタ書込みの引数
    /// </summary>
    public class ArgPostMstIshikiB
    {
        /// <summary>取引コード</summary>
        public string TxCode { get; set; }

        /// <summary>読込時の行</summary>
        public List<UdtMstIshikiB> BeforeMstList { get; set; }

        /// <summary>書込む行</summary>
        public IEnumerable<UdtMstIshikiB> UpdatableList { get; set; }

        /// <summary>サーバ日時</summary>
        public DateTime ServerNowTime { get; set; }

        /// <summary>排他日時</summary>
        public DateTime ExclusiveTime { get; set; }

        /// <summary>物件NO</summary>
        public int BukenNo { get; set; }
    }

    /// <summary>
    /// 呼出しの設定
    /// </summary>
    public static partial class Config
    {
        /// <summary>取引コード（マスタ書込み）</summary>
        public const string TXC = "K0E0";
    }

    /// <summary>
    /// メッセージ番号
    /// </summary>
    public static class KConstMessageNo
    {
        /// <summary>更新完了</summary>
        public const string S00005 = "S00005";
    }
}
