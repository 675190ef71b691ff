namespace SYMETEC_COMMON_LIB.Constant
{
    public partial class CommonConstant
    {
        /// <summary>
        /// 管理行種別（KanriRowType の値）
        /// </summary>
        public enum KANRIROWTYPE
        {
            /// <summary>作業行</summary>
            TWORK,
            /// <summary>明細行</summary>
            MROW,
        }

        /// <summary>
        /// 管理行状態（KanriRowState の値）
        /// </summary>
        public enum KANRIROWSTATE
        {
            /// <summary>データ行</summary>
            DATA,
        }
    }

    /// <summary>
    /// 管理行の区分をコード文字列にする
    /// </summary>
    public static class KanriRowCodeExtensions
    {
        /// <summary>
        /// 管理行種別のコード文字列（作業行 "T"、明細行 "M"）
        /// </summary>
        public static string GetCodeString(this CommonConstant.KANRIROWTYPE value)
        {
            return value == CommonConstant.KANRIROWTYPE.TWORK ? "T" : "M";
        }

        /// <summary>
        /// 管理行状態のコード文字列（データ行 "D"）
        /// </summary>
        public static string GetCodeString(this CommonConstant.KANRIROWSTATE value)
        {
            return "D";
        }
    }
}
