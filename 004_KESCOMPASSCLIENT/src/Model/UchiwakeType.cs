namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 内訳の種類（列名の末尾に付ける名前）
    /// </summary>
    public enum UchiwakeType
    {
        /// <summary>科目メンテ（科目別の明細コメント列）</summary>
        KAMOKU_MENTE,
    }
}
