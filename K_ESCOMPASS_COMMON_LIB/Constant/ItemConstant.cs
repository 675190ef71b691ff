namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 項目値の定数 (サーバのデータの文字列項目と比べる値)
    /// </summary>
    public class ItemConstant
    {
        /// <summary>
        /// -1 (世代管理明細の配布部フラグ HAIFU_BU_FLAG: 設計部の行)
        /// </summary>
        public const string MINUS_ONE = "-1";
    }
}
