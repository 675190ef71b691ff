using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelReuptake
    /// </summary>
    [DataContract]
    public partial class UdtExcelReuptake : KUserDataTypeBase
    {
        /// <summary>
        /// 備考1
        /// </summary>
        [DataMember]
        public string BIKO_1 { get; set; }

        /// <summary>
        /// 備考2
        /// </summary>
        [DataMember]
        public string BIKO_2 { get; set; }

        /// <summary>
        /// GAIBU備考1
        /// </summary>
        [DataMember]
        public string GAIBU_BIKO_1 { get; set; }

        /// <summary>
        /// GAIBU備考2
        /// </summary>
        [DataMember]
        public string GAIBU_BIKO_2 { get; set; }

        /// <summary>
        /// GAIBU備考3
        /// </summary>
        [DataMember]
        public string GAIBU_BIKO_3 { get; set; }

        /// <summary>
        /// GAIBUBUGAKARI
        /// </summary>
        [DataMember]
        public object GAIBU_BUGAKARI { get; set; }

        /// <summary>
        /// GAIBU部材コード
        /// </summary>
        [DataMember]
        public object GAIBU_BUZAI_CD { get; set; }

        /// <summary>
        /// GAIBUKG
        /// </summary>
        [DataMember]
        public object GAIBU_KG { get; set; }

        /// <summary>
        /// GAIBU規格名称
        /// </summary>
        [DataMember]
        public object GAIBU_KIKAKU_NM { get; set; }

        /// <summary>
        /// GAIBUKOSU種別コード
        /// </summary>
        [DataMember]
        public object GAIBU_KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// GAIBU名称
        /// </summary>
        [DataMember]
        public object GAIBU_NM { get; set; }

        /// <summary>
        /// GAIBUSU
        /// </summary>
        [DataMember]
        public object GAIBU_SU { get; set; }

        /// <summary>
        /// GAIBU単位名称
        /// </summary>
        [DataMember]
        public object GAIBU_TANI_NM { get; set; }

        /// <summary>
        /// GAIBUTEIKAKG
        /// </summary>
        [DataMember]
        public object GAIBU_TEIKA_KG { get; set; }

        /// <summary>
        /// GAIBUTEI掛率コード
        /// </summary>
        [DataMember]
        public object GAIBU_TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// GAIBUTN
        /// </summary>
        [DataMember]
        public object GAIBU_TN { get; set; }

        /// <summary>
        /// GYOIDNo
        /// </summary>
        [DataMember]
        public long? GYO_ID_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ1
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG_1 { get; set; }

        /// <summary>
        /// HAIJOフラグ2
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG_2 { get; set; }

        /// <summary>
        /// IS明細フラグ
        /// </summary>
        [DataMember]
        public bool IS_MEISAI_FLG { get; set; }

        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public object KAISO_NO { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int KEI_KBN { get; set; }

        /// <summary>
        /// KG1
        /// </summary>
        [DataMember]
        public object KG_1 { get; set; }

        /// <summary>
        /// KG2
        /// </summary>
        [DataMember]
        public object KG_2 { get; set; }

        /// <summary>
        /// KIJUNKG
        /// </summary>
        [DataMember]
        public decimal? KIJUN_KG { get; set; }

        /// <summary>
        /// KIJUNTN
        /// </summary>
        [DataMember]
        public object KIJUN_TN { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public object MEISAI_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public object MEISHO_CD { get; set; }

        /// <summary>
        /// 数量1
        /// </summary>
        [DataMember]
        public object SURYO_1 { get; set; }

        /// <summary>
        /// 数量2
        /// </summary>
        [DataMember]
        public object SURYO_2 { get; set; }

        /// <summary>
        /// 単位名称1
        /// </summary>
        [DataMember]
        public object TANI_NM_1 { get; set; }

        /// <summary>
        /// 単位名称2
        /// </summary>
        [DataMember]
        public object TANI_NM_2 { get; set; }

        /// <summary>
        /// 単価1
        /// </summary>
        [DataMember]
        public object TANKA_1 { get; set; }

        /// <summary>
        /// 単価2
        /// </summary>
        [DataMember]
        public object TANKA_2 { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public object TEIKA_KG { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public object TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public object TEKIYO_NM { get; set; }

        /// <summary>
        /// ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? ZOKUSEI_KBN { get; set; }
    }
}
