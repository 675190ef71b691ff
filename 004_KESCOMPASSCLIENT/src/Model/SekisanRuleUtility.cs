/*
 * Counts the decimal places a rule value carries, capped at four.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 積算ルール
    /// </summary>
    public static class SekisanRuleUtility
    {
        /// <summary>
        /// 積算ルールの有効小数桁数（値の小数桁数、最大4桁）
        /// </summary>
        public static int GetSekisanRuleYukoShosuKeta(decimal? value)
        {
            if (!value.HasValue) return 0;
            // Bits 16–23 of the flags word hold the scale: 1.250m has scale 3 because trailing
            // zeros count, and 0.123456m gives 4.
            int keta = (decimal.GetBits(value.Value)[3] >> 16) & 0xFF;
            return keta > 4 ? 4 : keta;
        }
    }
}
