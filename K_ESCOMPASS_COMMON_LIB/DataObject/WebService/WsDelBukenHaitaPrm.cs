using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Del物件HaitaPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDelBukenHaitaPrm
    {
        /// <summary>
        /// BukkenNo
        /// </summary>
        [DataMember]
        public string BukkenNo { get; set; }

        /// <summary>
        /// Kaisou
        /// </summary>
        [DataMember]
        public string Kaisou { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public string MeisaiNo { get; set; }
    }
}
