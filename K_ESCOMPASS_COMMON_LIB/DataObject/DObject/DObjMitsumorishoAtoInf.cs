namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoAtoInf
    /// </summary>
    public partial class DObjMitsumorishoAtoInf
    {
        /// <summary>
        /// 明細No
        /// </summary>
        public long? meisaiNo { get; set; }

        /// <summary>
        /// pageInfo
        /// </summary>
        public string pageInfo { get; set; }

        /// <summary>
        /// posx
        /// </summary>
        public int pos_x { get; set; }

        /// <summary>
        /// posy
        /// </summary>
        public int pos_y { get; set; }

        /// <summary>
        /// sheetname
        /// </summary>
        public string sheetname { get; set; }

        /// <summary>
        /// target明細No
        /// </summary>
        public string targetMeisaiNo { get; set; }

        /// <summary>
        /// target内訳No
        /// </summary>
        public string targetUchiwakeNo { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? uchiwakeNo { get; set; }
    }
}
