namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoTanitsuData
    /// </summary>
    public partial class DObjMitsumorishoTanitsuData
    {
        /// <summary>
        /// mojiData
        /// </summary>
        public string mojiData { get; set; }

        /// <summary>
        /// mojiEdit
        /// </summary>
        public string mojiEdit { get; set; }

        /// <summary>
        /// su
        /// </summary>
        public decimal? su { get; set; }
    }
}
