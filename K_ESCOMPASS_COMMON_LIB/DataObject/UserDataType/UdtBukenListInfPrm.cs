using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件一覧InfPrm
    /// </summary>
    [DataContract]
    public partial class UdtBukenListInfPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// CommandID
        /// </summary>
        [DataMember]
        public string CommandId { get; set; }

        /// <summary>
        /// ユーザーProperty
        /// </summary>
        [DataMember]
        public string UserProperty { get; set; }
    }
}
