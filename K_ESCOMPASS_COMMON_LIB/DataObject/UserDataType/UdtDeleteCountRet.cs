using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DeleteCountRet
    /// </summary>
    [DataContract]
    public partial class UdtDeleteCountRet : KUserDataTypeBase
    {
        /// <summary>
        /// DELETECOUNT
        /// </summary>
        [DataMember]
        public int? DELETE_COUNT { get; set; }
    }
}
