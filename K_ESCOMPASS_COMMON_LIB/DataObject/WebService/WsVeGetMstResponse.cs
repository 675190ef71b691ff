using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeGetMstResponse (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeGetMstResponse
    {
        /// <summary>
        /// d
        /// </summary>
        [DataMember]
        public WsVeMstInfoResult d { get; set; }
    }
}
