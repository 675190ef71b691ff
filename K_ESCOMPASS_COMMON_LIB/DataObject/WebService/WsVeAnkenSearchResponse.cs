using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAnkenSearchResponse (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeAnkenSearchResponse
    {
        /// <summary>
        /// d
        /// </summary>
        [DataMember]
        public WsVeAnkenSearchResult d { get; set; }
    }
}
