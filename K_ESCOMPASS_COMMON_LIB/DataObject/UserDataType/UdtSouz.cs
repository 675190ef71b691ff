using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Souz
    /// </summary>
    [DataContract]
    public partial class UdtSouz : KUserDataTypeBase
    {
        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get; set; }
    }
}
