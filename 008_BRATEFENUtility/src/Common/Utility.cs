namespace BRATEFEN.Common
{
    /// <summary>
    /// 共通の値変換
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// bool を文字列に変換します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="trueString">true のときの文字列</param>
        /// <param name="falseString">false のときの文字列</param>
        public static string ConvertBool2String(bool value, string trueString, string falseString)
        {
            return value ? trueString : falseString;
        }
    }
}
