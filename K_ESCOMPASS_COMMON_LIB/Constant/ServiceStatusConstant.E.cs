namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// E010_ADD_HAITA の処理結果
        /// </summary>
        public enum E010_ADD_HAITA
        {
            /// <summary>正常</summary>
            成功,
        }

        /// <summary>
        /// E010_CAN_HAVE_CHILDREN の処理結果
        /// </summary>
        public enum E010_CAN_HAVE_CHILDREN
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_CAN_MOVE_UCHIWAKE の処理結果
        /// </summary>
        public enum E010_CAN_MOVE_UCHIWAKE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_CHANGE_KAISO_KBN の処理結果
        /// </summary>
        public enum E010_CHANGE_KAISO_KBN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_CHANGE_KAMOKUBETSU_MODE の処理結果
        /// </summary>
        public enum E010_CHANGE_KAMOKUBETSU_MODE
        {
            /// <summary>正常</summary>
            SUCCESS,
            EZ000_000,
        }

        /// <summary>
        /// E010_CHANGE_SURYO_IKATSU の処理結果
        /// </summary>
        public enum E010_CHANGE_SURYO_IKATSU
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E010_CHANGE_TANKA_IKATSU の処理結果
        /// </summary>
        public enum E010_CHANGE_TANKA_IKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            E050_CHANGE_TANKA_IKATSU_SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E010_CHECK_SEDAI_NO の処理結果
        /// </summary>
        public enum E010_CHECK_SEDAI_NO
        {
            /// <summary>正常</summary>
            サービスを正常終了,
        }

        /// <summary>
        /// E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE の処理結果
        /// </summary>
        public enum E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>正常 (OK と同じ)</summary>
            成功 = OK,
        }

        /// <summary>
        /// E010_CHK_SU_DECIMAL の処理結果
        /// </summary>
        public enum E010_CHK_SU_DECIMAL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// E010_CONVERT_DATA_TO_20 の処理結果
        /// </summary>
        public enum E010_CONVERT_DATA_TO_20
        {
            /// <summary>正常</summary>
            正常,
        }

        /// <summary>
        /// E010_CONVERT_DATA_TO_32 の処理結果
        /// </summary>
        public enum E010_CONVERT_DATA_TO_32
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_COPY_UCHIWAKE_MEISAI_DATA の処理結果
        /// </summary>
        public enum E010_COPY_UCHIWAKE_MEISAI_DATA
        {
            /// <summary>正常</summary>
            Normal,
        }

        /// <summary>
        /// E010_CREATE_CD_SHUKEI_BUKEN の処理結果
        /// </summary>
        public enum E010_CREATE_CD_SHUKEI_BUKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            EXECUTE_SUCCESS,
        }

        /// <summary>
        /// E010_CUT_SPACE の処理結果
        /// </summary>
        public enum E010_CUT_SPACE
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_DELETE_COMMA の処理結果
        /// </summary>
        public enum E010_DELETE_COMMA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_DELETE_COMMENT_P の処理結果
        /// </summary>
        public enum E010_DELETE_COMMENT_P
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_DELETE_SHOSU_ZERO の処理結果
        /// </summary>
        public enum E010_DELETE_SHOSU_ZERO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_DEL_HAITA の処理結果
        /// </summary>
        public enum E010_DEL_HAITA
        {
            /// <summary>正常</summary>
            成功,
        }

        /// <summary>
        /// E010_DEL_HAITA_INFO の処理結果
        /// </summary>
        public enum E010_DEL_HAITA_INFO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            SUCSESS = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            成功 = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            E010_DEL_HAITA_INFO_SUCCESS = SUCCESS,
            DEL_HAITA_SUCCESS = SUCCESS,
            E010_DEL_HAITA_INFO_0 = SUCCESS,
            Get_HAITA_INFO_NG,
            NO_ERROR = SUCCESS,
        }

        /// <summary>
        /// E010_GENKAISO_NEBIKI_IKATSU_CALC の処理結果
        /// </summary>
        public enum E010_GENKAISO_NEBIKI_IKATSU_CALC
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// E010_DELETE_SAIYO_GYOSHA の処理結果
        /// </summary>
        public enum E010_DELETE_SAIYO_GYOSHA
        {
            /// <summary>正常</summary>
            SUCCESS,
            OK = SUCCESS,
        }

        /// <summary>
        /// E010_DELETE_SAIYO_GYOSHA_TANKA の処理結果
        /// </summary>
        public enum E010_DELETE_SAIYO_GYOSHA_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            OK = SUCCESS,
        }

        /// <summary>
        /// E010_GET_BESHI_OYA_TREE の処理結果
        /// </summary>
        public enum E010_GET_BESHI_OYA_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_BUKEN_INITIALIZE_DATA の処理結果
        /// </summary>
        public enum E010_GET_BUKEN_INITIALIZE_DATA
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>正常 (OK と同じ)</summary>
            サービスを正常終了 = OK,
        }

        /// <summary>
        /// E010_GET_BUKEN_SETEI_DATA の処理結果
        /// </summary>
        public enum E010_GET_BUKEN_SETEI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E010_GET_DISP_COL_PATTERN の処理結果
        /// </summary>
        public enum E010_GET_DISP_COL_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            OK_ZERO,
        }

        /// <summary>
        /// E010_GET_DISP_COL_PATTERN_HEADER の処理結果
        /// </summary>
        public enum E010_GET_DISP_COL_PATTERN_HEADER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
        }

        /// <summary>
        /// E010_GET_EXCEL_REUPTAKE の処理結果
        /// </summary>
        public enum E010_GET_EXCEL_REUPTAKE
        {
            /// <summary>正常</summary>
            SUCCESS,
            CD_ERROR,
        }

        /// <summary>
        /// E010_GET_GROUP_SIMULATION の処理結果
        /// </summary>
        public enum E010_GET_GROUP_SIMULATION
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_GYOUSHABETSU_MEISAI_TREE の処理結果
        /// </summary>
        public enum E010_GET_GYOUSHABETSU_MEISAI_TREE
        {
            /// <summary>正常</summary>
            CORRECT,
        }

        /// <summary>
        /// E010_GET_HAITA_INFO の処理結果
        /// </summary>
        public enum E010_GET_HAITA_INFO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NoError = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            E010_GET_HAITA_INFO_SUCCESS = SUCCESS,
            /// <summary>排他中</summary>
            HAITA,
            /// <summary>異常</summary>
            ERROR,
            E010_GET_HAITA_INFO_1,
            E010_GET_HAITA_INFO_ERROR,
            /// <summary>異常</summary>
            FAILURE,
            GET_HAITA_SUCCESS,
            HAITA_EXIST,
            HAITA_SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>該当データなし</summary>
            NO_DATA,
            No_HAITA_INFO,
            Response,
            ハイタデータ対象なし,
        }

        /// <summary>
        /// E010_GET_HASU_INFO の処理結果
        /// </summary>
        public enum E010_GET_HASU_INFO
        {
            /// <summary>正常</summary>
            SUCCESS,
            DBエラー,
        }

        /// <summary>
        /// E010_GET_HIKAKUMEISAI_LIST の処理結果
        /// </summary>
        public enum E010_GET_HIKAKUMEISAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            HIKAKUMEISAI_GET_NG,
        }

        /// <summary>
        /// E010_GET_KAKERITSU_HENSHU_LIST の処理結果
        /// </summary>
        public enum E010_GET_KAKERITSU_HENSHU_LIST
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST の処理結果
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL_END = SUCCESS,
        }

        /// <summary>
        /// E010_GET_KAMOKUBETSU_MEISAI_LIST の処理結果
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL = SUCCESS,
            EZ000_000,
            /// <summary>異常</summary>
            Failure,
        }

        /// <summary>
        /// E010_GET_KAMOKUBETSU_MEISAI_TREE の処理結果
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_MEISAI_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            SUCCESS_0 = SUCCESS,
        }

        /// <summary>
        /// E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST の処理結果
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>なし</summary>
            NONE,
            異常,
        }

        /// <summary>
        /// E010_GET_KAMOKUBETSU_SHUKEI_LIST の処理結果
        /// </summary>
        public enum E010_GET_KAMOKUBETSU_SHUKEI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            NORMAL = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            CORRECT = SUCCESS,
            /// <summary>なし</summary>
            NONE,
        }

        /// <summary>
        /// E010_GET_LCA_MST_GAKUSHU の処理結果
        /// </summary>
        public enum E010_GET_LCA_MST_GAKUSHU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>なし</summary>
            NONE,
        }

        /// <summary>
        /// E010_GET_MEISAI_DALRIVO_BIKO の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DALRIVO_BIKO
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            正常 = SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA_DETAIL の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            CORRECT = SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA_INF の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            CORRECT = SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA_INF_ALL の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA_INF_ALL
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA_OTHER の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA_OTHER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            CORRECT = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            サービスを正常終了 = SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_GET_MEISAI_DATA_TEKIYO の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_DATA_TEKIYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            CORRECT = SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_INF_AND_DETAIL の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_INF_AND_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_GET_MEISAI_INIT_DATA の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_INIT_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_INIT_DATA_REPLACE の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_INIT_DATA_REPLACE
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_MEISAI_KAI_DATA の処理結果
        /// </summary>
        public enum E010_GET_MEISAI_KAI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_MITSUMORI_INITIALIZE_DATA の処理結果
        /// </summary>
        public enum E010_GET_MITSUMORI_INITIALIZE_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_GET_MITSUMORI_TREE の処理結果
        /// </summary>
        public enum E010_GET_MITSUMORI_TREE
        {
            /// <summary>正常</summary>
            正常終了,
            /// <summary>正常 (正常終了 と同じ)</summary>
            サービスを正常終了 = 正常終了,
        }

        /// <summary>
        /// E010_GET_MST_LCA の処理結果
        /// </summary>
        public enum E010_GET_MST_LCA
        {
            /// <summary>正常</summary>
            SUCCESS,
            COMPLETION,
        }

        /// <summary>
        /// E010_GET_SHITA_MITSUMORI_GYOSHA の処理結果
        /// </summary>
        public enum E010_GET_SHITA_MITSUMORI_GYOSHA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
        }

        /// <summary>
        /// E010_GET_TOU_MST_LIST の処理結果
        /// </summary>
        public enum E010_GET_TOU_MST_LIST
        {
            /// <summary>正常</summary>
            OK,
            SERVICE_E_NODATA,
        }

        /// <summary>
        /// E010_GET_UCHIWAKE_DATA の処理結果
        /// </summary>
        public enum E010_GET_UCHIWAKE_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Normal = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
        }

        /// <summary>
        /// E010_GET_UCHIWAKE_INF_DATA の処理結果
        /// </summary>
        public enum E010_GET_UCHIWAKE_INF_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            SUCESS,
        }

        /// <summary>
        /// E010_GET_UCHIWAKE_INIT_DATA の処理結果
        /// </summary>
        public enum E010_GET_UCHIWAKE_INIT_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_KAISO_IDO_DOWN の処理結果
        /// </summary>
        public enum E010_KAISO_IDO_DOWN
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// E010_KAISO_IDO_UP の処理結果
        /// </summary>
        public enum E010_KAISO_IDO_UP
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// E010_KAMOKU_HAITA_LOCK の処理結果
        /// </summary>
        public enum E010_KAMOKU_HAITA_LOCK
        {
            /// <summary>正常</summary>
            SUCCESS,
            LOCK_NG,
            HAITA_ERROR,
        }

        /// <summary>
        /// E010_KAMOKU_HAITA_UNLOCK の処理結果
        /// </summary>
        public enum E010_KAMOKU_HAITA_UNLOCK
        {
            /// <summary>正常</summary>
            SUCCESS,
            COMPLETION,
        }

        /// <summary>
        /// E010_MEISAI_ADD_UP の処理結果
        /// </summary>
        public enum E010_MEISAI_ADD_UP
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_MOTOTEI_COPY_CLEAR の処理結果
        /// </summary>
        public enum E010_MOTOTEI_COPY_CLEAR
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// E010_READ_MAX_MEISAI_KAISO の処理結果
        /// </summary>
        public enum E010_READ_MAX_MEISAI_KAISO
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_READ_MAX_UCHIWAKE_KAISO の処理結果
        /// </summary>
        public enum E010_READ_MAX_UCHIWAKE_KAISO
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// E010_READ_SEDAI_NO の処理結果
        /// </summary>
        public enum E010_READ_SEDAI_NO
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_REGIST_TANKA の処理結果
        /// </summary>
        public enum E010_REGIST_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_SORT_IKATSU の処理結果
        /// </summary>
        public enum E010_SORT_IKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_SURYO_MINUS の処理結果
        /// </summary>
        public enum E010_SURYO_MINUS
        {
            /// <summary>正常</summary>
            正常,
        }

        /// <summary>
        /// E010_UPDATE_HYOJI_TANKA の処理結果
        /// </summary>
        public enum E010_UPDATE_HYOJI_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_UPDATE_KAKERITSU_HENSHU の処理結果
        /// </summary>
        public enum E010_UPDATE_KAKERITSU_HENSHU
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// E010_UPDATE_TANKA_RT_HASU_CHOSEI の処理結果
        /// </summary>
        public enum E010_UPDATE_TANKA_RT_HASU_CHOSEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_UPSERT_BUKEN_SETEI の処理結果
        /// </summary>
        public enum E010_UPSERT_BUKEN_SETEI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            正常終了 = SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E010_WRITE_GROUP_SIMULATION の処理結果
        /// </summary>
        public enum E010_WRITE_GROUP_SIMULATION
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E010_WRITE_KAMOKUBETSU_MEISAI の処理結果
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL の処理結果
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST の処理結果
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA の処理結果
        /// </summary>
        public enum E010_WRITE_KAMOKUBETSU_SHITA_MITSUMORI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_WRITE_LCA の処理結果
        /// </summary>
        public enum E010_WRITE_LCA
        {
            /// <summary>正常</summary>
            SUCCESS,
            S1,
        }

        /// <summary>
        /// E010_WRITE_LCA_MST_GAKUSHU の処理結果
        /// </summary>
        public enum E010_WRITE_LCA_MST_GAKUSHU
        {
            /// <summary>正常</summary>
            SUCCESS,
            PROCESS_SUCCESSED,
        }

        /// <summary>
        /// E010_WRITE_MEISAI_ALL_DATA の処理結果
        /// </summary>
        public enum E010_WRITE_MEISAI_ALL_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_WRITE_MITSUMORI_DATA の処理結果
        /// </summary>
        public enum E010_WRITE_MITSUMORI_DATA
        {
            /// <summary>正常</summary>
            Success,
            /// <summary>正常 (Success と同じ)</summary>
            Normal = Success,
            /// <summary>正常 (Success と同じ)</summary>
            OK = Success,
            /// <summary>異常</summary>
            ERROR,
            SP_SIGN_OUT,
            戻り値0,
            SUCCESS = Success,
        }

        /// <summary>
        /// E010_WRITE_SHITA_MITSUMORI_DATA の処理結果
        /// </summary>
        public enum E010_WRITE_SHITA_MITSUMORI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// E010_WRITE_TOU_MST_LIST の処理結果
        /// </summary>
        public enum E010_WRITE_TOU_MST_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            SERVICE_E_DBUPDATERROR,
        }

        /// <summary>
        /// E012_GET_BUZAI_LIST の処理結果
        /// </summary>
        public enum E012_GET_BUZAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            E012_G_FAILED,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E012_GET_BUZAI_TREE の処理結果
        /// </summary>
        public enum E012_GET_BUZAI_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            E012_G_FAILED,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E012_UP_TEIKAKE_B の処理結果
        /// </summary>
        public enum E012_UP_TEIKAKE_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            E012_U_SUCCESSED,
        }

        /// <summary>
        /// E013_GET_UTIWAKE_KEIHI_LIST の処理結果
        /// </summary>
        public enum E013_GET_UTIWAKE_KEIHI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>警告</summary>
            WARNING,
        }

        /// <summary>
        /// E013_GET_UTIWAKE_ROMU_LIST の処理結果
        /// </summary>
        public enum E013_GET_UTIWAKE_ROMU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>警告</summary>
            WARNING,
        }

        /// <summary>
        /// E014_GET_KOHI_DETAIL_INITIAL_LIST の処理結果
        /// </summary>
        public enum E014_GET_KOHI_DETAIL_INITIAL_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            SERVICE_NG,
        }

        /// <summary>
        /// E014_GET_MEISAI_SHOSAI_LIST の処理結果
        /// </summary>
        public enum E014_GET_MEISAI_SHOSAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            SERVICE_NG,
        }

        /// <summary>
        /// E015_DELETE_MY_JOKEN の処理結果
        /// </summary>
        public enum E015_DELETE_MY_JOKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E015_GET_HACHUSAKI_HYOKA_LIST の処理結果
        /// </summary>
        public enum E015_GET_HACHUSAKI_HYOKA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E015_GET_HANYO_KENSAKU_LIST の処理結果
        /// </summary>
        public enum E015_GET_HANYO_KENSAKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E015_GET_MEISAI_GENKA_DATA の処理結果
        /// </summary>
        public enum E015_GET_MEISAI_GENKA_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E015_GET_MEISAI_INF_DATA の処理結果
        /// </summary>
        public enum E015_GET_MEISAI_INF_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            COMMON_ERROR,
            /// <summary>なし</summary>
            NONE,
        }

        /// <summary>
        /// E015_GET_MEISAI_TANKA_KINGAKU の処理結果
        /// </summary>
        public enum E015_GET_MEISAI_TANKA_KINGAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            獲得情報なし,
        }

        /// <summary>
        /// E015_GET_MY_JOKEN の処理結果
        /// </summary>
        public enum E015_GET_MY_JOKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            IDENTITY_ERROR,
        }

        /// <summary>
        /// E015_GET_MY_JOKEN_LIST の処理結果
        /// </summary>
        public enum E015_GET_MY_JOKEN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E015_GET_UCHIWAKE_INF_DATA の処理結果
        /// </summary>
        public enum E015_GET_UCHIWAKE_INF_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            COMMON_ERROR,
            /// <summary>なし</summary>
            NONE,
        }

        /// <summary>
        /// E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST の処理結果
        /// </summary>
        public enum E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
            CannotReplace,
            UpdateNothingRecord,
            COMMON_ERROR,
            /// <summary>なし</summary>
            NONE,
            ERROR_END,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO の処理結果
        /// </summary>
        public enum E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
        }

        /// <summary>
        /// E015_WRITE_MY_JOKEN の処理結果
        /// </summary>
        public enum E015_WRITE_MY_JOKEN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E016_GET_KEISAN_PATTERN_LIST の処理結果
        /// </summary>
        public enum E016_GET_KEISAN_PATTERN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            OTHER_ERR,
        }

        /// <summary>
        /// E016_WRITE_KEISAN_PATTERN の処理結果
        /// </summary>
        public enum E016_WRITE_KEISAN_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E020_CALC_ISHHIKIMONO_JIDO の処理結果
        /// </summary>
        public enum E020_CALC_ISHHIKIMONO_JIDO
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// E020_CALC_ISHHIKIMONO_JIDO2 の処理結果
        /// </summary>
        public enum E020_CALC_ISHHIKIMONO_JIDO2
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// E020_CHECK_CODE の処理結果
        /// </summary>
        public enum E020_CHECK_CODE
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// E030_GYOSHA_LIST の処理結果
        /// </summary>
        public enum E030_GYOSHA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            ConnectError,
            NoData,
        }

        /// <summary>
        /// E030_SHITAMI_BUKEN_LIST の処理結果
        /// </summary>
        public enum E030_SHITAMI_BUKEN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            NG_ERR,
            /// <summary>該当データなし</summary>
            NO_DATA,
        }

        /// <summary>
        /// E045_GET_MST_KEN_MEISHO_LIST の処理結果
        /// </summary>
        public enum E045_GET_MST_KEN_MEISHO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            AT_999,
        }

        /// <summary>
        /// E045_WRITE_MST_KEN_MEISHO の処理結果
        /// </summary>
        public enum E045_WRITE_MST_KEN_MEISHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E046_GET_MST_KEN_TEKIYO_LIST の処理結果
        /// </summary>
        public enum E046_GET_MST_KEN_TEKIYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// E046_WRITE_MST_KEN_TEKIYO の処理結果
        /// </summary>
        public enum E046_WRITE_MST_KEN_TEKIYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>E044_WRITE_MST_BUI の処理結果</summary>
        public enum E044_WRITE_MST_BUI { SUCCESS, NG, }

        /// <summary>E044_WRITE_MST_USER_CD の処理結果</summary>
        public enum E044_WRITE_MST_USER_CD { SUCCESS, NG, }

        /// <summary>E047_WRITE_MST_BUBUN の処理結果</summary>
        public enum E047_WRITE_MST_BUBUN { SUCCESS, NG, }

        /// <summary>E048_WRITE_MST_TYPE の処理結果</summary>
        public enum E048_WRITE_MST_TYPE { SUCCESS, NG, }

        /// <summary>E049_WRITE_MST_HEYA の処理結果</summary>
        public enum E049_WRITE_MST_HEYA { SUCCESS, NG, }

        /// <summary>
        /// E050_GET_MST_KEN_TANKA_LIST の処理結果
        /// </summary>
        public enum E050_GET_MST_KEN_TANKA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILED,
        }

        /// <summary>
        /// E055_GET_MST_GAIBU_TANKA_LIST の処理結果
        /// </summary>
        public enum E055_GET_MST_GAIBU_TANKA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E055_GET_MST_GAIBU_TANKA_TREE の処理結果
        /// </summary>
        public enum E055_GET_MST_GAIBU_TANKA_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E055_WRITE_MST_GAIBU_TANKA_LIST の処理結果
        /// </summary>
        public enum E055_WRITE_MST_GAIBU_TANKA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// E080_UPDATE_TANKA_JIDO の処理結果
        /// </summary>
        public enum E080_UPDATE_TANKA_JIDO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E080_UPDATE_TANKA_JIDO_DALRIVO の処理結果
        /// </summary>
        public enum E080_UPDATE_TANKA_JIDO_DALRIVO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E085_DELETE_SURYO_ZERO の処理結果
        /// </summary>
        public enum E085_DELETE_SURYO_ZERO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// E100_HYOSHI_INSATSU の処理結果
        /// </summary>
        public enum E100_HYOSHI_INSATSU
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>異常</summary>
            NG,
            BUKEN_KOSHIN_NG,
            /// <summary>異常</summary>
            ERROR,
            E100_HYOSHI_INSATSU_ERROR,
            NORMAL_END_NO_DATA,
        }

        /// <summary>
        /// E120_GET_MEISAI_GAKUSHU_KAISHA_LIST の処理結果
        /// </summary>
        public enum E120_GET_MEISAI_GAKUSHU_KAISHA_LIST
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
            /// <summary>異常</summary>
            ERROR,
            RECORD_COUNT_0,
        }

        /// <summary>
        /// E120_GET_MEISAI_GAKUSHU_TOROKU_LIST の処理結果
        /// </summary>
        public enum E120_GET_MEISAI_GAKUSHU_TOROKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            RECORD_COUNT_0,
        }

        /// <summary>
        /// E120_SET_APPLICATE_RECOG の処理結果
        /// </summary>
        public enum E120_SET_APPLICATE_RECOG
        {
            /// <summary>正常終了</summary>
            NORMAL_END,
        }

        /// <summary>
        /// E120_SET_MEISAI_GAKUSHU の処理結果
        /// </summary>
        public enum E120_SET_MEISAI_GAKUSHU
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERR_SYS_ERR,
        }

        /// <summary>
        /// E120_SET_MEISAI_GAKUSHU_TOROKU_GAISHA の処理結果
        /// </summary>
        public enum E120_SET_MEISAI_GAKUSHU_TOROKU_GAISHA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }
    }
}
