using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read部材一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadBuzaiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_KAISO_NO { get; set; }

        /// <summary>
        /// 部材No
        /// </summary>
        [DataMember]
        public int? BUZAI_NO { get; set; }

        /// <summary>
        /// 部材親No
        /// </summary>
        [DataMember]
        public int? BUZAI_OYA_NO { get; set; }

        /// <summary>
        /// HYOJUNTEI掛率名称
        /// </summary>
        [DataMember]
        public string HYOJUN_TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get; set; }

        /// <summary>
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get; set; }

        /// <summary>
        /// MOTO摘要名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_NM { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public decimal NAIGAI_KBN { get; set; }

        /// <summary>
        /// RECORDNo
        /// </summary>
        [DataMember]
        public int? RECORD_NO { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public decimal SEDAI_NO { get; set; }

        /// <summary>
        /// SONOTAフラグ
        /// </summary>
        [DataMember]
        public bool SONOTA_FLG { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public object TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public int? TEIKA_KG { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TN1
        /// </summary>
        [DataMember]
        public decimal? TN_1 { get; set; }

        /// <summary>
        /// TOPフラグ
        /// </summary>
        [DataMember]
        public bool TOP_FLG { get; set; }

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get; set; }
    }
}
