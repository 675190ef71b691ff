using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// EscompassServiceステータスConstant (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsEscompassServiceStatusConstant
    {
        /// <summary>
        /// E010GETHAITAINFO
        /// </summary>
        [DataMember]
        public string E010_GET_HAITA_INFO { get; set; }
    }
}
