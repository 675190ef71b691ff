namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積の定数
    /// </summary>
    public static class E000_MitsumoriConstant
    {
        /// <summary>
        /// 見積区分（元抵区分の値）
        /// </summary>
        public enum MITSUMORI_KBN : int
        {
            /// <summary>仕様:部材</summary>
            SHIYO_BZ = 0,
            /// <summary>仕様:入出庫</summary>
            SHIYO_NYUKO = 1,
            /// <summary>仕様:一般</summary>
            SHIYO_GENERAL = 2,
        }
    }
}
