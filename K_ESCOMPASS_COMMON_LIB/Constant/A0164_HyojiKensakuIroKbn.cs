namespace K_ESCOMPASS_COMMON_LIB
{
    /// <summary>
    /// 表示検索色区分: the fixed font colours a screen picks by number
    /// </summary>
    public static class A0164_HyojiKensakuIroKbn
    {
        /// <summary>固定色7</summary>
        public const int KOTEI7 = 7;
        /// <summary>固定色9</summary>
        public const int KOTEI9 = 9;
    }
}
