namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    /// <summary>
    /// 内訳の区分の判定
    /// </summary>
    public static class UchiwakeUtility
    {
        /// <summary>
        /// 履歴Noから経歴区分を返します (履歴があれば 1、無ければ 0)
        /// </summary>
        public static int? GET_KEIREN_KBN(int? rirekiNo)
        {
            // No file shows these values: numbered in order.
            return rirekiNo.HasValue && rirekiNo.Value > 0 ? 1 : 0;
        }
    }
}
