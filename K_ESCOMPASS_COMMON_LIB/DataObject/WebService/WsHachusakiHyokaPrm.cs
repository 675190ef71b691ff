using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// HachusakiHyokaPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsHachusakiHyokaPrm
    {
        /// <summary>
        /// Hachusakiコード
        /// </summary>
        [DataMember]
        public string HachusakiCd { get; set; }

        /// <summary>
        /// TaishoNensu
        /// </summary>
        [DataMember]
        public int? TaishoNensu { get; set; }
    }
}
