using System.Runtime.Serialization;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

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
        public UdtBukkenSelectInf BukkenSelectInf { get; set; } = new UdtBukkenSelectInf();
    }
}
