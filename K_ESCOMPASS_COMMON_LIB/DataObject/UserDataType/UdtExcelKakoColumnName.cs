using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelKakoColumn名称
    /// </summary>
    [DataContract]
    public partial class UdtExcelKakoColumnName : KUserDataTypeBase
    {
        /// <summary>
        /// COLUMN名称
        /// </summary>
        [DataMember]
        public string COLUMN_NAME { get; set; }

        /// <summary>
        /// LOGICAL名称
        /// </summary>
        [DataMember]
        public string LOGICAL_NAME { get; set; }
    }
}
