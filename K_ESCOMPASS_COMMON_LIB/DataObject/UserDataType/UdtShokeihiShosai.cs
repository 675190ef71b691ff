using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Shokeihi詳細
    /// </summary>
    [DataContract]
    public partial class UdtShokeihiShosai : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// グループNo
        /// </summary>
        [DataMember]
        public int? GROUP_NO { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// MEMOSTR
        /// </summary>
        [DataMember]
        public string MEMO_STR { get; set; }

        /// <summary>
        /// NETKG
        /// </summary>
        [DataMember]
        public decimal? NET_KG { get; set; }

        /// <summary>
        /// SHOKEIHIDAIRISU
        /// </summary>
        [DataMember]
        public decimal? SHOKEIHI_DAIRI_SU { get; set; }

        /// <summary>
        /// SHOKEIHIDAIRITN
        /// </summary>
        [DataMember]
        public decimal? SHOKEIHI_DAIRI_TN { get; set; }

        /// <summary>
        /// SHOKEIHIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SHOKEIHI_KAKE_RT { get; set; }

        /// <summary>
        /// SHOKEIHIKOKIKIKANTSUKIDEC
        /// </summary>
        [DataMember]
        public decimal? SHOKEIHI_KOKI_KIKAN_TSUKI_DEC { get; set; }

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public int? SHOKEIHI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// TEIKA
        /// </summary>
        [DataMember]
        public decimal? TEIKA { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
