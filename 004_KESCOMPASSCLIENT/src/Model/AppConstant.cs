using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析書のエクセル出力の定数
    /// </summary>
    public static partial class AppConstant
    {
        /// <summary>応答状態:エラー</summary>
        public static readonly string WS_STATUS_ERR = ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR.ToString();
        /// <summary>応答状態:NG</summary>
        public static readonly string WS_STATUS_NG = ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT.ToString();
        /// <summary>応答状態:警告</summary>
        public static readonly string WS_STATUS_WARN = ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.BUNSEKI_SYUKEI_READ_FAILED.ToString();

        /// <summary>応答エラーのメッセージ</summary>
        public static string ERRMSG_RESPONSE_ERROR => Message.EZ999_003;

        /// <summary>
        /// 比較表の種別(分析種別CD)
        /// </summary>
        public enum HIKAKUHYO_SHUBETSU
        {
            /// <summary>物件比較表</summary>
            物件比較表 = 1,
            /// <summary>分析パラメータ</summary>
            分析パラメータ = 2,
        }
    }

    /// <summary>
    /// エクセル出力の結果
    /// </summary>
    public static class ExcelError
    {
        /// <summary>
        /// エクセル出力の結果
        /// </summary>
        public enum EXCEL_ERROR
        {
            /// <summary>正常</summary>
            NO_ERROR = 0,
            /// <summary>エラー</summary>
            ERROR = 1,
        }
    }
}
