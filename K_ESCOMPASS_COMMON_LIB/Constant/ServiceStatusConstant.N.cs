namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// N010_DELETE_SOKATSU_HYO の処理結果
        /// </summary>
        public enum N010_DELETE_SOKATSU_HYO
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// N010_GET_BUKEN_SETEI_DEATIL の処理結果
        /// </summary>
        public enum N010_GET_BUKEN_SETEI_DEATIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// N010_GET_BUKEN_SOKATSU の処理結果
        /// </summary>
        public enum N010_GET_BUKEN_SOKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Success = SUCCESS,
        }

        /// <summary>
        /// N010_GET_SOKATSU_HEIRETSU の処理結果
        /// </summary>
        public enum N010_GET_SOKATSU_HEIRETSU
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// N010_GET_SOKATSU_HEIRETSU_KG の処理結果
        /// </summary>
        public enum N010_GET_SOKATSU_HEIRETSU_KG
        {
            /// <summary>正常</summary>
            Success,
            /// <summary>正常 (Success と同じ)</summary>
            Normal = Success,
        }

        /// <summary>
        /// N010_GET_SOKATSU_TOU_KG の処理結果
        /// </summary>
        public enum N010_GET_SOKATSU_TOU_KG
        {
            /// <summary>正常</summary>
            Normal,
        }

        /// <summary>
        /// N010_GET_SOKATSU_UCHIWAKE の処理結果
        /// </summary>
        public enum N010_GET_SOKATSU_UCHIWAKE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Success = SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            OK = SUCCESS,
        }

        /// <summary>
        /// N010_GET_SOKATSU_UCHIWAKE_TREE の処理結果
        /// </summary>
        public enum N010_GET_SOKATSU_UCHIWAKE_TREE
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Success = SUCCESS,
        }

        /// <summary>
        /// N010_GET_UCHIWAKE_INJI_FLG の処理結果
        /// </summary>
        public enum N010_GET_UCHIWAKE_INJI_FLG
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// N010_READ_TO_LIST の処理結果
        /// </summary>
        public enum N010_READ_TO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
            /// <summary>異常</summary>
            NG,
        }

        /// <summary>
        /// N010_READ_UCHIWAKE_TREE の処理結果
        /// </summary>
        public enum N010_READ_UCHIWAKE_TREE
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// N010_WRITE_BUKEN_SOKATSU の処理結果
        /// </summary>
        public enum N010_WRITE_BUKEN_SOKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>正常 (SUCCESS と同じ)</summary>
            Success = SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// N010_WRITE_HEI_KG の処理結果
        /// </summary>
        public enum N010_WRITE_HEI_KG
        {
            /// <summary>正常</summary>
            Normal,
        }

        /// <summary>
        /// N010_WRITE_SOKATSU_HEIRETSU_TREE の処理結果
        /// </summary>
        public enum N010_WRITE_SOKATSU_HEIRETSU_TREE
        {
            /// <summary>正常</summary>
            Success,
        }

        /// <summary>
        /// N010_WRITE_SOKATSU_TOU_UCHIWAKE の処理結果
        /// </summary>
        public enum N010_WRITE_SOKATSU_TOU_UCHIWAKE
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// N010_WRITE_SOKATSU_UCHIWAKE の処理結果
        /// </summary>
        public enum N010_WRITE_SOKATSU_UCHIWAKE
        {
            /// <summary>正常</summary>
            OK,
        }

        /// <summary>
        /// N010_WRITE_TOU_KG の処理結果
        /// </summary>
        public enum N010_WRITE_TOU_KG
        {
            /// <summary>正常</summary>
            Normal,
        }

        /// <summary>
        /// N010_WRITE_TOU_OUTPUT_SOKATSU の処理結果
        /// </summary>
        public enum N010_WRITE_TOU_OUTPUT_SOKATSU
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// N010_WRITE_TO_LIST の処理結果
        /// </summary>
        public enum N010_WRITE_TO_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }
    }
}
