/*
 * Appends one tab-separated line per error to error.log, in a Log folder under the application's
 * base directory. Callers use the single shared Logger instance.
 */
using System;
using System.Globalization;
using System.IO;

namespace BRATEFEN.Logger
{
    /// <summary>
    /// エラーログ（実行ファイルの横の Log\error.log に追記する）
    /// </summary>
    public class ErrorLogger
    {
        /// <summary>ログ出力先</summary>
        public static readonly ErrorLogger Logger = new ErrorLogger();

        /// <summary>
        /// エラーを１行書く
        /// </summary>
        public void WriteErrorLog(CultureInfo culture, string kind, string kindCode, string function, string messageId, string message)
        {
            // Using BaseDirectory keeps the log location independent of the current working
            // directory.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // CreateDirectory does nothing when the folder already exists, so every write can call
            // it.
            Directory.CreateDirectory(dir);
            // Each call opens, appends to and closes the file. The timestamp, formatted with the
            // given culture, comes first, and the other fields follow in parameter order. A null
            // field becomes an empty column.
            File.AppendAllText(Path.Combine(dir, "error.log"),
                string.Join("\t", DateTime.Now.ToString(culture), kind, kindCode, function, messageId, message) + Environment.NewLine);
        }
    }
}
