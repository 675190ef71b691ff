namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// VeMstInfo
    /// </summary>
    public partial class DObjVeMstInfo
    {
        /// <summary>
        /// コード
        /// </summary>
        public string CODE { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string NAME { get; set; }
    }
}
