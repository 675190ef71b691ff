using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Readユーザー一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadUserListRet : KUserDataTypeBase
    {
        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// ユーザー名称
        /// </summary>
        [DataMember]
        public string USER_NM { get; set; }

        /// <summary>
        /// ユーザーPASS
        /// </summary>
        [DataMember]
        public string USER_PASS { get; set; }
    }
}
