using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOB14ENTRUST
    /// </summary>
    [DataContract]
    public partial class UdtIOB14ENTRUST : KUserDataTypeBase
    {
        /// <summary>
        /// Pjコード
        /// </summary>
        [DataMember]
        public string PjCd { get; set; }
    }
}
