namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// null 許容の数値の変換
    /// </summary>
    public static class NullableDecimalExtension
    {
        /// <summary>
        /// null を 0 として decimal にします
        /// </summary>
        public static decimal ToDecimal(this decimal? value)
        {
            return value ?? 0m;
        }
    }
}
