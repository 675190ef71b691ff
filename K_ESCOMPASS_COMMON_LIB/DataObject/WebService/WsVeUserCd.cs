using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Veユーザーコード (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeUserCd
    {
        /// <summary>
        /// InSMCD
        /// </summary>
        [DataMember]
        public string InSMCD { get; set; }
    }
}
