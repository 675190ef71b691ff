namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 概算種別
    /// </summary>
    public enum GaisanSbt
    {
        /// <summary>概算なし</summary>
        None = 0,

        /// <summary>CIGA 概算</summary>
        CIGAGaisan = 1,
    }
}
