namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 伝票区分
    /// </summary>
    public static class DenpyouKbn
    {
        /// <summary>委託書</summary>
        public const string ITAKU_SYO = "1";
    }
}
