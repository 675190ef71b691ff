namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// アプリケーション共通の定数
    /// </summary>
    public class ApplicationConstant
    {
        /// <summary>
        /// システム種別 (SYSTEM_LIB の SystemConstant.SYSTEM_TYPE が返す値)
        /// </summary>
        public enum SYSTEM_TYPE
        {
            /// <summary>COMPASS</summary>
            CP = 0,
            /// <summary>ESCORT</summary>
            ES = 1,
        }
    }
}
