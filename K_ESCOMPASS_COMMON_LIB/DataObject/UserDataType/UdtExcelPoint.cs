using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelPoint
    /// </summary>
    [DataContract]
    public partial class UdtExcelPoint : KUserDataTypeBase
    {
        /// <summary>
        /// X
        /// </summary>
        [DataMember]
        public int? X { get; set; }
    }
}
