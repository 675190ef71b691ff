namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 入力区分
    /// </summary>
    public static class InputKbn
    {
        /// <summary>再新版</summary>
        public const string Saishinhaku = "1";

        /// <summary>脱兵日</summary>
        public const string Dappeibi = "2";
    }
}
