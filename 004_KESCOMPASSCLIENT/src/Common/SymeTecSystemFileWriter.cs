/*
 * Appends timestamped error entries to a log file. The default file sits in a Log folder under the
 * application base directory.
 */
using System;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// ログファイルへの書込み
    /// </summary>
    public class SymeTecSystemFileWriter
    {
        private readonly string path;
        private readonly string source;

        public SymeTecSystemFileWriter(string path, string source)
        {
            this.path = path;
            this.source = source;
        }

        /// <summary>
        /// エラーをログファイルに追記する
        /// </summary>
        public void ErrorLog(Exception ex)
        {
            // Creates the folder on every call; when it already exists this has no effect.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The exception is written with ToString, which includes its type, message and stack
            // trace, so a single entry can span several lines; the time is local time.
            File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [ERROR] " + source + " " + ex + Environment.NewLine);
        }
    }

    /// <summary>
    /// クライアントの設定 (ログの場所)
    /// </summary>
    public static class ClientConfig
    {
        /// <summary>クライアントのログファイル (アプリケーションの下の Log)</summary>
        public static string CompassClientLogPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "CompassClient.log"); }
        }
    }
}
