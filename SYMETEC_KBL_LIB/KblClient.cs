/*
 * Sends one inquiry to the KBL server and returns its answer. The inquiry is serialised to JSON
 * with DataContractJsonSerializer, POSTed to the "Inquire" path resolved against
 * KblSetting.ServerUrl, and the body is read back as a KblAnswer. Any failure inside the request
 * becomes a refused answer with a readable message, including a connection error, timeout,
 * non-success status, bad JSON or a null answer. Callers therefore only need to check Authorized
 * and show Message.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL サーバーへの問い合わせ
    /// A start counts as licensed only when the server answers Authorized; no answer, an error
    /// status or an unreadable answer is a refusal.
    /// </summary>
    internal static class KblClient
    {
        /// <summary>問い合わせ先 (KblSetting.ServerUrl からの相対)</summary>
        private const string INQUIRE = "Inquire";

        /// <summary>
        /// KBL サーバーに問い合わせ、回答を返します。
        /// </summary>
        internal static KblAnswer Inquire(KblInquiry inquiry, string proxyDomain, string proxyUser, string proxyPassword)
        {
            // This sets Terminal on the caller's object, so the inquiry passed in is changed.
            inquiry.Terminal = Environment.MachineName;
            var handler = new HttpClientHandler();
            // The proxy is set only when a user is given; otherwise the handler keeps its default
            // proxy behaviour. A null domain is accepted by NetworkCredential.
            if (!string.IsNullOrEmpty(proxyUser))
            {
                handler.Proxy = WebRequest.GetSystemWebProxy();
                handler.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword, proxyDomain);
                handler.UseProxy = true;
            }
            try
            {
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) })
                {
                    string json;
                    using (var ms = new MemoryStream())
                    {
                        new DataContractJsonSerializer(typeof(KblInquiry)).WriteObject(ms, inquiry);
                        json = Encoding.UTF8.GetString(ms.ToArray());
                    }
                    // Standard Uri resolution applies here, so ServerUrl's path must end with a
                    // slash, or its last segment is replaced by "Inquire" instead of having it
                    // appended.
                    var url = new Uri(new Uri(KblSetting.ServerUrl), INQUIRE);
                    // Blocking on .Result wraps failures in an AggregateException, and a 30-second
                    // timeout surfaces as a cancellation exception; both are caught below.
                    var response = client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        return Refused("KBLサーバーがエラーを返しました。(" + (int)response.StatusCode + ")");
                    }
                    var body = response.Content.ReadAsByteArrayAsync().Result;
                    using (var ms = new MemoryStream(body))
                    {
                        var answer = (KblAnswer)new DataContractJsonSerializer(typeof(KblAnswer)).ReadObject(ms);
                        // A JSON body of null deserialises to null and is turned into a refusal
                        // instead of being returned.
                        return answer ?? Refused("KBLサーバーの回答がありません。");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only one level of AggregateException is unwrapped, so the message shown is that
                // of the first inner exception.
                var inner = ex is AggregateException && ex.InnerException != null ? ex.InnerException : ex;
                return Refused("KBLサーバーに接続できません。" + Environment.NewLine + inner.Message);
            }
        }

        private static KblAnswer Refused(string message)
        {
            return new KblAnswer() { Authorized = false, Message = message };
        }
    }
}
