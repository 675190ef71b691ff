using System.Net.Http;
using System.Threading.Tasks;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// サービス通信用 HTTP クライアント
    /// </summary>
    public class KHttpClient : HttpClient
    {
        /// <summary>
        /// パラメータオブジェクトを POST し、レスポンスを返します。
        /// </summary>
        public async Task<HttpResponseMessage> SendRequestAsync<Type>(string requestUri, Type obj)
        {
            return await this.PostAsync(requestUri, ServiceUtility.GetHttpContent<Type>(obj));
        }

        /// <summary>
        /// パラメータ無しで POST し、レスポンスを返します。
        /// </summary>
        public async Task<HttpResponseMessage> SendRequestAsync(string requestUri)
        {
            return await this.PostAsync(requestUri, ServiceUtility.GetHttpContent<string>(string.Empty));
        }
    }
}
