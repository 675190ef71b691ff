using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BeginTranReturns
    /// </summary>
    [DataContract]
    public partial class UdtBeginTranReturns : KUserDataTypeBase
    {
        /// <summary>
        /// ReturnArySt
        /// </summary>
        [DataMember]
        public string ReturnArySt { get; set; }
    }
}
