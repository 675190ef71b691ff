using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DatateikyoPrm
    /// </summary>
    [DataContract]
    public partial class UdtDatateikyoPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DANNETSU選択
        /// </summary>
        [DataMember]
        public bool DANNETSU_SENTAKU { get; set; }

        /// <summary>
        /// DATAKEISHIKI
        /// </summary>
        [DataMember]
        public int DATA_KEISHIKI { get; set; }

        /// <summary>
        /// DOKOJI選択
        /// </summary>
        [DataMember]
        public bool DOKOJI_SENTAKU { get; set; }

        /// <summary>
        /// HENKANMSTVERSION
        /// </summary>
        [DataMember]
        public string HENKAN_MST_VERSION { get; set; }

        /// <summary>
        /// KISOKOJI選択
        /// </summary>
        [DataMember]
        public bool KISOKOJI_SENTAKU { get; set; }

        /// <summary>
        /// 明細COMMENTGYOフラグ
        /// </summary>
        [DataMember]
        public bool? MEISAI_COMMENT_GYO_FLG { get; set; }

        /// <summary>
        /// 明細レベル
        /// </summary>
        [DataMember]
        public int MEISAI_LEVEL { get; set; }

        /// <summary>
        /// 明細SHOKEIGYOフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_SHOKEI_GYO_FLG { get; set; }

        /// <summary>
        /// 単価TEIKYO
        /// </summary>
        [DataMember]
        public bool TANKA_TEIKYO { get; set; }

        /// <summary>
        /// TOSOZAI選択
        /// </summary>
        [DataMember]
        public bool TOSOZAI_SENTAKU { get; set; }

        /// <summary>
        /// 内訳COMMENTGYOフラグ
        /// </summary>
        [DataMember]
        public bool UCHIWAKE_COMMENT_GYO_FLG { get; set; }
    }
}
