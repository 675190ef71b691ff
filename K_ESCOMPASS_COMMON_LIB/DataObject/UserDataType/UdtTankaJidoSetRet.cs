using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 単価JidoSetRet
    /// </summary>
    [DataContract]
    public partial class UdtTankaJidoSetRet : KUserDataTypeBase
    {
        /// <summary>
        /// KENSAKUTAISHOSU
        /// </summary>
        [DataMember]
        public decimal? KENSAKU_TAISHO_SU { get; set; }

        /// <summary>
        /// 単価SETSU
        /// </summary>
        [DataMember]
        public decimal? TANKA_SET_SU { get; set; }
    }
}
