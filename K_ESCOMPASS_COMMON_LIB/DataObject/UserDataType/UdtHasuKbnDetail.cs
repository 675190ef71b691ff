using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 端数区分Detail
    /// </summary>
    [DataContract]
    public partial class UdtHasuKbnDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DETAILNo
        /// </summary>
        [DataMember]
        public int? DETAIL_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
