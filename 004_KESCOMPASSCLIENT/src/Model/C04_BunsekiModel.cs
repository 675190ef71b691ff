namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析の画面区分
    /// </summary>
    public static class C04_BunsekiModel
    {
        /// <summary>分析画面区分のキー</summary>
        public const string BunsekiScreenKbnKey = "BunsekiScreen";

        /// <summary>
        /// 分析画面
        /// </summary>
        public enum BunsekiScreen
        {
            /// <summary>概観</summary>
            GAIKAN = 1,
        }
    }

    /// <summary>
    /// 区分値のラベル
    /// </summary>
    public static class EnumUtility
    {
        /// <summary>
        /// 区分キーと区分値からラベル(キー_値名)を返す
        /// </summary>
        public static string GetLabel(string kbnKey, System.Enum value)
        {
            return kbnKey + "_" + value;
        }
    }

    /// <summary>
    /// 摘要更新の区分変換
    /// </summary>
    public static class UdtUpdTekiyoDto
    {
        /// <summary>
        /// 表示文字列を区分(前後の空白を除いた文字列)にする
        /// </summary>
        public static string ChangeStringToKbn(string value)
        {
            return value?.Trim();
        }
    }
}
