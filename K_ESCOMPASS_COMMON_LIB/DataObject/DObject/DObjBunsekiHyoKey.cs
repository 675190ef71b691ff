namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// BunsekiHyoキー
    /// </summary>
    public partial class DObjBunsekiHyoKey
    {
        /// <summary>
        /// 物件No
        /// </summary>
        public int bukenNo { get; set; }

        /// <summary>
        /// bunsekiHyoコード
        /// </summary>
        public int bunsekiHyoCd { get; set; }

        /// <summary>
        /// kiki名称
        /// </summary>
        public string kikiNm { get; set; }

        /// <summary>
        /// setsubiGaiyo
        /// </summary>
        public string setsubiGaiyo { get; set; }
    }
}
