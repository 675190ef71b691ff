using System;
using System.Globalization;

namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// 区分の列挙型を、サーバーへ渡すコード文字列にする拡張
    /// </summary>
    public static class EnumValueExtension
    {
        /// <summary>
        /// 列挙値の数値を文字列で返します（例: HK024__SEDAI = 24 は "24"）。
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <returns>数値の文字列</returns>
        public static string ToValueString(this Enum value)
        {
            return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
