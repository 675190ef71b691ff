using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Get汎用名称Prm
    /// </summary>
    [DataContract]
    public class UdtGetHanyoNamePrm : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYINFO一覧
        /// </summary>
        [DataMember]
        public IList<UdtHanyoNamePrm> CATEGORY_INFO_LIST { get; set; }
    }
}
