/*
 * Turns display strings for unit price, quantity and amount into nullable decimals through one
 * shared parser, so all three follow the same parsing rules; it also carries RomuList.
 */
using System.Collections.Generic;
using System.Globalization;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（表示値の数値変換・労務判定リスト）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 労務単価の内訳判定リスト（物件No・内訳No が一致する内訳の数値1欄を強調する）
        /// </summary>
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> RomuList { get; set; }

        /// <summary>
        /// 単価の表示値を数値に変換します（空・数値でない値は null）。
        /// </summary>
        public decimal? CnvTankaDecimal(string value)
        {
            return cnvDecimal(value);
        }

        /// <summary>
        /// 数量の表示値を数値に変換します（空・数値でない値は null）。
        /// </summary>
        public decimal? CnvSuryoDecimal(string value)
        {
            return cnvDecimal(value);
        }

        /// <summary>
        /// 金額の表示値を数値に変換します（空・数値でない値は null）。
        /// </summary>
        public decimal? CnvKingakuDecimal(string value)
        {
            return cnvDecimal(value);
        }

        private static decimal? cnvDecimal(string value)
        {
            decimal result;
            // NumberStyles.Number accepts surrounding spaces, a leading or trailing sign, group
            // separators and a decimal point in the current culture, but no currency symbol or
            // exponent; null, empty or other text fails and gives null.
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return null;
        }
    }
}
