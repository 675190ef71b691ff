using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Mst名称摘要キー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMeishoTekiyoKey
    {
        /// <summary>
        /// 名称摘要Prm
        /// </summary>
        [DataMember]
        public List<UdtMeishoTekiyoPrm> MeishoTekiyoPrm { get; set; }
    }
}
