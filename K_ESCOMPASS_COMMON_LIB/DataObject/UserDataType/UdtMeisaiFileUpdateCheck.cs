using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細FileUpdateCheck
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiFileUpdateCheck : KUserDataTypeBase
    {
        /// <summary>
        /// Execute
        /// </summary>
        [DataMember]
        public bool Execute { get; set; }
    }
}
