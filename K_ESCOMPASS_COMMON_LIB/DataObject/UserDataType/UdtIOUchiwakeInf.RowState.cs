using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOUchiwakeInf
    {
        /// <summary>
        /// 内訳基本の状態名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIHON_STATE_NM { get; set; }
    }
}
