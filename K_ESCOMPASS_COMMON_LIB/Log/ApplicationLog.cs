/*
 * Appends one tab-separated line (local time, code, target, message) to application.log in a Log
 * folder under the base directory; the folder is created first because AppendAllText does not
 * create directories.
 */
using System;
using System.IO;

namespace K_ESCOMPASS_COMMON_LIB.Log
{
    /// <summary>
    /// アプリケーションログ（実行ファイルの横の Log\application.log に追記する）
    /// </summary>
    public static class ApplicationLog
    {
        /// <summary>
        /// エラーを１行書く
        /// </summary>
        public static void WriteError(string code, object target, string message)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "application.log"),
                string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), code, target, message) + Environment.NewLine);
        }
    }
}
