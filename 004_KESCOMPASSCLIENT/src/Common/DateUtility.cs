/*
 * Converts dates to the text forms exchanged with the server, always using the invariant culture
 * so the user's regional settings never change the output.
 */
using System;
using System.Globalization;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 日付の文字列変換
    /// </summary>
    public static class DateUtility
    {
        /// <summary>サーバーに渡す日付の形式</summary>
        private const string YMD_FORMAT = "yyyyMMdd";

        /// <summary>
        /// 日付をサーバーに渡す形式 (yyyyMMdd) にする (null は null)
        /// </summary>
        public static string ToString(DateTime? date)
        {
            return date?.ToString(YMD_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 基準日を指定の形式で返す (基準日が空か日付でない場合は処理日)
        /// </summary>
        public static string GetBaseYmd(string format, string baseDate, DateTime processingDate)
        {
            DateTime date;
            // An empty or unparseable base date falls back to processingDate instead of failing,
            // so the caller always gets a formatted date.
            if (string.IsNullOrEmpty(baseDate) || !DateTime.TryParse(baseDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                date = processingDate;
            }
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
