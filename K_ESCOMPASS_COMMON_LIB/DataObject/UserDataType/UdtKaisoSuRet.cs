using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KaisoSuRet
    /// </summary>
    [DataContract]
    public partial class UdtKaisoSuRet : KUserDataTypeBase
    {
        /// <summary>
        /// KAISOSU
        /// </summary>
        [DataMember]
        public int? KAISO_SU { get; set; }
    }
}
