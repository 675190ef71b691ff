using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// グループSimulationData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGroupSimulationData
    {
        /// <summary>
        /// グループSimulation一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }

        /// <summary>
        /// Shitamitsumori業者一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitamitsumoriGyoshaList { get; set; }
    }
}
