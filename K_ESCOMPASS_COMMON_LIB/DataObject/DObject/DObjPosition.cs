namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Position
    /// </summary>
    public partial class DObjPosition
    {
        /// <summary>
        /// ColumnCount
        /// </summary>
        public int? ColumnCount { get; set; }

        /// <summary>
        /// ColumnNo
        /// </summary>
        public int? ColumnNo { get; set; }

        /// <summary>
        /// 行Count
        /// </summary>
        public int? RowCount { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        public int? RowNo { get; set; }

        /// <summary>
        /// TopColumnNo
        /// </summary>
        public int TopColumnNo { get; set; }

        /// <summary>
        /// Top行No
        /// </summary>
        public int TopRowNo { get; set; }
    }
}
