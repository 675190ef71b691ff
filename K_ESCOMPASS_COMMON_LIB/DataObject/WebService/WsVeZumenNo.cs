using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeZumenNo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeZumenNo
    {
        /// <summary>
        /// ZUMENNO
        /// </summary>
        [DataMember]
        public string ZUMENNO { get; set; }
    }
}
