/*
 * Static helpers for client screens: one passes a nullable number back for end-of-input handling,
 * and the other doubles up underscores in menu text so WPF access-key handling keeps them.
 */
using System;
using System.Text.RegularExpressions;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// E's-カロン用ユーティリティ
    /// </summary>
    public class EsClientUtility
    {
        /// <summary>
        /// 端数調整を行います。
        /// ※画面のEnter時にのみ呼びだされる処理です。
        /// </summary>
        /// <param name="dec">処理対象数値</param>
        /// <param name="code">端数調整コード</param>
        /// <returns>端数調整結果</returns>
        public static decimal? AdjustNumeric(decimal? dec, string code)
        {
            if (dec == null)
                return null;

            return dec;

        }

        /// <summary>
        /// アクセスキーのメニュー表示上の一部を保護します。
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EscapeAccessKey(string input)
        {
            // 数字の前、連続するアンダースコア部分を対象とします。
            return Regex.Replace(input, "_+(?=\\d)", m =>
            {
                // 奇数の場合はアンダースコアの数を１つ多くします。
                int num = m.Value.Length;
                // In WPF a double underscore shows as a literal '_', so an odd run before a digit
                // gets one more: "A_1" becomes "A__1" and "A___1" becomes "A____1", while "A__1"
                // stays as it is.
                if (num % 2 != 0)
                {
                    return new string('_', num + 1);
                }
                return m.Value;
            });
        }
    }
}
