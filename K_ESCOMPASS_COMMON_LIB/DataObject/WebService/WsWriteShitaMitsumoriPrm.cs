using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write下見積Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteShitaMitsumoriPrm
    {
        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail[] MeisaiDetailList { get; set; }

        /// <summary>
        /// 下見積業者一覧
        /// </summary>
        [DataMember]
        public List<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }
    }
}
