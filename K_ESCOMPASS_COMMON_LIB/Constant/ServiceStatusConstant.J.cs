namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// J010_BUKEN_PRICES_UPDATE の処理結果
        /// </summary>
        public enum J010_BUKEN_PRICES_UPDATE
        {
            /// <summary>正常</summary>
            J010_BUKEN_PRICES_UPDATE_OK,
        }

        /// <summary>
        /// J020_GET_BUZAI_HENKAN_LIST の処理結果
        /// </summary>
        public enum J020_GET_BUZAI_HENKAN_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// J020_GET_BUZAI_HENKAN_MEISAI_LIST の処理結果
        /// </summary>
        public enum J020_GET_BUZAI_HENKAN_MEISAI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// J020_UP_BUZAI_HENKAN の処理結果
        /// </summary>
        public enum J020_UP_BUZAI_HENKAN
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }

        /// <summary>
        /// J030_PJBK_COPY の処理結果
        /// </summary>
        public enum J030_PJBK_COPY
        {
            /// <summary>正常</summary>
            J030_PJBK_COPY_OK,
            /// <summary>Move refused: the answer lists the lock holders (splitDisplay reads it so)</summary>
            NORMAL,
            DUPLICATE_UCHIWAKE,
            J030_PJBK_COPY_REPLCATE,
            UPDATE_WITH_WORKSHEET,
        }
    }
}
