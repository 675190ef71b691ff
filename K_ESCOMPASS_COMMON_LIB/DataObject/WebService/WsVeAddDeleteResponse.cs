using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAddDeleteResponse (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeAddDeleteResponse
    {
        /// <summary>
        /// d
        /// </summary>
        [DataMember]
        public WsVeAddDeleteResult d { get; set; }
    }
}
