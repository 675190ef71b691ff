namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積ShousaiDetail
    /// </summary>
    public partial class DObjMitsumoriShousaiDetail
    {
        /// <summary>
        /// 明細SU
        /// </summary>
        public string MEISAI_SU { get; set; }
    }
}
