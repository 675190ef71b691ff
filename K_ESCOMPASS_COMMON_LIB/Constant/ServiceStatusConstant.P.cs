/*
 * Adds the result status enum for PRM_GET_VMHANYONAME to the partial ServiceStatusConstant.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// PRM_GET_VMHANYONAME の処理結果
        /// </summary>
        public enum PRM_GET_VMHANYONAME
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>
            /// An ordinary member with value 1, not a null reference.
            /// </summary>
            NULL,
        }
    }
}
