using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelErrInformation
    /// </summary>
    [DataContract]
    public partial class UdtExcelErrInformation : KUserDataTypeBase
    {
        /// <summary>
        /// ErrLocFileNme
        /// </summary>
        [DataMember]
        public string ErrLocFileNme { get; set; }
    }
}
