using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 科目細目
    /// </summary>
    public partial class DObjKamokuSaimoku
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        public string KamokuCode { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        public string KamokuName { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        public string SaimokuCode { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        public string SaimokuName { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        public string ShumokuCode { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        public string ShumokuName { get; set; }
    }
}
