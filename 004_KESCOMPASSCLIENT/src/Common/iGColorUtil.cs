namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// スプレッドの色
    /// </summary>
    public static class iGColorUtil
    {
        /// <summary>
        /// スプレッドの行の配色 (既定の配色: null)
        /// </summary>
        public static object SetSpreadItemTheme()
        {
            return null;
        }
    }
}
