namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// C000_GET_HANYO_MEISYO の処理結果
        /// </summary>
        public enum C000_GET_HANYO_MEISYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C000_GET_PROJECT_INF の処理結果
        /// </summary>
        public enum C000_GET_PROJECT_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>該当データなし</summary>
            NO_DATA,
            GetProjectInf_Error,
            /// <summary>該当データなし</summary>
            NG_NO_DATA,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
        }

        /// <summary>
        /// C000_GET_USERMST_LIST の処理結果
        /// </summary>
        public enum C000_GET_USERMST_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
            異常,
        }

        /// <summary>
        /// C010_CHANGE_SHITENKAN_HYOJI_MODE の処理結果
        /// </summary>
        public enum C010_CHANGE_SHITENKAN_HYOJI_MODE
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
        }

        /// <summary>
        /// C010_GEPPO の処理結果
        /// </summary>
        public enum C010_GEPPO
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// C010_GEPPO_DETAIL の処理結果
        /// </summary>
        public enum C010_GEPPO_DETAIL
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// C010_GEPPO_DETAIL_HEADER の処理結果
        /// </summary>
        public enum C010_GEPPO_DETAIL_HEADER
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// C010_GEPPO_OUTPUT_GRAPH の処理結果
        /// </summary>
        public enum C010_GEPPO_OUTPUT_GRAPH
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C010_GEPPO_OUTPUT_NENDO の処理結果
        /// </summary>
        public enum C010_GEPPO_OUTPUT_NENDO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C010_GEPPO_TOROKU の処理結果
        /// </summary>
        public enum C010_GEPPO_TOROKU
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// C010_GET_BUKEN_SEARCH_DATA の処理結果
        /// </summary>
        public enum C010_GET_BUKEN_SEARCH_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C010_GET_CP_GAIYO の処理結果
        /// </summary>
        public enum C010_GET_CP_GAIYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C010_GET_EDITING_STATE の処理結果
        /// </summary>
        public enum C010_GET_EDITING_STATE
        {
            /// <summary>正常</summary>
            SUCCESS,
            EDITING,
        }

        /// <summary>
        /// C010_GET_SERVER_VERSION の処理結果
        /// </summary>
        public enum C010_GET_SERVER_VERSION
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// C010_READ_HDD_VOLUME の処理結果
        /// </summary>
        public enum C010_READ_HDD_VOLUME
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// C010_READ_MST_JUCHU の処理結果
        /// </summary>
        public enum C010_READ_MST_JUCHU
        {
            /// <summary>正常</summary>
            SUCCESS,
            ReadMstJuchu_Error,
        }

        /// <summary>
        /// C010_SET_BUKEN_RIREKI の処理結果
        /// </summary>
        public enum C010_SET_BUKEN_RIREKI
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// C010_UPDATE_KANRI_SPREAD の処理結果
        /// </summary>
        public enum C010_UPDATE_KANRI_SPREAD
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// C010_UPDATE_SHUKEI_SPREAD の処理結果
        /// </summary>
        public enum C010_UPDATE_SHUKEI_SPREAD
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// C020_CHECK_DATA_SIZE_INF の処理結果
        /// </summary>
        public enum C020_CHECK_DATA_SIZE_INF
        {
            /// <summary>正常</summary>
            Normal,
            /// <summary>正常 (Normal と同じ)</summary>
            NORMAL_END = Normal,
        }

        /// <summary>
        /// C020_UPDATE_PROJECT_INF の処理結果
        /// </summary>
        public enum C020_UPDATE_PROJECT_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>サービス異常（C020 が読む異常の名。異常はどの読み手でも同じ値）</summary>
            SERVICE_ERR = ERROR,
            UpdateProjectInf_Error = ERROR,
            VALIDATE_ERROR = ERROR,
        }

        /// <summary>
        /// C028_GET_SEDAI_KANRI の処理結果
        /// </summary>
        public enum C028_GET_SEDAI_KANRI
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// C030_CHECK_DUPLICATE_BUKEN_NM の処理結果
        /// </summary>
        public enum C030_CHECK_DUPLICATE_BUKEN_NM
        {
            /// <summary>正常</summary>
            SUCCESS,
            ALERT,
            BUKEN_DUPLICATE,
            COMMIT,
            DETECTED_DUPLICATED_BUKEN_NM,
            ERR_1_1,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C030_CHK_BUKEN_CODE の処理結果
        /// </summary>
        public enum C030_CHK_BUKEN_CODE
        {
            /// <summary>正常</summary>
            SUCCESS,
            C030_CHK_BUKEN_CODE_NG,
            BUKENCODE_CHECK_ERROR,
            BukenCodeProhibitionDisplay,
            /// <summary>重複</summary>
            DUPLICATE,
            DUPPULICATE_ERR,
            NOT_EXISTS,
        }

        /// <summary>
        /// C030_CHK_TASHITENUSER の処理結果
        /// </summary>
        public enum C030_CHK_TASHITENUSER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// C030_GET_BUKEN_INF の処理結果
        /// </summary>
        public enum C030_GET_BUKEN_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
            C030_GET_BUKEN_INF_1,
            FOR_IS_NODATA,
            /// <summary>該当データなし</summary>
            NODATA,
            /// <summary>該当データなし</summary>
            NOT_FOUND,
            /// <summary>該当データなし</summary>
            NO_DATA,
            NoDetail,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
        }

        /// <summary>
        /// C030_GET_GAIYO_BUNSEKI の処理結果
        /// </summary>
        public enum C030_GET_GAIYO_BUNSEKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            C030_OK = SUCCESS,
        }

        /// <summary>
        /// C030_GET_GENTANI の処理結果
        /// </summary>
        public enum C030_GET_GENTANI
        {
            /// <summary>正常</summary>
            NORMAL,
            C030_OK = NORMAL,
        }

        /// <summary>
        /// C030_GET_GENTANI_METHOD の処理結果
        /// </summary>
        public enum C030_GET_GENTANI_METHOD
        {
            /// <summary>正常</summary>
            C030_OK,
            NORMAL = C030_OK,
        }

        /// <summary>
        /// C030_HACHUSAKI_DELETE の処理結果
        /// </summary>
        public enum C030_HACHUSAKI_DELETE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// C030_HACHUSAKI_HYOKA_KENSAKU の処理結果
        /// </summary>
        public enum C030_HACHUSAKI_HYOKA_KENSAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// C030_HACHUSAKI_KENSAKU の処理結果
        /// </summary>
        public enum C030_HACHUSAKI_KENSAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C030_LOAD_HANYO_NAME の処理結果
        /// </summary>
        public enum C030_LOAD_HANYO_NAME
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// C030_READ_MST_HACHUSAKI の処理結果
        /// </summary>
        public enum C030_READ_MST_HACHUSAKI
        {
            /// <summary>正常</summary>
            IS_OK,
            /// <summary>例外発生</summary>
            IS_EXCEPTION,
            /// <summary>該当データなし</summary>
            NODATA_NG,
            /// <summary>異常</summary>
            ERROR,
            MIHAKKEN,
            /// <summary>該当データなし</summary>
            NO_DATA,
            SERVER_ERROR,
        }

        /// <summary>
        /// C030_READ_SEKO_JISEKI_BUKEN の処理結果
        /// </summary>
        public enum C030_READ_SEKO_JISEKI_BUKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            Error,
            /// <summary>例外発生</summary>
            IS_EXCEPTION,
        }

        /// <summary>
        /// C030_READ_SHITEN_LIST の処理結果
        /// </summary>
        public enum C030_READ_SHITEN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// C030_READ_TOTAL_SHOKEIHI の処理結果
        /// </summary>
        public enum C030_READ_TOTAL_SHOKEIHI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// C030_READ_USER_LIST の処理結果
        /// </summary>
        public enum C030_READ_USER_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// C030_UPDATE_BUKEN_INF の処理結果
        /// </summary>
        public enum C030_UPDATE_BUKEN_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常（異常はどの読み手でも同じ値）</summary>
            FAILURE = ERROR,
            NO_UPDATE,
            UPDATE_ERR = ERROR,
            エラー = ERROR,
        }

        /// <summary>
        /// C030_UPDATE_HACHUSAKI の処理結果
        /// </summary>
        public enum C030_UPDATE_HACHUSAKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// C030_UPDATE_TOGO_CHECK の処理結果
        /// </summary>
        public enum C030_UPDATE_TOGO_CHECK
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// C030_WRITE_HACHUSAKI_HYOKA の処理結果
        /// </summary>
        public enum C030_WRITE_HACHUSAKI_HYOKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            DB_ERR,
        }

        /// <summary>
        /// C031_GET_BUKEN_SETEI の処理結果
        /// </summary>
        public enum C031_GET_BUKEN_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            FATAL,
            /// <summary>該当データなし</summary>
            NO_DATA,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
        }

        /// <summary>
        /// C031_GET_KAGAMI_YOKOSHO の処理結果
        /// </summary>
        public enum C031_GET_KAGAMI_YOKOSHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            AS_ERR,
            /// <summary>異常</summary>
            ERROR,
            C031_GET_KAGAMI_YOKOSHO_1,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
            NotFoundDataOfSokatsu,
        }

        /// <summary>
        /// C031_GET_KINGAKU_KEISAN の処理結果
        /// </summary>
        public enum C031_GET_KINGAKU_KEISAN
        {
            /// <summary>正常</summary>
            SUCCESS,
            C031_GET_KINGAKU_KEISAN_1,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
        }

        /// <summary>
        /// C031_GET_PRINT_SETEI の処理結果
        /// </summary>
        public enum C031_GET_PRINT_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// C031_GET_UKEOISHA_LIST の処理結果
        /// </summary>
        public enum C031_GET_UKEOISHA_LIST
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
            RESULT_ERROR_DB,
        }

        /// <summary>
        /// C031_WRITE_BUKEN_SETEI の処理結果
        /// </summary>
        public enum C031_WRITE_BUKEN_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            NO_UPDATE,
            _1,
        }

        /// <summary>
        /// C031_WRITE_KAGAMI_YOKOSHO の処理結果
        /// </summary>
        public enum C031_WRITE_KAGAMI_YOKOSHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            C031_WRITE_KAGAMI_YOKOSHO_1,
            /// <summary>異常 (C031_WRITE_KAGAMI_YOKOSHO_1 と同じ)</summary>
            ERROR = C031_WRITE_KAGAMI_YOKOSHO_1,
            _1,
        }

        /// <summary>
        /// C040_WRITE_PROJECT_BUKEN_DEL_FLG の処理結果
        /// </summary>
        public enum C040_WRITE_PROJECT_BUKEN_DEL_FLG
        {
            /// <summary>正常</summary>
            SUCCESS,
            EXIST_DATA,
        }

        /// <summary>
        /// C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR の処理結果
        /// </summary>
        public enum C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR
        {
            /// <summary>正常</summary>
            OK,
            STATUS_ERROR,
        }

        /// <summary>
        /// C050_DELETE_PROJECT_BUKEN_TREE の処理結果
        /// </summary>
        public enum C050_DELETE_PROJECT_BUKEN_TREE
        {
            /// <summary>正常</summary>
            SUCSESS,
            /// <summary>異常</summary>
            ERROR,
            STATUS_ERROR,
            エラー,
        }

        /// <summary>
        /// C050_GET_PROJECT_BUKEN_DEL_FLG_LIST の処理結果
        /// </summary>
        public enum C050_GET_PROJECT_BUKEN_DEL_FLG_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
            STATUS_ERROR,
        }

        /// <summary>
        /// C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST の処理結果
        /// </summary>
        public enum C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST
        {
            /// <summary>正常</summary>
            SUCCESS,
            STATUS_ERROR,
            エラー,
        }

        /// <summary>
        /// C061_DEL_BUKEN_COLLECTION_HAITA の処理結果
        /// </summary>
        public enum C061_DEL_BUKEN_COLLECTION_HAITA
        {
            /// <summary>正常</summary>
            SUCSESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C061_EXPORT_PROJECT_BUKEN の処理結果
        /// </summary>
        public enum C061_EXPORT_PROJECT_BUKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            FOR_WEB_SERVICE_RESULT,
        }

        /// <summary>
        /// C061_SET_BUKEN_COLLECTION_HAITA の処理結果
        /// </summary>
        public enum C061_SET_BUKEN_COLLECTION_HAITA
        {
            /// <summary>正常</summary>
            SUCSESS,
            /// <summary>排他中</summary>
            HAITA,
        }

        /// <summary>
        /// C062_CHECK_PROJECT_BUKEN の処理結果
        /// </summary>
        public enum C062_CHECK_PROJECT_BUKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C062_IMPORT_PROJECT_BUKEN の処理結果
        /// </summary>
        public enum C062_IMPORT_PROJECT_BUKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C100_DELETE_FILE の処理結果
        /// </summary>
        public enum C100_DELETE_FILE
        {
            /// <summary>正常</summary>
            SUCCESS,
            DELETE_ERROR,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C100_DOWNLOAD_FILE の処理結果
        /// </summary>
        public enum C100_DOWNLOAD_FILE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>該当データなし</summary>
            NG_NO_DATA,
        }

        /// <summary>
        /// C100_GET_FILE_LIST の処理結果
        /// </summary>
        public enum C100_GET_FILE_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C100_GET_PROJECT_BUKEN_LIST の処理結果
        /// </summary>
        public enum C100_GET_PROJECT_BUKEN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            EXECUTE_ERROR,
            FALSE,
            GET_PROJECT_BUKEN_LIST_ERROR,
            /// <summary>該当データなし</summary>
            NOT_FOUND,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// C100_REGIST_LINK の処理結果
        /// </summary>
        public enum C100_REGIST_LINK
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// C100_UPLOAD_FILE の処理結果
        /// </summary>
        public enum C100_UPLOAD_FILE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            FOLDER_ERROR,
        }

        /// <summary>
        /// C120_GET_BUKEN_SETEI の処理結果
        /// </summary>
        public enum C120_GET_BUKEN_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
            /// <summary>該当データなし</summary>
            NO_DATA,
            DATA_NONE,
            ERROR_GET_BUKEN_SETEI,
            ERR_EXCEPTION,
            /// <summary>例外発生</summary>
            EXCEPTION,
            /// <summary>異常</summary>
            Error,
            /// <summary>該当データなし</summary>
            NG_NO_DATA,
        }

        /// <summary>
        /// C120_UPDATE_BUKEN_SETEI の処理結果
        /// </summary>
        public enum C120_UPDATE_BUKEN_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
            VALIDATE_ERROR,
        }

        /// <summary>
        /// C130_SYSTEM_MST_EXPORT の処理結果
        /// </summary>
        public enum C130_SYSTEM_MST_EXPORT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAIL,
            EXPORT_FAILED,
        }

        /// <summary>
        /// C131_SYSTEM_MST_IMPORT の処理結果
        /// </summary>
        public enum C131_SYSTEM_MST_IMPORT
        {
            /// <summary>正常</summary>
            SUCCESS,
            DATABASE_ERROR,
        }

        /// <summary>
        /// C150_GET_BUKEN_SEARCH の処理結果
        /// </summary>
        public enum C150_GET_BUKEN_SEARCH
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_CHUKOMOKU_ALL の処理結果
        /// </summary>
        public enum C150_GET_CHUKOMOKU_ALL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_GAIYO_BUNSEKI の処理結果
        /// </summary>
        public enum C150_GET_GAIYO_BUNSEKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_GAIYO_BUNSEKI_ALL の処理結果
        /// </summary>
        public enum C150_GET_GAIYO_BUNSEKI_ALL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_GENTANI_ALL の処理結果
        /// </summary>
        public enum C150_GET_GENTANI_ALL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_SAIMOKU の処理結果
        /// </summary>
        public enum C150_GET_SAIMOKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// C150_GET_SEARCH_CONDITION の処理結果
        /// </summary>
        public enum C150_GET_SEARCH_CONDITION
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }
    }
}
