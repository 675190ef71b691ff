namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// K0A0_BUKEN_KYOURYOKU_GYOUSHA の処理結果
        /// </summary>
        public enum K0A0_BUKEN_KYOURYOKU_GYOUSHA
        {
            /// <summary>正常</summary>
            MstStatusSuccess,
            DBエラー,
        }

        /// <summary>
        /// K0A0_BUKEN_TANI の処理結果
        /// </summary>
        public enum K0A0_BUKEN_TANI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            DBエラー,
            ERROR_GET_BUKEN_TANI,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
        }

        /// <summary>
        /// K0A0_GET_CHOTATSUBUNRUI_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_CHOTATSUBUNRUI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            ERROR_NO_DATA,
        }

        /// <summary>
        /// K0A0_GET_KOSUSHUBETSU_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_KOSUSHUBETSU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
            /// <summary>異常</summary>
            ERROR,
            FALSE,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0A0_GET_MEISAI_GAKUSHU_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
        }

        /// <summary>
        /// K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_GET_MEISAI_NINSHIKI_REF_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_MEISAI_NINSHIKI_REF_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            K0A0_GET_MEISAI_NINSHIKI_REF_LIST_NG,
        }

        /// <summary>
        /// K0A0_GET_MEISHOBUNRUI_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_MEISHOBUNRUI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            ERROR_NO_DATA,
        }

        /// <summary>
        /// K0A0_GET_SEKO_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_SEKO_LIST
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// K0A0_GET_TEIKAKERITSU_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_TEIKAKERITSU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            ERROR_NO_DATA,
        }

        /// <summary>
        /// K0A0_GET_YOTO_LIST の処理結果
        /// </summary>
        public enum K0A0_GET_YOTO_LIST
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// K0A0_MST_CHOTATSU_BUNRUI の処理結果
        /// </summary>
        public enum K0A0_MST_CHOTATSU_BUNRUI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0A0_MST_KEISAN_PATTERN の処理結果
        /// </summary>
        public enum K0A0_MST_KEISAN_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            DB_ERROR,
            FATAL,
        }

        /// <summary>
        /// K0A0_MST_KOSU_SHUBETSU の処理結果
        /// </summary>
        public enum K0A0_MST_KOSU_SHUBETSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            処理対象データ無し,
        }

        /// <summary>
        /// K0A0_MST_KYOURYOKU_GYOUSHA の処理結果
        /// </summary>
        public enum K0A0_MST_KYOURYOKU_GYOUSHA
        {
            /// <summary>正常</summary>
            MstStatusSuccess,
        }

        /// <summary>
        /// K0A0_MST_MEISHO_BUNRUI の処理結果
        /// </summary>
        public enum K0A0_MST_MEISHO_BUNRUI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_MOJININSHIKI の処理結果
        /// </summary>
        public enum K0A0_MST_MOJININSHIKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
            FALSE,
            K0A0_MST_MOJININSHIKI_NG,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0A0_MST_SEKO の処理結果
        /// </summary>
        public enum K0A0_MST_SEKO
        {
            /// <summary>正常</summary>
            SUCCESS,
            全件取得エラー,
        }

        /// <summary>
        /// K0A0_MST_SHITEN の処理結果
        /// </summary>
        public enum K0A0_MST_SHITEN
        {
            /// <summary>正常</summary>
            NORMAL,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_MAKER の処理結果（no file shows its members: named as K0A0_MST_MEISHO_BUNRUI's）
        /// </summary>
        public enum K0A0_MST_MAKER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_SEDAI の処理結果（no file shows its members: named as K0A0_MST_MEISHO_BUNRUI's）
        /// </summary>
        public enum K0A0_MST_SEDAI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_UKEOISHA の処理結果（no file shows its members: named as K0A0_MST_MEISHO_BUNRUI's）
        /// </summary>
        public enum K0A0_MST_UKEOISHA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_TANI の処理結果
        /// </summary>
        public enum K0A0_MST_TANI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_TANI_HENKAN の処理結果
        /// </summary>
        public enum K0A0_MST_TANI_HENKAN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0A0_MST_TEI_KAKERITSU の処理結果
        /// </summary>
        public enum K0A0_MST_TEI_KAKERITSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NOTFOUND,
            処理対象データ無し,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            該当なし,
        }

        /// <summary>
        /// K0A0_MST_USER_EDIT_USER_MST の処理結果
        /// </summary>
        public enum K0A0_MST_USER_EDIT_USER_MST
        {
            /// <summary>正常</summary>
            SUCCESS,
            E001,
        }

        /// <summary>
        /// K0A0_MST_USER_GET_USER_LIST の処理結果
        /// </summary>
        public enum K0A0_MST_USER_GET_USER_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            E001,
        }

        /// <summary>
        /// K0A0_MST_YOTO の処理結果
        /// </summary>
        public enum K0A0_MST_YOTO
        {
            /// <summary>正常</summary>
            SUCCESS,
            全件取得エラー,
        }

        /// <summary>
        /// K0A0_MST_YOTO_SEKO の処理結果
        /// </summary>
        public enum K0A0_MST_YOTO_SEKO
        {
            /// <summary>正常</summary>
            SUCCESS,
            処理対象データ無し,
        }

        /// <summary>
        /// K0A0_WRITE_MEISAI_GAKUSHU_LIST の処理結果
        /// </summary>
        public enum K0A0_WRITE_MEISAI_GAKUSHU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
        }

        /// <summary>
        /// K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST の処理結果
        /// </summary>
        public enum K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
        }

        /// <summary>
        /// K0B0_GET_BUKEN_HASUKBN_LIST の処理結果
        /// </summary>
        public enum K0B0_GET_BUKEN_HASUKBN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERROR_102,
        }

        /// <summary>
        /// K0B0_GET_HASUKBN_LIST の処理結果
        /// </summary>
        public enum K0B0_GET_HASUKBN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Success = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            GOOD = SUCCESS,
            ERROR_102,
            /// <summary>異常</summary>
            NG,
            /// <summary>異常</summary>
            ERROR,
            DATA_ZERO,
            /// <summary>異常</summary>
            Failure,
            /// <summary>該当データなし</summary>
            NO_DATA,
            ERROR_GET_KOSYUKBN,
            /// <summary>異常</summary>
            FAILURE,
            K0B0_GET_HASUKBN_NONE_ERROR,
            K0B0_GET_HASUKBN_SUCCESS = SUCCESS,
        }

        /// <summary>
        /// K0B0_GET_SEDAIKANRI_LIST の処理結果
        /// </summary>
        public enum K0B0_GET_SEDAIKANRI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// K0B0_MST_HANYO_MEISHO の処理結果
        /// </summary>
        public enum K0B0_MST_HANYO_MEISHO
        {
            /// <summary>正常</summary>
            NORMAL,
            /// <summary>異常</summary>
            ERROR,
            ERROR_SELECT,
        }

        /// <summary>
        /// K0B0_MST_HANYO_SUCHI の処理結果
        /// </summary>
        public enum K0B0_MST_HANYO_SUCHI
        {
            /// <summary>正常</summary>
            SUCCESS,
            K0B0_MST_HANYO_SUCHI_NG,
        }

        /// <summary>
        /// K0B0_MST_SEDAI_KANRI の処理結果
        /// </summary>
        public enum K0B0_MST_SEDAI_KANRI
        {
            /// <summary>正常</summary>
            K0B0_MST_SEDAI_KANRI_OK,
            /// <summary>異常</summary>
            ERROR,
            Z999_ERROR_DB,
            E,
            /// <summary>該当データなし</summary>
            NOTFOUND,
            AT_999,
            ERROR_END,
            /// <summary>異常</summary>
            Error,
            /// <summary>異常</summary>
            FAILED,
            /// <summary>異常</summary>
            FAILURE,
            K0B0_MST_SEDAI_KANRI_LIST_NODATA,
            K0B0_NG,
            /// <summary>該当データなし</summary>
            NODATA,
            OCCURRED_EXCEPTION,
            SUCCESS = K0B0_MST_SEDAI_KANRI_OK,
            S001 = K0B0_MST_SEDAI_KANRI_OK,
        }

        /// <summary>
        /// K0C0_GET_GAIYO_BUNSEKI の処理結果
        /// </summary>
        public enum K0C0_GET_GAIYO_BUNSEKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0C0_GET_GENTANI の処理結果
        /// </summary>
        public enum K0C0_GET_GENTANI
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0C0_MST_GAIBU_BUZAI_HENKAN の処理結果
        /// </summary>
        public enum K0C0_MST_GAIBU_BUZAI_HENKAN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_MST_INJIJUN の処理結果
        /// </summary>
        public enum K0C0_MST_INJIJUN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_MST_ISHIKI_SHUYAKU の処理結果
        /// </summary>
        public enum K0C0_MST_ISHIKI_SHUYAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            ORDER_FAILED,
        }

        /// <summary>
        /// K0C0_MST_KAISO_HASU の処理結果
        /// </summary>
        public enum K0C0_MST_KAISO_HASU
        {
            /// <summary>正常</summary>
            SUCCESS,
            ORDER_FAILED,
        }

        /// <summary>
        /// K0C0_MST_KAISO_HASU_B の処理結果
        /// </summary>
        public enum K0C0_MST_KAISO_HASU_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_MST_KIGAKU_TAISHOGAI の処理結果
        /// </summary>
        public enum K0C0_MST_KIGAKU_TAISHOGAI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            ORDER_FAILED,
        }

        /// <summary>
        /// K0C0_MST_KIGAKU_TAISHOGAI_B の処理結果
        /// </summary>
        public enum K0C0_MST_KIGAKU_TAISHOGAI_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_MST_SETSUBI_IKATSU_B の処理結果
        /// </summary>
        public enum K0C0_MST_SETSUBI_IKATSU_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Failure,
        }

        /// <summary>
        /// K0C0_MST_TEI_KAKERITSU_B の処理結果
        /// </summary>
        public enum K0C0_MST_TEI_KAKERITSU_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            ERROR_SELECT,
            ERROR_UPDATE,
        }

        /// <summary>
        /// K0C0_MST_YAKAN_KBN の処理結果
        /// </summary>
        public enum K0C0_MST_YAKAN_KBN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_MST_YAKAN_KBN_B の処理結果
        /// </summary>
        public enum K0C0_MST_YAKAN_KBN_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0C0_SETSUBI_IKATSU の処理結果
        /// </summary>
        public enum K0C0_SETSUBI_IKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            ERR_ZERO_KENSU,
        }

        /// <summary>
        /// K0C0_WRITE_GAIYO_BUNSEKI の処理結果
        /// </summary>
        public enum K0C0_WRITE_GAIYO_BUNSEKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            NG_2,
        }

        /// <summary>
        /// K0E0_GET_MEISHO_TEKIYO_TREE の処理結果
        /// </summary>
        public enum K0E0_GET_MEISHO_TEKIYO_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            /// <summary>システム異常</summary>
            SYSTEM_ERROR,
            /// <summary>該当なし (一覧が空)</summary>
            LIST_NONE,
        }

        /// <summary>
        /// K0E0_GET_MST_ISHIKI_SEIGYO_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_ISHIKI_SEIGYO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_GET_MST_KAMOKU_KENSAKU_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_KAMOKU_KENSAKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Failure,
        }

        /// <summary>
        /// K0E0_GET_MST_KAMOKU_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_KAMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            EK000_001,
            ERROR_HAPPEND,
            ERROR_INIT,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
            NG_SEARCH_CONNECTION,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// K0E0_GET_MST_MEISHO_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_MEISHO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            SEARCH_FAILURE,
            SYMETEC_ERROR,
            /// <summary>システム異常</summary>
            SYSTEM_ERROR,
        }

        /// <summary>
        /// K0E0_GET_MST_SAIMOKU_KENSAKU_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_SAIMOKU_KENSAKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Failure,
        }

        /// <summary>
        /// K0E0_GET_MST_SAIMOKU_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_SAIMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            ERROR_HAPPEND,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
            /// <summary>接続異常</summary>
            CONNECTION_ERROR,
            E9999,
            ERROR_INIT,
            INVALID,
            NG_SEARCH_CONNECTION,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
            処理対象データ無し,
        }

        /// <summary>
        /// K0E0_GET_MST_SEDAI_KANRI_DETAIL の処理結果
        /// </summary>
        public enum K0E0_GET_MST_SEDAI_KANRI_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// K0E0_GET_MST_SHUMOKU_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_SHUMOKU_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            MstShumokuListGetFailure,
            APP_CNS_E_GET_MST_SHUMOKU_LIST,
            AT_999,
            EK000_001,
            /// <summary>異常</summary>
            FAILED,
            GSHM_01,
            K0E0_GET_MST_SHUMOKU_LIST_ERROR,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// K0E0_GET_MST_TEKIYO_INFO_LIST の処理結果
        /// </summary>
        public enum K0E0_GET_MST_TEKIYO_INFO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            SEARCH_FAILURE,
            /// <summary>システム異常</summary>
            SYSTEM_ERROR,
            /// <summary>該当なし (一覧が空)</summary>
            LIST_NONE,
        }

        /// <summary>
        /// K0E0_GET_SEDAI_LIST_SAISHIN の処理結果
        /// </summary>
        public enum K0E0_GET_SEDAI_LIST_SAISHIN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE の処理結果
        /// </summary>
        public enum K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            AT_999,
            E9999,
            EK000_001,
            /// <summary>異常</summary>
            FAILED,
            GetShumokuKamokuSaimokuTreeDataFailure,
            NG_SEARCH_CONNECTION,
            /// <summary>該当データなし</summary>
            NODATA,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// K0E0_GET_SHU_KA_SAIMOKU_TREE の処理結果
        /// </summary>
        public enum K0E0_GET_SHU_KA_SAIMOKU_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>接続異常</summary>
            CONNECTION_ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            Error,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>該当データなし</summary>
            NODATA,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_GET_MST_BUZAI_TEKIYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            SYMETEC_ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL の処理結果
        /// </summary>
        public enum K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }

        /// <summary>
        /// K0E0_MST_CHOTATSU_BUNRUI の処理結果
        /// </summary>
        public enum K0E0_MST_CHOTATSU_BUNRUI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_DANNETSU_TOSO の処理結果
        /// </summary>
        public enum K0E0_MST_DANNETSU_TOSO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_DANNETSU_TOSO_B の処理結果
        /// </summary>
        public enum K0E0_MST_DANNETSU_TOSO_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_ISHIKI の処理結果
        /// </summary>
        public enum K0E0_MST_ISHIKI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>システム異常</summary>
            SYSTEM_ERROR,
        }

        /// <summary>
        /// K0E0_MST_ISHIKI_SEIGYO_B の処理結果
        /// </summary>
        public enum K0E0_MST_ISHIKI_SEIGYO_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            E9999,
        }

        /// <summary>
        /// K0E0_MST_KAMOKU_SEKO の処理結果
        /// </summary>
        public enum K0E0_MST_KAMOKU_SEKO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_KAMOKU_YOTO の処理結果
        /// </summary>
        public enum K0E0_MST_KAMOKU_YOTO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_KEIHI の処理結果
        /// </summary>
        public enum K0E0_MST_KEIHI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// K0E0_MST_KEIHI_B の処理結果
        /// </summary>
        public enum K0E0_MST_KEIHI_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            NG_SEARCH_CONNECTION,
            OCCURRED_EXCEPTION,
        }

        /// <summary>
        /// K0E0_MST_KEIHI_WRITE の処理結果
        /// </summary>
        public enum K0E0_MST_KEIHI_WRITE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
        }

        /// <summary>
        /// K0E0_MST_ROMU_TANKA の処理結果
        /// </summary>
        public enum K0E0_MST_ROMU_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_YOTOSEKO_BUGAKARI の処理結果（no file shows its members: named as K0E0_MST_ROMU_TANKA's）
        /// </summary>
        public enum K0E0_MST_YOTOSEKO_BUGAKARI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_YOTOSEKO_BUGAKARI_B の処理結果（no file shows its members: named as K0E0_MST_ROMU_TANKA's）
        /// </summary>
        public enum K0E0_MST_YOTOSEKO_BUGAKARI_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_MAKER_KAKE_RT の処理結果（no file shows its members: named as K0E0_MST_ROMU_TANKA's）
        /// </summary>
        public enum K0E0_MST_MAKER_KAKE_RT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_ISHIKI_B の処理結果（no file shows its members: named as K0E0_MST_MAKER_KAKE_RT_B's）
        /// </summary>
        public enum K0E0_MST_ISHIKI_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_MAKER_KAKE_RT_B の処理結果（no file shows its members: named as K0E0_MST_ROMU_TANKA's）
        /// </summary>
        public enum K0E0_MST_MAKER_KAKE_RT_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_KUMIAWASE_BUZAI の処理結果（no file shows its members: named as K0E0_MST_ROMU_TANKA's）
        /// </summary>
        public enum K0E0_MST_KUMIAWASE_BUZAI
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_ROMU_TANKA_B の処理結果
        /// </summary>
        public enum K0E0_MST_ROMU_TANKA_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            EK000_001,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_SIZE_ISHIKI_KAKE_RT_B の処理結果（no file shows its members: named as K0E0_MST_SIZE_ISHIKI_KAKE_RT's）
        /// </summary>
        public enum K0E0_MST_SIZE_ISHIKI_KAKE_RT_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_SIZE_ISHIKI_KAKE_RT の処理結果
        /// </summary>
        public enum K0E0_MST_SIZE_ISHIKI_KAKE_RT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_MST_SIZE_TANKA の処理結果
        /// </summary>
        public enum K0E0_MST_SIZE_TANKA
        {
            /// <summary>正常</summary>
            SUCCESS,
            Err,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0E0_MST_SIZE_TANKA_B の処理結果
        /// </summary>
        public enum K0E0_MST_SIZE_TANKA_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            異常終了,
            /// <summary>該当なし (一覧が空)</summary>
            LIST_NONE,
        }

        /// <summary>
        /// K0E0_UPDATE_MST_ROMU_TANKA_B の処理結果
        /// </summary>
        public enum K0E0_UPDATE_MST_ROMU_TANKA_B
        {
            /// <summary>正常</summary>
            SUCCESS,
            EK000_001,
        }

        /// <summary>
        /// K0E0_WRITE_MST_ISHIKI_SEIGYO の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_ISHIKI_SEIGYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_WRITE_MST_KAMOKU の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_KAMOKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>接続異常</summary>
            CONNECTION_ERROR,
        }

        /// <summary>
        /// K0E0_WRITE_MST_KAMOKU_KENSAKU の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_KAMOKU_KENSAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            E0020002E0000001,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// K0E0_WRITE_MST_SAIMOKU の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_SAIMOKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>接続異常</summary>
            CONNECTION_ERROR,
        }

        /// <summary>
        /// K0E0_WRITE_MST_SAIMOKU_KENSAKU の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_SAIMOKU_KENSAKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            E0020002E0000001,
        }

        /// <summary>
        /// K0E0_WRITE_MST_SHUMOKU の処理結果
        /// </summary>
        public enum K0E0_WRITE_MST_SHUMOKU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>接続異常</summary>
            CONNECTION_ERROR,
        }

        /// <summary>
        /// K0G0_MST_KIGAKU_TAISHOGAI の処理結果
        /// </summary>
        public enum K0G0_MST_KIGAKU_TAISHOGAI
        {
            /// <summary>正常</summary>
            NORMAL,
        }

        /// <summary>
        /// K0N0_GET_HANYO_BUNSHO の処理結果
        /// </summary>
        public enum K0N0_GET_HANYO_BUNSHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            K0N0_GET_HANYO_BUNSHO_1,
        }

        /// <summary>
        /// K0N0_UPD_HANYO_BUNSHO の処理結果
        /// </summary>
        public enum K0N0_UPD_HANYO_BUNSHO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// K0E0_GET_MST_SEDAI_KANRI_DETAIL の正常
        /// </summary>
        public const K0E0_GET_MST_SEDAI_KANRI_DETAIL K0E0_GET_MST_SEDAI_KANRI_DETAIL_NORMAL = K0E0_GET_MST_SEDAI_KANRI_DETAIL.SUCCESS;
    }
}
