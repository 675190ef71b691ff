using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Get世代管理一覧
    /// </summary>
    [DataContract]
    public class UdtGetSedaiKanriList : KUserDataTypeBase
    {
        /// <summary>
        /// SearchResult
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSedaiKanri> SearchResult { get; set; }
    }
}
