using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Excel設定NoRet
    /// </summary>
    [DataContract]
    public partial class UdtExcelSeteiNoRet : KUserDataTypeBase
    {
        /// <summary>
        /// EXCEL設定No
        /// </summary>
        [DataMember]
        public int? EXCEL_SETEI_NO { get; set; }
    }
}
