namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析の件別理由
    /// </summary>
    public enum G090_KENBETSU
    {
        /// <summary>参考賃料比較</summary>
        参考賃料比較 = 1,
    }

    /// <summary>
    /// 詳細物件情報の物件区分(汎用名称のカテゴリ番号)
    /// </summary>
    public enum G090_SYOSAI_BUNKBN
    {
        /// <summary>大区分</summary>
        BUNDAI_KBN = 8880,
        /// <summary>小区分</summary>
        BUNSHO_KBN = 8890,
    }
}
