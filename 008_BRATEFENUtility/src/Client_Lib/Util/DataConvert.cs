/*
 * Converts a code string to an int, returning 0 whenever the text cannot be parsed.
 */
namespace BRATEFEN.Client_Lib.Util
{
    /// <summary>
    /// データ変換
    /// </summary>
    public static class DataConvert
    {
        /// <summary>
        /// 文字列のコードを数値にします。数値でない時（空を含む）は 0 です。
        /// </summary>
        public static int StringToInt(string value)
        {
            int result;
            // null, empty, non-numeric or out-of-range text such as "abc" or "99999999999" all
            // give 0, the same as "0".
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}
