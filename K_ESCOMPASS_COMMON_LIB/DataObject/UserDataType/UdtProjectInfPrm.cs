using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクトInfPrm
    /// </summary>
    [DataContract]
    public partial class UdtProjectInfPrm : KUserDataTypeBase
    {
        /// <summary>
        /// CommandID
        /// </summary>
        [DataMember]
        public string CommandId { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }

        /// <summary>
        /// ユーザーProperty
        /// </summary>
        [DataMember]
        public string UserProperty { get; set; }
    }
}
