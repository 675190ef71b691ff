namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 取込項目の桁数
    /// </summary>
    public static class KESConstant
    {
        /// <summary>桁数 1024（システム既定の文字列最大数）</summary>
        public const decimal KET_SU_1024 = 1024m;

        /// <summary>桁数 40</summary>
        public const decimal KET_SU_40 = 40m;

        /// <summary>桁数 6</summary>
        public const decimal KET_SU_6 = 6m;

        /// <summary>0</summary>
        public const decimal DECIMAL_ZERO = 0m;
    }
}
