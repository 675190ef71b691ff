using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// WriteKamokubetsu下見積Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteKamokubetsuShitaMitsumoriPrm
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCd { get; set; }

        /// <summary>
        /// Kamokubetsu明細一覧
        /// </summary>
        [DataMember]
        public List<UdtKamokubetsuShitaMitsumoriMeisai> KamokubetsuMeisaiList { get; set; }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> MeisaiDetailList { get; set; }

        /// <summary>
        /// 下見積業者一覧
        /// </summary>
        [DataMember]
        public List<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }
    }
}
