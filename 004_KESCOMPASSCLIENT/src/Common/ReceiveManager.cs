/*
 * Defines the request kinds, the response shape and the single entry point for estimate
 * operations. RequestResponseAsync ignores both its kind and its data and completes immediately
 * with an Error result.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積の操作の依頼の種類
    /// </summary>
    public enum CommunicationKind
    {
        /// <summary>見出し（ツリーの項目）の移動</summary>
        MtHeaderOperate = 0,
    }

    /// <summary>
    /// 見積の操作の依頼の結果
    /// </summary>
    public class CommunicationResponse
    {
        /// <summary>結果</summary>
        public ResultStatus Result { get; set; }

        /// <summary>結果の値</summary>
        public object OutputValues { get; set; }
    }

    /// <summary>
    /// 見積の操作の依頼の窓口。依頼を受ける見積のセッションを開くファイルも、見出しを移動するサーバーの操作もこの版には無いので、
    /// 何も送らず、何も移動しない。結果はエラーで、結果の値は無い(呼出し元はツリーを再表示しない)。
    /// </summary>
    public static class ReceiveManager
    {
        /// <summary>
        /// 操作を依頼して結果を受け取る
        /// </summary>
        /// <param name="kind">依頼の種類</param>
        /// <param name="data">依頼の内容</param>
        public static Task<CommunicationResponse> RequestResponseAsync(CommunicationKind kind, object data)
        {
            // The task is already completed, so an awaiting caller continues synchronously;
            // OutputValues stays null, so callers must check Result before reading it.
            return Task.FromResult(new CommunicationResponse { Result = ResultStatus.Error });
        }
    }
}
