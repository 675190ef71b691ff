using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Kamokubetsu下Selected業者一覧 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuShitaSelectedGyoshaList
    {
        /// <summary>
        /// selectPrm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> selectPrm { get; set; }
    }
}
