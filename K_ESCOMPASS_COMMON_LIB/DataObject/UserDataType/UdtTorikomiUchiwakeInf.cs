using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Torikomi内訳Inf
    /// </summary>
    [DataContract]
    public partial class UdtTorikomiUchiwakeInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// TORIMOTO内訳No
        /// </summary>
        [DataMember]
        public long? TORI_MOTO_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// TORISAKI内訳No
        /// </summary>
        [DataMember]
        public long? TORI_SAKI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }
    }
}
