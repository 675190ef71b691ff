namespace SYMETEC_KBL_LIB.Constant
{
    /// <summary>
    /// 汎用名称のカテゴリ番号
    /// </summary>
    public enum E_HANYOU_CATEGORY
    {
        /// <summary>件別区分(分析の読込)</summary>
        LoadKenbetsuKbn = 8900,
    }
}
