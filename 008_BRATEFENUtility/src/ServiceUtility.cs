using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Text;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// サービス通信用ユーティリティ
    /// Requests and responses are the [DataContract] objects as JSON; the service reports its
    /// result in the response header x-status.
    /// </summary>
    public static partial class ServiceUtility
    {
        /// <summary>処理結果を返すレスポンスヘッダ</summary>
        private const string STATUS_HEADER = "x-status";

        /// <summary>
        /// パラメータオブジェクトを JSON の HttpContent にします。
        /// </summary>
        public static HttpContent GetHttpContent<Type>(Type obj)
        {
            var serializer = new DataContractJsonSerializer(typeof(Type));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return new StringContent(Encoding.UTF8.GetString(ms.ToArray()), Encoding.UTF8, "application/json");
            }
        }

        /// <summary>
        /// ストリームをそのまま送る HttpContent にします。
        /// </summary>
        public static HttpContent GetHttpStreamContent(Stream stream)
        {
            var content = new StreamContent(stream);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return content;
        }

        /// <summary>
        /// レスポンスの処理結果 (x-status) を返します。無い時は空文字です。
        /// </summary>
        public static string GetStatus(HttpResponseMessage response)
        {
            if (response.Headers.TryGetValues(STATUS_HEADER, out var values))
            {
                return values.FirstOrDefault() ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// レスポンスの JSON をオブジェクトにします。本文が無い時は既定値です。
        /// IEnumerable/ICollection/IList&lt;T&gt; は List&lt;T&gt; で読みます (呼出し側が IList にして Insert します)。
        /// </summary>
        public static Type GetResponseObject<Type>(HttpResponseMessage response)
        {
            var body = response.Content == null ? null : response.Content.ReadAsByteArrayAsync().Result;
            if (body == null || body.Length == 0)
            {
                return default(Type);
            }
            using (var ms = new MemoryStream(body))
            {
                var type = typeof(Type);
                if (type.IsInterface && type.IsGenericType && new[] { typeof(IEnumerable<>), typeof(ICollection<>), typeof(IList<>) }.Contains(type.GetGenericTypeDefinition()))
                {
                    type = typeof(List<>).MakeGenericType(type.GetGenericArguments());
                }
                return (Type)new DataContractJsonSerializer(type).ReadObject(ms);
            }
        }
    }
}
