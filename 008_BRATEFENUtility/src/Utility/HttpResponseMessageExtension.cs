/*
 * Lets callers write response.GetStatus() and response.GetResponseObject<T>(). Both methods hand
 * the response to the matching ServiceUtility method and add no logic of their own.
 */
using System.Net.Http;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// サービスの応答から処理結果と戻り値を読む (ServiceUtility を応答のメソッドとして呼ぶ)
    /// </summary>
    public static class HttpResponseMessageExtension
    {
        /// <summary>処理結果</summary>
        public static string GetStatus(this HttpResponseMessage response)
        {
            return ServiceUtility.GetStatus(response);
        }

        /// <summary>戻り値</summary>
        public static T GetResponseObject<T>(this HttpResponseMessage response)
        {
            return ServiceUtility.GetResponseObject<T>(response);
        }
    }
}
