/*
 * Defines result status enums for several Z010 and Z020 services on the partial
 * ServiceStatusConstant. Members without an explicit value are numbered from 0 in declaration
 * order, so inserting one in the middle shifts every later number. Members assigned from another
 * member are aliases with the same value, so one status can have several names, and the same name
 * can carry different numbers in different enums.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// Z010_GET_HANYO_NAME_LIST の処理結果
        /// </summary>
        public enum Z010_GET_HANYO_NAME_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
            /// <summary>異常</summary>
            FAILURE,
            /// <summary>異常</summary>
            Error,
            /// <summary>
            /// Numbering runs on: ERROR 1, NG 2, FAILURE 3, Error 4, so ERR is 5. Error and ERROR
            /// differ only in case, and they are separate members because C# names are
            /// case-sensitive.
            /// </summary>
            ERR,
            ServiceErr,
            Z999_ERROR_DB,
            ABNORMAL,
            /// <summary>異常終了</summary>
            ABNORMAL_END,
            AS_ERR,
            /// <summary>
            /// Failure at 17 is likewise separate from FAILURE at 3.
            /// </summary>
            BangoError,
            CD_ERROR,
            ERROR_1,
            ERROR_MSTMAINTE_ERROR,
            ERROR_SUBJECT,
            FATAL,
            /// <summary>異常</summary>
            Failure,
            /// <summary>例外発生</summary>
            IS_EXCEPTION,
            Length_Zero,
            NG_ERR,
            /// <summary>該当データなし</summary>
            NOTFOUND,
            NOT_EXISIST,
            /// <summary>該当データなし</summary>
            NO_DATA,
            OTHER_ERR,
            RECORD_COUNT_0,
            SERVER_VALIDATE_ERROR,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
            /// <summary>サービス異常</summary>
            SERVICE_ERROR,
            SERVICE_NG,
            STATUS1,
            SUCCESS_ERR,
            /// <summary>システム異常</summary>
            SYSTEM_ERROR,
            /// <summary>警告</summary>
            WARNING,
            Z010_ERROR,
            Z010_GET_HANYO_NAME_LIST_1,
            /// <summary>
            /// Japanese identifiers are ordinary members: 参照不可 is 36, 対象データなし 37 and 異常 38.
            /// </summary>
            参照不可,
            対象データなし,
            異常,
            /// <summary>
            /// S001 shares value 0 with SUCCESS. ToString on 0 may therefore give either name, and
            /// one switch cannot have case labels for both.
            /// </summary>
            S001 = SUCCESS,
        }

        /// <summary>
        /// Z010_GET_MASTER_SEDAI_LIST の処理結果
        /// </summary>
        public enum Z010_GET_MASTER_SEDAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>該当データなし</summary>
            NO_DATA,
            /// <summary>
            /// ERROR_SUBJECT is 3 here but 15 in Z010_GET_HANYO_NAME_LIST, so numbers cannot be
            /// carried between these enums.
            /// </summary>
            ERROR_SUBJECT,
            /// <summary>異常</summary>
            NG,
            /// <summary>例外発生</summary>
            NG_EXCEPTION,
            /// <summary>該当データなし</summary>
            NODATA,
            /// <summary>
            /// Both names below are aliases of SUCCESS with value 0. This member shares only its
            /// spelling with the enum of that name further down.
            /// </summary>
            K0B0_MST_SEDAI_KANRI_OK = SUCCESS,
            Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK = SUCCESS,
        }

        /// <summary>
        /// Z010_GET_SHITEN_LIST の処理結果
        /// </summary>
        public enum Z010_GET_SHITEN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
            /// <summary>
            /// FOR_IS_DELETED is 3, between FAILURE at 2 and NO_DATA at 4. 異常 is 6.
            /// </summary>
            FOR_IS_DELETED,
            /// <summary>該当データなし</summary>
            NO_DATA,
            /// <summary>サービス異常</summary>
            SERVICE_ERR,
            異常,
            /// <summary>
            /// Alias of SUCCESS, value 0.
            /// </summary>
            S001 = SUCCESS,
        }

        /// <summary>
        /// Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI の処理結果
        /// </summary>
        public enum Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI
        {
            /// <summary>正常</summary>
            Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>
            /// Here the _OK name is declared first as 0 and SUCCESS is its alias, the reverse of
            /// Z010_GET_MASTER_SEDAI_LIST. Code can therefore test SUCCESS on either enum.
            /// </summary>
            SUCCESS = Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK,
        }

        /// <summary>
        /// Z020_GET_UCHIWAKE_TREE_LIST の処理結果
        /// </summary>
        public enum Z020_GET_UCHIWAKE_TREE_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            FAILURE,
        }
    }
}
