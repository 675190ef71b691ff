using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳InitPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeInitPrm
    {
        /// <summary>
        /// 内訳InfInit一覧
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeInfInitialPrm> UchiwakeInfInitList { get; set; }
    }
}
