using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// WriteグループSimulationPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteGroupSimulationPrm
    {
        /// <summary>
        /// グループSimulation一覧
        /// </summary>
        [DataMember]
        public UdtGroupSimulationPrm[] GroupSimulationList { get; set; }

        /// <summary>
        /// InMotoTei区分
        /// </summary>
        [DataMember]
        public int? InMotoTeiKbn { get; set; }

        /// <summary>
        /// モード
        /// </summary>
        [DataMember]
        public int Mode { get; set; }

        /// <summary>
        /// OutMotoTei区分
        /// </summary>
        [DataMember]
        public int? OutMotoTeiKbn { get; set; }

        /// <summary>
        /// Target
        /// </summary>
        [DataMember]
        public int Target { get; set; }
    }
}
