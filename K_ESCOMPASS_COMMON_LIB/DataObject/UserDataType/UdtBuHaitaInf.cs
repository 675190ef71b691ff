using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BuHaitaInf
    /// </summary>
    [DataContract]
    public partial class UdtBuHaitaInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// ユーザーID
        /// </summary>
        [DataMember]
        public string USER_ID { get; set; }
    }
}
