namespace K_ESCOMPASS_COMMON_LIB.DataObject.Define
{
    /// <summary>
    /// 仕入の区分値
    /// </summary>
    public static class Sirable
    {
        /// <summary>品名ブロック区分（UdtIOUchiwakeDetail.HINMEI_BLOCK_KBN）</summary>
        public static class HinmeiBlockKbn
        {
            // No file shows this value: numbered in order.
            /// <summary>作業なし</summary>
            public const string NOWORK = "0";
        }
    }
}
