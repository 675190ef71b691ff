using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// LoginIDUnLock
    /// </summary>
    [DataContract]
    public partial class UdtLoginIdUnLock : KUserDataTypeBase
    {
        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }
    }
}
