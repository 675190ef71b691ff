namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 掛率データ選択情報の画面（Broadcaster の宛先の名前）
    /// </summary>
    public static class E012_009_KakeDataSelectInfo
    {
        /// <summary>画面名</summary>
        public const string Name = "E012_009_KakeDataSelectInfo";
    }
}
