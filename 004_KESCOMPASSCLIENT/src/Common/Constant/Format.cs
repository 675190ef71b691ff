namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 書式(営業フラグ・住宅会社設定の種類)
    /// </summary>
    public static class Format
    {
        /// <summary>営業フラグ CR</summary>
        public const string CR = "CR";

        /// <summary>式＠(商品)</summary>
        public const string Shohin = "1";

        /// <summary>式＠(顧客)</summary>
        public const string Kokyaku = "2";

        /// <summary>式＠(顧客→オロカン)</summary>
        public const string KokyakuToOrokan = "3";

        /// <summary>式＠(オロカン→WCAD顧客)</summary>
        public const string OrokanToWcadKokyaku = "4";
    }
}
