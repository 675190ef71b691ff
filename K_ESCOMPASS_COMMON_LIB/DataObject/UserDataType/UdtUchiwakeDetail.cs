using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳Detail
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }
    }
}
