using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Simulation一覧キー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSimulationListKey
    {
        /// <summary>
        /// bukkenNo
        /// </summary>
        [DataMember]
        public int bukkenNo { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public string meisaiNo { get; set; }

        /// <summary>
        /// モード
        /// </summary>
        [DataMember]
        public int mode { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public string uchiwakeNo { get; set; }
    }
}
