using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mstタイプ
    /// </summary>
    [DataContract]
    public partial class UdtMstType : KUserDataTypeBase
    {
        /// <summary>
        /// タイプ名称
        /// </summary>
        [DataMember]
        public string TYPE_NM { get; set; }
    }
}
