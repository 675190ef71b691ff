namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 労務内訳SearchCondInfo
    /// </summary>
    public partial class DObjRomuUchiwakeSearchCondInfo
    {
        /// <summary>
        /// condition内訳No
        /// </summary>
        public long? conditionUchiwakeNo { get; set; }
    }
}
