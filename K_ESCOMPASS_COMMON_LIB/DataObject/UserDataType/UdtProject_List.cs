using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクト一覧
    /// </summary>
    [DataContract]
    public class UdtProject_List : KUserDataTypeBase
    {
        /// <summary>
        /// Count
        /// </summary>
        [DataMember]
        public int? Count { get; set; }
    }
}
