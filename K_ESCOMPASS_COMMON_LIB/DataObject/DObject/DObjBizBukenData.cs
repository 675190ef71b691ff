namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Biz物件Data
    /// </summary>
    public partial class DObjBizBukenData
    {
        /// <summary>
        /// B物件名称
        /// </summary>
        public string B_BUKEN_NM { get; set; }

        /// <summary>
        /// BBUMON1コード
        /// </summary>
        public string B_BUMON1_CD { get; set; }

        /// <summary>
        /// BBUMON1名称
        /// </summary>
        public string B_BUMON1_NM { get; set; }

        /// <summary>
        /// BBUMON2コード
        /// </summary>
        public string B_BUMON2_CD { get; set; }

        /// <summary>
        /// BBUMON2名称
        /// </summary>
        public string B_BUMON2_NM { get; set; }
    }
}
