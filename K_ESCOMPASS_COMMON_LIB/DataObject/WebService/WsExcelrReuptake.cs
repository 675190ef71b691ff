using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ExcelrReuptake (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsExcelrReuptake
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// MotoTei区分1
        /// </summary>
        [DataMember]
        public decimal? MotoTeiKbn1 { get; set; }

        /// <summary>
        /// MotoTei区分2
        /// </summary>
        [DataMember]
        public decimal? MotoTeiKbn2 { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public string UchiwakeNo { get; set; }
    }
}
