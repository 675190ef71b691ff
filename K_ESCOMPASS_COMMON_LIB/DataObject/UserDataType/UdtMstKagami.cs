using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst鑑
    /// </summary>
    [DataContract]
    public partial class UdtMstKagami : KUserDataTypeBase
    {
        /// <summary>
        /// BANGOU
        /// </summary>
        [DataMember]
        public string BANGOU { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CHOJO金額
        /// </summary>
        [DataMember]
        public decimal? CHOJO_KINGAKU { get; set; }

        /// <summary>
        /// CHOUSEIRITSUALL
        /// </summary>
        [DataMember]
        public decimal? CHOUSEIRITSU_ALL { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get; set; }

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// 原価KANRIHI
        /// </summary>
        [DataMember]
        public string GENKA_KANRIHI { get; set; }

        /// <summary>
        /// HI1名称
        /// </summary>
        [DataMember]
        public string HI_1_NM { get; set; }

        /// <summary>
        /// HI2名称
        /// </summary>
        [DataMember]
        public string HI_2_NM { get; set; }

        /// <summary>
        /// 鑑TITLE
        /// </summary>
        [DataMember]
        public string KAGAMI_TITLE { get; set; }

        /// <summary>
        /// KAKUDO区分
        /// </summary>
        [DataMember]
        public string KAKUDO_KBN { get; set; }

        /// <summary>
        /// KEIYAKU1
        /// </summary>
        [DataMember]
        public string KEIYAKU_1 { get; set; }

        /// <summary>
        /// KEIYAKU2
        /// </summary>
        [DataMember]
        public string KEIYAKU_2 { get; set; }

        /// <summary>
        /// KEIYAKU3
        /// </summary>
        [DataMember]
        public string KEIYAKU_3 { get; set; }

        /// <summary>
        /// KEIYAKU4
        /// </summary>
        [DataMember]
        public string KEIYAKU_4 { get; set; }

        /// <summary>
        /// KEIYAKU5
        /// </summary>
        [DataMember]
        public string KEIYAKU_5 { get; set; }

        /// <summary>
        /// KENSHUグループコード
        /// </summary>
        [DataMember]
        public string KENSHU_GROUP_CD { get; set; }

        /// <summary>
        /// KGTENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool KG_TENYURYOKU_FLG { get; set; }

        /// <summary>
        /// KISHA名称
        /// </summary>
        [DataMember]
        public string KISHA_NM { get; set; }

        /// <summary>
        /// KOJISHUBETU1区分
        /// </summary>
        [DataMember]
        public string KOJISHUBETU_1_KBN { get; set; }

        /// <summary>
        /// 工事1名称
        /// </summary>
        [DataMember]
        public string KOJI_1_NM { get; set; }

        /// <summary>
        /// 工事2名称
        /// </summary>
        [DataMember]
        public string KOJI_2_NM { get; set; }

        /// <summary>
        /// 工事3名称
        /// </summary>
        [DataMember]
        public string KOJI_3_NM { get; set; }

        /// <summary>
        /// 工事GAIYO1
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_1 { get; set; }

        /// <summary>
        /// 工事GAIYO2
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_2 { get; set; }

        /// <summary>
        /// 工事GAIYO3
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_3 { get; set; }

        /// <summary>
        /// 工事GAIYO4
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_4 { get; set; }

        /// <summary>
        /// 工事GAIYO5
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_5 { get; set; }

        /// <summary>
        /// 工事GAIYO6
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_6 { get; set; }

        /// <summary>
        /// 工事KG
        /// </summary>
        [DataMember]
        public decimal? KOJI_KG { get; set; }

        /// <summary>
        /// 工事KG名称
        /// </summary>
        [DataMember]
        public string KOJI_KG_NM { get; set; }

        /// <summary>
        /// 工事TENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool KOJI_TENYURYOKU_FLG { get; set; }

        /// <summary>
        /// KOKI1
        /// </summary>
        [DataMember]
        public string KOKI_1 { get; set; }

        /// <summary>
        /// KOKI2
        /// </summary>
        [DataMember]
        public string KOKI_2 { get; set; }

        /// <summary>
        /// KOKI3
        /// </summary>
        [DataMember]
        public string KOKI_3 { get; set; }

        /// <summary>
        /// KOKI4
        /// </summary>
        [DataMember]
        public string KOKI_4 { get; set; }

        /// <summary>
        /// KOKI5
        /// </summary>
        [DataMember]
        public string KOKI_5 { get; set; }

        /// <summary>
        /// LIMITUNIT
        /// </summary>
        [DataMember]
        public string LIMIT_UNIT { get; set; }

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public string MITSUMORI_COMMENT { get; set; }

        /// <summary>
        /// 見積JOKEN1
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_1 { get; set; }

        /// <summary>
        /// 見積JOKEN10
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_10 { get; set; }

        /// <summary>
        /// 見積JOKEN11
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_11 { get; set; }

        /// <summary>
        /// 見積JOKEN2
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_2 { get; set; }

        /// <summary>
        /// 見積JOKEN3
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_3 { get; set; }

        /// <summary>
        /// 見積JOKEN4
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_4 { get; set; }

        /// <summary>
        /// 見積JOKEN5
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_5 { get; set; }

        /// <summary>
        /// 見積JOKEN6
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_6 { get; set; }

        /// <summary>
        /// 見積JOKEN7
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_7 { get; set; }

        /// <summary>
        /// 見積JOKEN8
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_8 { get; set; }

        /// <summary>
        /// 見積JOKEN9
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_9 { get; set; }

        /// <summary>
        /// 見積KG
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KG { get; set; }

        /// <summary>
        /// 見積KG名称
        /// </summary>
        [DataMember]
        public string MITSUMORI_KG_NM { get; set; }

        /// <summary>
        /// 見積KIGAKUDT
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT { get; set; }

        /// <summary>
        /// 見積KIGAKUDTFORMAT
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT_FORMAT { get; set; }

        /// <summary>
        /// 見積KIGAKUDTFORMAT年月日Y4SLASH
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT_FORMAT_YMD_Y4_SLASH { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get; set; }

        /// <summary>
        /// 見積SHUTSURYOKU
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SHUTSURYOKU { get; set; }

        /// <summary>
        /// SHANAIKANRIHI
        /// </summary>
        [DataMember]
        public string SHANAI_KANRIHI { get; set; }

        /// <summary>
        /// SHIHARAIJOKEN1
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_1 { get; set; }

        /// <summary>
        /// SHIHARAIJOKEN2
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_2 { get; set; }

        /// <summary>
        /// SHIHARAIJOKEN3
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_3 { get; set; }

        /// <summary>
        /// SHIKOUコード
        /// </summary>
        [DataMember]
        public string SHIKOU_CD { get; set; }

        /// <summary>
        /// SHOHIZEIKG
        /// </summary>
        [DataMember]
        public string SHOHIZEI_KG { get; set; }

        /// <summary>
        /// SHOHIZEIKG名称
        /// </summary>
        [DataMember]
        public string SHOHIZEI_KG_NM { get; set; }

        /// <summary>
        /// SHOHIZEITENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool? SHOHIZEI_TENYURYOKU_FLG { get; set; }

        /// <summary>
        /// SONOTAHIYO
        /// </summary>
        [DataMember]
        public string SONOTA_HIYO { get; set; }

        /// <summary>
        /// TADASHI名称
        /// </summary>
        [DataMember]
        public string TADASHI_NM { get; set; }

        /// <summary>
        /// TANTOSHAコード
        /// </summary>
        [DataMember]
        public string TANTOSHA_CD { get; set; }

        /// <summary>
        /// TEISHUTSUSAKI1
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_1 { get; set; }

        /// <summary>
        /// TEISHUTSUSAKI2
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_2 { get; set; }

        /// <summary>
        /// TEISHUTSUSAKI3
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_3 { get; set; }

        /// <summary>
        /// TEISHUTSUSAKIDONO
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_DONO { get; set; }

        /// <summary>
        /// TEISHUTSUSAKIDONO2
        /// </summary>
        [DataMember]
        public object TEISHUTSUSAKI_DONO_2 { get; set; }

        /// <summary>
        /// TEISHUTSUSAKIDONO3
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_DONO_3 { get; set; }

        /// <summary>
        /// TEISHUTSUHIZUKE
        /// </summary>
        [DataMember]
        public string TEISHUTSU_HIZUKE { get; set; }

        /// <summary>
        /// TEISHUTSUSHOKEIHI
        /// </summary>
        [DataMember]
        public string TEISHUTSU_SHOKEIHI { get; set; }

        /// <summary>
        /// TEKIYOURITSU
        /// </summary>
        [DataMember]
        public decimal? TEKIYOURITSU { get; set; }

        /// <summary>
        /// TOKIHI
        /// </summary>
        [DataMember]
        public string TOKI_HI { get; set; }

        /// <summary>
        /// 内訳KIGAKUDT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KIGAKU_DT { get; set; }

        /// <summary>
        /// 内訳KIGAKUDTFORMAT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KIGAKU_DT_FORMAT { get; set; }

        /// <summary>
        /// 内訳RIYU
        /// </summary>
        [DataMember]
        public string UCHIWAKE_RIYU { get; set; }

        /// <summary>
        /// UKEOISHA1
        /// </summary>
        [DataMember]
        public string UKEOISHA_1 { get; set; }

        /// <summary>
        /// UKEOISHA2
        /// </summary>
        [DataMember]
        public string UKEOISHA_2 { get; set; }

        /// <summary>
        /// UKEOISHA3
        /// </summary>
        [DataMember]
        public string UKEOISHA_3 { get; set; }

        /// <summary>
        /// UKEOISHA4
        /// </summary>
        [DataMember]
        public string UKEOISHA_4 { get; set; }

        /// <summary>
        /// UKEOISHA5
        /// </summary>
        [DataMember]
        public string UKEOISHA_5 { get; set; }

        /// <summary>
        /// UKEOISHA6
        /// </summary>
        [DataMember]
        public string UKEOISHA_6 { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// 予算CLOSE年月日
        /// </summary>
        [DataMember]
        public string YOSAN_CLOSE_YMD { get; set; }

        /// <summary>
        /// YUKOKIKAN
        /// </summary>
        [DataMember]
        public string YUKO_KIKAN { get; set; }

        /// <summary>
        /// YUKOKIKAN名称
        /// </summary>
        [DataMember]
        public string YUKO_KIKAN_NM { get; set; }
    }
}
