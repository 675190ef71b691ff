namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// BizJugyoinData
    /// </summary>
    public partial class DObjBizJugyoinData
    {
        /// <summary>
        /// J社員No
        /// </summary>
        public object J_SHAIN_NO { get; set; }

        /// <summary>
        /// JSHIMEI
        /// </summary>
        public string J_SHIMEI { get; set; }

        /// <summary>
        /// JWFID
        /// </summary>
        public string J_WF_ID { get; set; }
    }
}
