/*
 * Adds result status enums for two update services to the partial ServiceStatusConstant. Each enum
 * is its own type, so their members do not compare across enums.
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    public partial class ServiceStatusConstant
    {
        /// <summary>
        /// UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO の処理結果
        /// </summary>
        public enum UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO
        {
            /// <summary>正常</summary>
            SUCCESS,
            /// <summary>
            /// Value 1, since SUCCESS before it is 0.
            /// </summary>
            NG_NONE,
        }

        /// <summary>
        /// UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG の処理結果
        /// </summary>
        public enum UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG
        {
            /// <summary>正常</summary>
            OK,
        }
    }
}
