/*
 * Static checks that classify an HTTP response as a timeout, maintenance or error.
 */
using System.Net;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    /// <summary>
    /// 応答の状態の判定
    /// </summary>
    partial class EsHttpClient
    {
        /// <summary>応答がないか、時間切れか</summary>
        public static bool IsTimeOut(string name, HttpResponseMessage response)
        {
            // A missing response counts as a timeout, as do 408 and 504.
            return response == null || response.StatusCode == HttpStatusCode.RequestTimeout || response.StatusCode == HttpStatusCode.GatewayTimeout;
        }

        /// <summary>サーバーがメンテナンス中（サービス停止中）か</summary>
        public static bool IsMaintenance(string name, HttpResponseMessage response)
        {
            return response != null && response.StatusCode == HttpStatusCode.ServiceUnavailable;
        }

        /// <summary>サーバーでエラーが起きたか</summary>
        public static bool IsError(string name, HttpResponseMessage response)
        {
            // This overlaps the other checks: a null response or a 503 satisfies both, so the
            // order in which callers test them decides which case is reported.
            return response == null || !response.IsSuccessStatusCode;
        }
    }
}
