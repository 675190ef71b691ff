namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// H000_GET_DATA_EXPORT の処理結果
        /// </summary>
        public enum H000_GET_DATA_EXPORT
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常（各画面が別の名前で読む失敗は同じ値）</summary>
            ERROR,
            ERR_EXCEPTION = ERROR,
            /// <summary>例外発生</summary>
            EXCEPTION = ERROR,
            /// <summary>異常</summary>
            NG = ERROR,
        }

        /// <summary>
        /// H000_GET_SHITAMITSUMORI_DATA の処理結果
        /// </summary>
        public enum H000_GET_SHITAMITSUMORI_DATA
        {
            /// <summary>正常</summary>
            SUCCESS,
            エラー,
            警告,
        }

        /// <summary>
        /// H040_EXCEL_FILE_TEIKYO の処理結果
        /// </summary>
        public enum H040_EXCEL_FILE_TEIKYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// H070_GET_KAI_HANTEI の処理結果
        /// </summary>
        public enum H070_GET_KAI_HANTEI
        {
            /// <summary>正常</summary>
            SUCCESS,
        }

        /// <summary>
        /// H070_GET_UPDATE_UCHIWAKE の処理結果
        /// </summary>
        public enum H070_GET_UPDATE_UCHIWAKE
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO の処理結果
        /// </summary>
        public enum H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            EH070_010_サービスエラー,
        }

        /// <summary>
        /// H070_SHITAMITSUMORI_FILE_TEIKYO の処理結果
        /// </summary>
        public enum H070_SHITAMITSUMORI_FILE_TEIKYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            REQEST_ERROR,
            EH070_010_サービスエラー,
        }

        /// <summary>
        /// H080_MITSUMORI_GYOSHA_HIKAKUHYO の処理結果
        /// </summary>
        public enum H080_MITSUMORI_GYOSHA_HIKAKUHYO
        {
            /// <summary>正常</summary>
            SUCCESS,
            異常,
            NG_EXCLUSIVE,
        }
    }
}
