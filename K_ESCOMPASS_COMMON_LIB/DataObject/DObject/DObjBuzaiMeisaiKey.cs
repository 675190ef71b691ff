using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 部材明細キー
    /// </summary>
    public partial class DObjBuzaiMeisaiKey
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
        /// 名称コード
        /// </summary>
        public string MeishoCode { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        public string ShumokuCode { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string TekiyoCode { get; set; }
    }
}
