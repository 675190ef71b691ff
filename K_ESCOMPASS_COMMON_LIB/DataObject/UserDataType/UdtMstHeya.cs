using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstHeya
    /// </summary>
    [DataContract]
    public partial class UdtMstHeya : KUserDataTypeBase
    {
        /// <summary>
        /// HEYA名称
        /// </summary>
        [DataMember]
        public string HEYA_NM { get; set; }
    }
}
