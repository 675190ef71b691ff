namespace K_ESCOMPASS_COMMON_LIB
{
    /// <summary>
    /// 入り側区分（工種、パターン参照）: the simulation's source side
    /// </summary>
    public static class A0005_InMotoKbn
    {
        /// <summary>工種</summary>
        public const int KOSHU = 1;
    }
}
