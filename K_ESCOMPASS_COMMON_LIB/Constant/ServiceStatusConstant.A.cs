/*
 * Declares the result codes of the A001 operations as nested enums in the partial
 * ServiceStatusConstant class; each enum begins with SUCCESS at 0.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// A001_CHANGE_PASSWORD の処理結果
        /// </summary>
        public enum A001_CHANGE_PASSWORD
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>
            /// Numbered 1 implicitly, after SUCCESS; it is the only other declared result of
            /// A001_CHANGE_PASSWORD.
            /// </summary>
            NG_DIFFERENT_OLD_PASSWORD,
        }

        /// <summary>
        /// A001_GET_HAITA_DETAIL の処理結果
        /// </summary>
        public enum A001_GET_HAITA_DETAIL
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>異常</summary>
            FAILURE,
        }
    }
}
