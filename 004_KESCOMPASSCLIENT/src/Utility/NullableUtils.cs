/*
 * Turns a nullable decimal into display text, with null becoming an empty string.
 */
namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// null許容型に関するユーティリティ
    /// </summary>
    public static class NullableUtils
    {
        /// <summary>
        /// null許容型をnullチェックをした上で、文字列に変換する。（nullなら空文字として扱う。）
        /// </summary>
        /// <param name="valueOrNull"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ConvertString(decimal? valueOrNull, string format = "0.00")
        {
            if (valueOrNull == null)
            {
                return string.Empty;
            }
            // With the default format, 1.5 becomes "1.50" and 2 becomes "2.00", using the current
            // culture's decimal separator.
            return valueOrNull.Value.ToString(format);
        }
    }
}
