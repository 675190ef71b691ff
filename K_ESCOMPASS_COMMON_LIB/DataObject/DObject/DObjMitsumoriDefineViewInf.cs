namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積DefineViewInf
    /// </summary>
    public partial class DObjMitsumoriDefineViewInf
    {
        /// <summary>
        /// Column名称
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Path
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Sagyo区分
        /// </summary>
        public int? SagyoKbn { get; set; }
    }
}
