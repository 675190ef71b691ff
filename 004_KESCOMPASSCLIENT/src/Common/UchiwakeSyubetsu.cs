namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 内訳種別区分（UCHIWAKE_SHUBETSU_KBN）
    /// </summary>
    public enum UchiwakeSyubetsu
    {
        /// <summary>内訳型</summary>
        UCHIWAKE = 0,

        /// <summary>テクノ型</summary>
        TECHNO = 3,
    }
}
