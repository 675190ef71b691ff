namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// Z010_GET_HANYO_SUCHI_LIST の処理結果
        /// </summary>
        public enum Z010_GET_HANYO_SUCHI_LIST
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            ERROR,
        }
    }
}
