namespace BRATEFEN.Common
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// 真偽値を対応する文字列にします。
        /// </summary>
        /// <param name="value">真偽値</param>
        /// <param name="trueString">true の時の文字列</param>
        /// <param name="falseString">false の時の文字列</param>
        public static string ConvertBool2String(bool value, string trueString, string falseString)
        {
            return value ? trueString : falseString;
        }
    }
}
