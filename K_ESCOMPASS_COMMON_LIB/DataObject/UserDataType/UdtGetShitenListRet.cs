using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Get支店一覧Ret
    /// </summary>
    [DataContract]
    public class UdtGetShitenListRet : KUserDataTypeBase
    {
        /// <summary>
        /// SearchResult
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadShitenListRet> SearchResult { get; set; }
    }
}
