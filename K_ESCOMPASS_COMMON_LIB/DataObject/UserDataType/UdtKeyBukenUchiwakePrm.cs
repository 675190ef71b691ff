using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// キー物件内訳Prm
    /// </summary>
    [DataContract]
    public partial class UdtKeyBukenUchiwakePrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// BuknNo
        /// </summary>
        [DataMember]
        public string BuknNo { get; set; }

        /// <summary>
        /// JyigyouBu
        /// </summary>
        [DataMember]
        public string JyigyouBu { get; set; }

        /// <summary>
        /// NAIYOPATTERNNo
        /// </summary>
        [DataMember]
        public int? NAIYO_PATTERN_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
