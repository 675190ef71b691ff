using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細SearchTable
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiSearchTable : KUserDataTypeBase
    {
        /// <summary>
        /// TAISHOKAISO
        /// </summary>
        [DataMember]
        public int TAISHO_KAISO { get; set; }
    }
}
