using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ShitamitsumoriData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsShitamitsumoriData
    {
        /// <summary>
        /// MESSAGE区分
        /// </summary>
        [DataMember]
        public string MESSAGE_KBN { get; set; }

        /// <summary>
        /// Shitamitsumori業者一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitamitsumoriGyoshaList { get; set; }

        /// <summary>
        /// Shitamitsumori明細Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriMeisaiDetail> ShitamitsumoriMeisaiDetailList { get; set; }
    }
}
