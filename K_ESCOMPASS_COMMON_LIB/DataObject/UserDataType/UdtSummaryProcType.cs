using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SummaryProcタイプ
    /// </summary>
    [DataContract]
    public class UdtSummaryProcType : KUserDataTypeBase
    {
        /// <summary>
        /// タイプ
        /// </summary>
        [DataMember]
        public int Type { get; set; }
    }
}
