namespace K_ESCOMPASS_COMMON_LIB
{
    /// <summary>
    /// 出側区分（工種、工種ｸﾞﾙｰﾌﾟ、ﾊﾟﾀｰﾝ、パターン参照）: the simulation's destination side
    /// </summary>
    public static class A0009_OutMotoKbn
    {
        /// <summary>工種</summary>
        public const int KOSHU = 1;
    }
}
