using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public partial class WsSimulationData
    {
        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
    }
}
