namespace K_ESCOMPASS_COMMON_LIB.DataObject.Define
{
    /// <summary>
    /// 明細レコードの区分値
    /// </summary>
    public static class Record
    {
        /// <summary>枝番区分（UdtIOMeisaiInf.KBN）</summary>
        public static class EdbnKbn
        {
            // No file shows these values: numbered in order.
            /// <summary>値1</summary>
            public const string VALUE_1 = "0";
            /// <summary>構成管理</summary>
            public const string KOUSEI_KANRI = "1";
            /// <summary>摘要</summary>
            public const string TEKIYO = "2";
            /// <summary>摘要金額</summary>
            public const string TEKIYO_AMOUNT = "3";
        }
    }
}
