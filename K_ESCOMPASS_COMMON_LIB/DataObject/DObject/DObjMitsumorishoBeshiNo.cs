namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoBeshiNo
    /// </summary>
    public partial class DObjMitsumorishoBeshiNo
    {
        /// <summary>
        /// besshiNo
        /// </summary>
        public int besshiNo { get; set; }

        /// <summary>
        /// daikaNo
        /// </summary>
        public int daikaNo { get; set; }
    }
}
