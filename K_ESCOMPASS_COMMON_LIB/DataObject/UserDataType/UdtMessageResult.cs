using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MessageResult
    /// </summary>
    [DataContract]
    public partial class UdtMessageResult : KUserDataTypeBase
    {
        /// <summary>
        /// IsOK
        /// </summary>
        [DataMember]
        public bool IsOK { get; set; }
    }
}
