using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Readユーザー一覧
    /// </summary>
    [DataContract]
    public partial class UdtReadUserList : KUserDataTypeBase
    {
        /// <summary>
        /// SHIYOUSHAUID
        /// </summary>
        [DataMember]
        public string SHIYOUSHA_UID { get; set; }
    }
}
