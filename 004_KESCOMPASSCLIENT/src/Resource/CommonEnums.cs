namespace K_ESCOMPASS_CLIENT.Resource
{
    /// <summary>
    /// 画面共通の区分
    /// </summary>
    public static class CommonEnums
    {
        /// <summary>
        /// 見積画面の表示区分（E010_MitsumoriPanel.NowDispKbn）
        /// </summary>
        public enum GamenHyoujiKbn : int
        {
            /// <summary>単価統一の表示</summary>
            TANKA_TOITSU = 1,
        }
    }
}
