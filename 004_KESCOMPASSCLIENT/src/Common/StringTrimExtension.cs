/*
 * Trims leading and trailing half-width spaces, full-width spaces and tabs from a string, turning
 * null into an empty string.
 */
namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 文字列の空白の扱い
    /// </summary>
    public static class StringTrimExtension
    {
        /// <summary>
        /// 前後の半角・全角の空白を取り除きます（nullは空文字）。
        /// </summary>
        public static string TrimSpace(this string value)
        {
            return value == null ? string.Empty : value.Trim(' ', '\u3000', '\t');
        }
    }
}
