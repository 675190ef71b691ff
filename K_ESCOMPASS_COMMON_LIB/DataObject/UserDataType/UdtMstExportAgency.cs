using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstExportAgency
    /// </summary>
    [DataContract]
    public partial class UdtMstExportAgency : KUserDataTypeBase
    {
        /// <summary>
        /// SelectDataFormat
        /// </summary>
        [DataMember]
        public string SelectDataFormat { get; set; }
    }
}
