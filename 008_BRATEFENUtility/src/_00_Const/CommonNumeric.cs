namespace BRATEFEN._00_Const
{
    /// <summary>
    /// 共通の数値定数
    /// </summary>
    public static class CommonNumeric
    {
        /// <summary>0</summary>
        public const int NUM_0 = 0;
    }
}
