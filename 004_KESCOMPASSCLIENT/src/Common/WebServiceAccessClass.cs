/*
 * Calls a named service synchronously and packs the status and the returned file locations into a
 * WebServiceResult. The name is looked up in a fixed table of endpoints.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// サービスの呼出し結果
    /// </summary>
    public class WebServiceResult
    {
        /// <summary>0:正常 1:異常</summary>
        public int ResultsStatus { get; set; }

        /// <summary>サーバーが返したファイルの場所 (名前 → URL)</summary>
        public Dictionary<string, string> FileInfo { get; set; } = new Dictionary<string, string>();

        /// <summary>サーバーが返した状態</summary>
        public string Results { get; set; }
    }

    /// <summary>
    /// 名前で呼ぶサービスの呼出し (呼出し元のスレッドで待つ)
    /// </summary>
    public class WebServiceAccessClass : IDisposable
    {
        /// <summary>サービス名と呼び先</summary>
        private static readonly Dictionary<string, string> endpoints = new Dictionary<string, string>
        {
            { "WsProjectBukenImport", ServiceConstant.C062_PROJECT_IMPORT_IMPORT_PROJECT_BUKEN },
        };

        /// <summary>
        /// サービスを呼び、状態と返されたファイルの場所を返す
        /// </summary>
        public WebServiceResult Service<T>(string serviceName, T input)
        {
            // The asynchronous send runs on a thread-pool thread while the caller blocks, so
            // continuations do not need the caller's synchronization context, which would
            // otherwise deadlock on the UI thread. A name that is not in the table throws
            // KeyNotFoundException.
            var response = Task.Run(() => EsHttpClient.Instance.SendRequestAsync(null, endpoints[serviceName], input)).GetAwaiter().GetResult();
            var status = ServiceUtility.GetStatus(response);
            // Only the exact text "SUCCESS" gives 0; any other status, null included, gives 1.
            var result = new WebServiceResult { Results = status, ResultsStatus = status == "SUCCESS" ? 0 : 1 };
            if (result.ResultsStatus == 0)
            {
                // When the body deserializes to null, the empty dictionary is kept, so FileInfo is
                // never null.
                result.FileInfo = ServiceUtility.GetResponseObject<Dictionary<string, string>>(response) ?? result.FileInfo;
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}
