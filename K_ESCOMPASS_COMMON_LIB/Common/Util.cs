namespace K_ESCOMPASS_COMMON_LIB.Common
{
    /// <summary>
    /// 値の変換
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 値を整数にします。整数にならないときは null です。
        /// </summary>
        public static int? KOTO_INT(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? (int?)result : null;
        }
    }
}
