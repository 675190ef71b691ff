namespace K_BH_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Web サービスの結果コード
    /// </summary>
    public static class WsConst
    {
        /// <summary>
        /// 正常
        /// </summary>
        public const int RESULTS_OK = 0;

        /// <summary>
        /// 正常（該当あり：重複・警告を伴う）
        /// </summary>
        public const int RESULTS_OK_1 = 1;

        /// <summary>
        /// 異常
        /// </summary>
        public const int RESULTS_NG = 9;
    }
}
