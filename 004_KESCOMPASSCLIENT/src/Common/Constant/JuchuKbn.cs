namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 受注区分
    /// </summary>
    public static class JuchuKbn
    {
        /// <summary>請組</summary>
        public const string Ukumi = "1";

        /// <summary>間崩</summary>
        public const string Mazayuni = "2";

        /// <summary>パネル施工修理</summary>
        public const string PanelSekouSyuuri = "3";
    }
}
