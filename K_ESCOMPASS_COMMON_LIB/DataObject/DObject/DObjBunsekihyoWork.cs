namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// BunsekihyoWork
    /// </summary>
    public partial class DObjBunsekihyoWork
    {
        /// <summary>
        /// kaisha名称
        /// </summary>
        public string kaishaNm { get; set; }

        /// <summary>
        /// times
        /// </summary>
        public string times { get; set; }
    }
}
