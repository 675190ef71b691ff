namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// D000_DATA_IMPORT_GET_KAMOKU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_KAMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            INVALID,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_MEISAI_GAKUSHU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_MST_HASU_KBN_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_SAIMOKU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SAIMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_SEDAI_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SEDAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_SHUMOKU_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_SHUMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO
        {
            /// <summary>正常</summary>
            SUCCESS,
            LoadNg,
        }

        /// <summary>
        /// D000_DATA_IMPORT_GET_YOTO_LIST の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_GET_YOTO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            INVALID,
        }

        /// <summary>
        /// D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA の処理結果
        /// </summary>
        public enum D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERR,
            /// <summary>例外発生</summary>
            EXCEPTION,
        }

        /// <summary>
        /// D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI の処理結果
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            DELETE_EXCEL_TORIKOMI_SETEI_ERROR,
        }

        /// <summary>
        /// D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST の処理結果
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI の処理結果
        /// </summary>
        public enum D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            WRITE_EXCEL_TORIKOMI_SETEI_ERROR_NO_EXIST,
        }

        /// <summary>
        /// D080_READ_SHITA_MITSUMORI_TOROKU_INF の処理結果
        /// </summary>
        public enum D080_READ_SHITA_MITSUMORI_TOROKU_INF
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>正常 (OK と同じ)</summary>
            正常 = OK,
        }

        /// <summary>
        /// D080_READ_TORIKOMISAKI_UCHIWAKE_NO の処理結果
        /// </summary>
        public enum D080_READ_TORIKOMISAKI_UCHIWAKE_NO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// D080_WRITE_SHITA_MITSUMORI_TORIKOMI の処理結果
        /// </summary>
        public enum D080_WRITE_SHITA_MITSUMORI_TORIKOMI
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERR,
        }

        /// <summary>
        /// D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD の処理結果
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA の処理結果
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI の処理結果
        /// </summary>
        public enum D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI
        {
            /// <summary>正常</summary>
            NORMAL,
        }
    }
}
