using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Getユーザー一覧Ret
    /// </summary>
    [DataContract]
    public class UdtGetUserListRet : KUserDataTypeBase
    {
        /// <summary>
        /// SearchResult
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUserListRet> SearchResult { get; set; }
    }
}
