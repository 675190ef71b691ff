namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// KouInfRec
    /// </summary>
    public partial class DObjKouInfRec
    {
        /// <summary>
        /// KOUJIコード
        /// </summary>
        public string KOUJI_CD { get; set; }
    }
}
