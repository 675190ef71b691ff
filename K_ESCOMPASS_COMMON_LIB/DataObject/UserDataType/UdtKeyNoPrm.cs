using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// キーNoPrm
    /// </summary>
    [DataContract]
    public partial class UdtKeyNoPrm : KUserDataTypeBase
    {
        /// <summary>
        /// SERCHKEYNo
        /// </summary>
        [DataMember]
        public long? SERCHKEY_NO { get; set; }
    }
}
