/*
 * Reads the whole HTTP response body into memory and returns it as a stream positioned at its
 * start.
 */
using System.IO;
using System.Net.Http;

namespace BRATEFEN.Utility
{
    public static partial class ServiceUtility
    {
        /// <summary>
        /// レスポンスの本文（ファイル等のバイナリ）をメモリストリームにします。先頭から読めます。
        /// </summary>
        public static MemoryStream GetResponseStream(HttpResponseMessage response)
        {
            // A missing Content gives an empty stream. Result blocks the calling thread until the
            // whole body has been read.
            var body = response.Content == null ? new byte[0] : response.Content.ReadAsByteArrayAsync().Result;
            return new MemoryStream(body);
        }
    }
}
