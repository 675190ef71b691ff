using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ユーザーDataAccess
    /// </summary>
    [DataContract]
    public partial class UdtUserDataAccess : KUserDataTypeBase
    {
        /// <summary>
        /// DataAccess
        /// </summary>
        [DataMember]
        public string DataAccess { get; set; }
    }
}
