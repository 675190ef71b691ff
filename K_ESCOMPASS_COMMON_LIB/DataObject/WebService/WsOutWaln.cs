using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// OutWaln (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsOutWaln
    {
        /// <summary>
        /// MENS
        /// </summary>
        [DataMember]
        public string MEN_S { get; set; }

        /// <summary>
        /// SEKOMENS
        /// </summary>
        [DataMember]
        public string SEKO_MEN_S { get; set; }
    }
}
