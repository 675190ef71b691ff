using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Permitedユーザー一覧
    /// </summary>
    [DataContract]
    public partial class UdtPermitedUserList : KUserDataTypeBase
    {
        /// <summary>
        /// ALLOWユーザー
        /// </summary>
        [DataMember]
        public bool ALLOW_USER { get; set; }

        /// <summary>
        /// プロジェクトNo (許可を登録する案件)
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }
    }
}
