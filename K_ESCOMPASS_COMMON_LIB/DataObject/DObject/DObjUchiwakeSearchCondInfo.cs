namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 内訳SearchCondInfo
    /// </summary>
    public partial class DObjUchiwakeSearchCondInfo
    {
        /// <summary>
        /// conditionImports
        /// </summary>
        public bool conditionImports { get; set; }

        /// <summary>
        /// condition見積No
        /// </summary>
        public int? conditionMitsumoriNo { get; set; }

        /// <summary>
        /// condition見積Syubetu
        /// </summary>
        public string conditionMitsumoriSyubetu { get; set; }
    }
}
