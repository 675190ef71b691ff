using System.Linq;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 文字列の値と他の型の値の比較
    /// </summary>
    public static class StringEqualsValueExtension
    {
        /// <summary>
        /// 値を文字列にしたものと等しいとき true (どちらかが null のときは両方 null のとき true)
        /// </summary>
        public static bool EqualsValue(this string text, object value)
        {
            if (text == null || value == null)
            {
                return text == null && value == null;
            }
            return text == value.ToString();
        }

        /// <summary>
        /// いずれかの値と等しいとき true
        /// </summary>
        public static bool EqualsAny(this string text, params object[] values)
        {
            return values.Any(A => text.EqualsValue(A));
        }
    }
}
