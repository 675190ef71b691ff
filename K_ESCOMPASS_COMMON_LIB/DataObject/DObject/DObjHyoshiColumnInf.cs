namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 表紙ColumnInf
    /// </summary>
    public partial class DObjHyoshiColumnInf
    {
        /// <summary>
        /// categoryNo
        /// </summary>
        public int categoryNo { get; set; }

        /// <summary>
        /// cellタイプ
        /// </summary>
        public int cellType { get; set; }

        /// <summary>
        /// inputWay
        /// </summary>
        public int inputWay { get; set; }

        /// <summary>
        /// komoku名称
        /// </summary>
        public string komokuNM { get; set; }

        /// <summary>
        /// maxCharByte
        /// </summary>
        public int maxCharByte { get; set; }

        /// <summary>
        /// maxValue
        /// </summary>
        public decimal maxValue { get; set; }

        /// <summary>
        /// minValue
        /// </summary>
        public decimal minValue { get; set; }

        /// <summary>
        /// outFormat
        /// </summary>
        public string outFormat { get; set; }

        /// <summary>
        /// referTable
        /// </summary>
        public string referTable { get; set; }
    }
}
