namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class COMMON_CONSTANT
    {
        /// <summary>
        /// システム種別 (App.SystemType と比べる値)。
        /// COMPASS・ESCORT は ApplicationConstant.SYSTEM_TYPE と同じ値。
        /// USER は no file shows its value: numbered after them.
        /// </summary>
        public enum SYSTEM_TYPE
        {
            /// <summary>COMPASS</summary>
            COMPASS = ApplicationConstant.SYSTEM_TYPE.CP,
            /// <summary>ESCORT</summary>
            ESCORT = ApplicationConstant.SYSTEM_TYPE.ES,
            /// <summary>ユーザー</summary>
            USER = 2,
        }
    }
}
