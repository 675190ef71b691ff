namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static partial class CommonConstants
    {
        /// <summary>
        /// 明細種別区分
        /// </summary>
        public enum MEISAI_SHUBETSU_KBN
        {
            /// <summary>単資</summary>
            TANSHI = 0,
            /// <summary>利積</summary>
            RISEKI = 1,
            /// <summary>専門</summary>
            SENMON = 2,
            /// <summary>労務費</summary>
            ROUMUHI = 3,
            /// <summary>経費</summary>
            KEIHI = 4,
        }
    }
}
