using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write表紙Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteHyoshiPrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BukenNo { get; set; }

        /// <summary>
        /// 表紙Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOHyoshiDetail[] HyoshiDetailList { get; set; }

        /// <summary>
        /// 表紙Inf
        /// </summary>
        [DataMember]
        public UdtIOHyoshiInf[] HyoshiInf { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HyoshiNo { get; set; }

        /// <summary>
        /// 表紙摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOHyoshiTekiyo> HyoshiTekiyoList { get; set; }
    }
}
