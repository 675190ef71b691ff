namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// G010_GET_BUKKEN_UCHIWAKE_TREE の処理結果
        /// </summary>
        public enum G010_GET_BUKKEN_UCHIWAKE_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// G010_GET_PRINT_SETEI_MST_DATA の処理結果
        /// </summary>
        public enum G010_GET_PRINT_SETEI_MST_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            AS_ERR,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// G010_GET_PRINT_SETTEI_DATA の処理結果
        /// </summary>
        public enum G010_GET_PRINT_SETTEI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            AS_ERR,
            ERR_EXCEPTION,
            ERR_GET,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// G010_GET_UCHIWKE_KIGO_SETEI_DATA の処理結果
        /// </summary>
        public enum G010_GET_UCHIWKE_KIGO_SETEI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// G010_WRITE_PRINT_SETEI_MST_DATA の処理結果
        /// </summary>
        public enum G010_WRITE_PRINT_SETEI_MST_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            _1,
        }

        /// <summary>
        /// G010_WRITE_PRINT_SETTEI_DATA の処理結果
        /// </summary>
        public enum G010_WRITE_PRINT_SETTEI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            Error,
            /// <summary>異常</summary>
            NG,
            _1,
        }

        /// <summary>
        /// G020_GET_SIZAI_BUNRUI_LIST の処理結果
        /// </summary>
        public enum G020_GET_SIZAI_BUNRUI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            ST_NG,
        }

        /// <summary>
        /// G030_GET_FUUKAN_OUTPUT の処理結果
        /// </summary>
        public enum G030_GET_FUUKAN_OUTPUT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// G030_SHUKEI_LIST_GET_SHUKEI_LIST の処理結果
        /// </summary>
        public enum G030_GET_SHUKEI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// G040_GET_MUNEBETSU_SHUKEI の処理結果
        /// </summary>
        public enum G040_GET_MUNEBETSU_SHUKEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// G050_GET_HIKAKU_LIST の処理結果
        /// </summary>
        public enum G050_GET_HIKAKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// G060_GET_BUNSEKIHYO_LIST の処理結果
        /// </summary>
        public enum G060_GET_BUNSEKIHYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            E_ERROR,
        }

        /// <summary>
        /// G060_GET_BUNSEKIHYO_MEISAI の処理結果
        /// </summary>
        public enum G060_GET_BUNSEKIHYO_MEISAI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>該当データなし</summary>
            NODATA,
            STATUS1,
        }

        /// <summary>
        /// G060_GET_GASSAN_UPDATE の処理結果
        /// </summary>
        public enum G060_GET_GASSAN_UPDATE
        {
            /// <summary>正常</summary>
            SUCCESS,
            E_ERROR,
        }

        /// <summary>
        /// G060_SET_BUNSEKIHYO_LIST の処理結果
        /// </summary>
        public enum G060_SET_BUNSEKIHYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            E_ERROR,
        }

        /// <summary>
        /// G070_BUNSEKIHIKAKUHYO の処理結果
        /// </summary>
        public enum G070_BUNSEKIHIKAKUHYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            SERVER_VALIDATE_ERROR,
        }

        /// <summary>
        /// G090_GET_ZAIRYOHIKAKU_LIST の処理結果
        /// </summary>
        public enum G090_GET_ZAIRYOHIKAKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// G090_WRITE_BUNSEKI_SUBJECT の処理結果
        /// </summary>
        public enum G090_WRITE_BUNSEKI_SUBJECT
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERROR_SUBJECT,
            /// <summary>異常</summary>
            ERROR,
            BUNSEKI_SYUKEI_READ_FAILED,
        }
    }
}
