namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// X020_CHANGE_RATE の処理結果
        /// </summary>
        public enum X020_CHANGE_RATE
        {
            /// <summary>正常</summary>
            SUCCESS,
            X020_ERROR,
        }

        /// <summary>
        /// X030_GET_COL_PATTERN の処理結果
        /// </summary>
        public enum X030_GET_COL_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            OTHER_ERR,
        }

        /// <summary>
        /// X030_GET_COL_PATTERN_INF の処理結果
        /// </summary>
        public enum X030_GET_COL_PATTERN_INF
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            SQL_ERROR,
        }

        /// <summary>
        /// X030_IMPORT_COL_PATTERN の処理結果
        /// </summary>
        public enum X030_IMPORT_COL_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// X030_UPDATE_COL_PATTERN の処理結果
        /// </summary>
        public enum X030_UPDATE_COL_PATTERN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
            /// <summary>異常</summary>
            Error,
            SQL_ERROR,
        }

        /// <summary>
        /// X040_GET_UNLOCK_USER の処理結果
        /// </summary>
        public enum X040_GET_UNLOCK_USER
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// X040_UNLOCK の処理結果
        /// </summary>
        public enum X040_UNLOCK
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            NG,
        }
    }
}
