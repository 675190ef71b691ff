namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// システム定数
    /// </summary>
    public class SystemConstant
    {
        /// <summary>
        /// 更新区分（UPDATE_CD）
        /// </summary>
        public static class UpdateProcessPattern
        {
            /// <summary>登録</summary>
            public const string INSERT = "I";
            /// <summary>更新</summary>
            public const string UPDATE = "U";
            /// <summary>削除</summary>
            public const string DELETE = "D";
        }
    }
}
