using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ClassInfNT (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsClassInf_NT
    {
        /// <summary>
        /// BukkenSelectInf
        /// </summary>
        [DataMember]
        public string BukkenSelectInf { get; set; }
    }
}
