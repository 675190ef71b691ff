using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SimulationTreeキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSimulationTreeKey
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// kaisoキー1
        /// </summary>
        [DataMember]
        public int? kaisoKey1 { get; set; }

        /// <summary>
        /// kaisoキー2
        /// </summary>
        [DataMember]
        public int? kaisoKey2 { get; set; }
    }
}
