namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public partial class CommonConstant
    {
        /// <summary>
        /// 処理結果（同じ値の名前は同じ結果です）
        /// </summary>
        public enum RESULT
        {
            /// <summary>正常</summary>
            OK = 0,
            SUCCESS = OK,
            Success = OK,
            SUCCEED = OK,
            NORMAL = OK,

            /// <summary>異常</summary>
            NG = 1,
            ERROR = NG,
            Error = NG,
            FAIL = NG,
            FAILED = NG,
            FAILURE = NG,
            RESULT_FAILURE = NG,

            /// <summary>警告</summary>
            WARNING = 2,
            Warning = WARNING,

            /// <summary>キャンセル</summary>
            CANCEL = 3,

            /// <summary>データベースエラー</summary>
            DB_ERROR = 4,

            /// <summary>例外 (no file shows its value: the next free number)</summary>
            EXCEPTION = 5,
        }
    }
}
