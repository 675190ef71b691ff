namespace K_ESCOMPASS_COMMON_LIB
{
    /// <summary>
    /// 汎用名称のカテゴリ表示区分（CategoryConstant と同じ番号）
    /// </summary>
    public enum HanyoMeishoKbnCode : int
    {
        /// <summary>内訳計区分</summary>
        UchiwakeZokuseiKeiKbn = 8350,
        /// <summary>計算経費区分</summary>
        KeisanKeihiKbn = 8700,
        /// <summary>現場管理費率</summary>
        GenbaKanri = 8760,
        /// <summary>諸経費率</summary>
        Shokeihi = 8770,
    }
}
