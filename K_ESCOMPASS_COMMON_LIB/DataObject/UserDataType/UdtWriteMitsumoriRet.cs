using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Write見積Ret
    /// </summary>
    [DataContract]
    public partial class UdtWriteMitsumoriRet : KUserDataTypeBase
    {
        /// <summary>
        /// ERRNo
        /// </summary>
        [DataMember]
        public int? ERR_NO { get; set; }

        /// <summary>
        /// HONNo
        /// </summary>
        [DataMember]
        public int? HON_NO { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// 仮No
        /// </summary>
        [DataMember]
        public long? KARI_NO { get; set; }

        /// <summary>
        /// 明細区分
        /// </summary>
        [DataMember]
        public string MEISAI_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// OPTION12
        /// </summary>
        [DataMember]
        public string OPTION12 { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO { get; set; }
    }
}
