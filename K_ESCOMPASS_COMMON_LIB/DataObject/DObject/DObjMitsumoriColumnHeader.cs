namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積ColumnHeader
    /// </summary>
    public partial class DObjMitsumoriColumnHeader : DObjMitsumoriColumnInf
    {
        /// <summary>
        /// 業者SHUコード
        /// </summary>
        public string GyoshaSHUCode { get; set; }

        /// <summary>
        /// 間接納品の列か
        /// </summary>
        public bool IsIndirectNohin { get; set; }

        /// <summary>
        /// 期間の列か
        /// </summary>
        public bool IsKikan { get; set; }

        /// <summary>
        /// InputStyle
        /// </summary>
        public string InputStyle { get; set; }

        /// <summary>
        /// Item名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// Mototei区分
        /// </summary>
        public int? MototeiKbn { get; set; }

        /// <summary>
        /// 行Index
        /// </summary>
        public int? RowIndex { get; set; }

        /// <summary>
        /// Table名称
        /// </summary>
        public string TableName { get; set; }
    }
}
