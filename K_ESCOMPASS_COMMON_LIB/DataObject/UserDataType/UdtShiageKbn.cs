using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Shiage区分
    /// </summary>
    [DataContract]
    public partial class UdtShiageKbn : KUserDataTypeBase
    {
        /// <summary>
        /// SHIAGE区分名称
        /// </summary>
        [DataMember]
        public string SHIAGE_KBN_NM { get; set; }
    }
}
