namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// B010_GET_BANGO_TYPE_DATA の処理結果
        /// </summary>
        public enum B010_GET_BANGO_TYPE_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_BANGO_TYPE_MST_DATA の処理結果
        /// </summary>
        public enum B010_GET_BANGO_TYPE_MST_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_BUKEN_RIREKI_RET の処理結果
        /// </summary>
        public enum B010_GET_BUKEN_RIREKI_RET
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_PROJECT_BUKEN_INF の処理結果
        /// </summary>
        public enum B010_GET_PROJECT_BUKEN_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
            /// <summary>該当データなし</summary>
            NG_NO_DATA,
        }

        /// <summary>
        /// B010_GET_SYS_COMMON_DATE の処理結果
        /// </summary>
        public enum B010_GET_SYS_COMMON_DATE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_UCHIWAKE_KIGO_DATA の処理結果
        /// </summary>
        public enum B010_GET_UCHIWAKE_KIGO_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_UCHIWAKE_KIGO_MST_DATA の処理結果
        /// </summary>
        public enum B010_GET_UCHIWAKE_KIGO_MST_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// B010_GET_YOSAN_MST の処理結果
        /// </summary>
        public enum B010_GET_YOSAN_MST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            StatusOK = SUCCESS,
            ERROR_INIT,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// B010_MST_SHUTSURYOKU の処理結果
        /// </summary>
        public enum B010_MST_SHUTSURYOKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NOTFOUND,
        }

        /// <summary>
        /// B010_MST_TORIKOMI の処理結果
        /// </summary>
        public enum B010_MST_TORIKOMI
        {
            /// <summary>正常</summary>
            RESULT_OK,
        }

        /// <summary>
        /// B010_SET_BUKEN_RIREKI の処理結果
        /// </summary>
        public enum B010_SET_BUKEN_RIREKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            B010_OK = SUCCESS,
        }

        /// <summary>
        /// B010_WRITE_YOSAN_MST の処理結果
        /// </summary>
        public enum B010_WRITE_YOSAN_MST
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERROR_INIT,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// B050_GET_WRK_DOT_KAGAMI_KINGAKU の処理結果
        /// </summary>
        public enum B050_GET_WRK_DOT_KAGAMI_KINGAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
        }
    }
}
