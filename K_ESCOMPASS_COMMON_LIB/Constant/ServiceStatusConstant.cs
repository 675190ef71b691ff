namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// サービスの処理結果 (レスポンスヘッダ x-status の値) の定数
    /// Each service has its own enum; the client parses the status text by member name.
    /// </summary>
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// A001_Login「CheckUser」の処理結果
        /// </summary>
        public enum A001_CHECK_USER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>ユーザーIDまたはパスワードの誤り</summary>
            FAILURE,
        }

        /// <summary>
        /// A002_License「Logout」の処理結果
        /// </summary>
        public enum A002_LOGOUT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// ワンタイムパスワード認証エラー
        /// </summary>
        public enum ONE_TIME_PASS_ERROR
        {
            /// <summary>同一ユーザーが別の場所でログインした</summary>
            ONE_TIME_PASS_ERROR,
        }
    }
}
