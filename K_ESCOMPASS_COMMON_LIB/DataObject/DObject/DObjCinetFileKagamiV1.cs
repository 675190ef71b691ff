namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CinetFile鑑V1
    /// </summary>
    public partial class DObjCinetFileKagamiV1
    {
        /// <summary>
        /// CIN2JOHOKBNコード
        /// </summary>
        public string CIN_2_JOHOKBN_CD { get; set; }
    }
}
