using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Naigai区分
    /// </summary>
    [DataContract]
    public partial class UdtNaigaiKbn : KUserDataTypeBase
    {
        /// <summary>
        /// NAIGAI区分名称
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN_NM { get; set; }
    }
}
