using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Update数量ShosuKetaIkatsu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUpdateSuryoShosuKetaIkatsu
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// motoTei区分
        /// </summary>
        [DataMember]
        public string motoTeiKbn { get; set; }

        /// <summary>
        /// shosuKeta
        /// </summary>
        [DataMember]
        public string shosuKeta { get; set; }
    }
}
