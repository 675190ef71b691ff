using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Sokatsu内訳
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuUchiwake : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// SOKATSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool SOKATSU_ARARI_FLG { get; set; }

        /// <summary>
        /// SOKATSUINJIフラグ
        /// </summary>
        [DataMember]
        public bool SOKATSU_INJI_FLG { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
