using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細Inf
    /// </summary>
    [DataContract]
    public class UdtIOMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// AITE掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KAKERITSU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KAKERITSU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KINGAKU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KINGAKU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string AITE_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AITE単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// ARAKINFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARAKIN_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// ARAKINTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARAKIN_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// ARARATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// ARARATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// ARA単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// ARA単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? ARA_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// ARA単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? ARA_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMIHYOJUN単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMIHYOJUN単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_HYOJUN_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI経費RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_KEIHI_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI経費RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_KEIHI_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI経費単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_KEIHI_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI経費単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_KEIHI_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMIRATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMIRATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// AYUMI単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 備考TXT
        /// </summary>
        [DataMember]
        public string BIKO_TXT { get; set; }

        /// <summary>
        /// BUHIN名称
        /// </summary>
        [DataMember]
        public string BUHIN_NAME { get; set; }

        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// 部位INJIフラグ
        /// </summary>
        [DataMember]
        public bool? BUI_INJI_FLG { get; set; }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

        /// <summary>
        /// 分類コードFROM
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_FROM { get; set; }

        /// <summary>
        /// 分類コードTO
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_TO { get; set; }

        /// <summary>
        /// 分類コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU分類コード
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_CD { get; set; }

        /// <summary>
        /// CHOTATSU分類名称
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_NM { get; set; }

        /// <summary>
        /// CHOTATSU掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KAKERITSU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KAKERITSU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU金額単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_SURYO_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_SURYO_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// CHOTATSU年月日FROM
        /// </summary>
        [DataMember]
        public string CHOTATSU_YMD_FROM { get; set; }

        /// <summary>
        /// CHOTATSU年月日TO
        /// </summary>
        [DataMember]
        public string CHOTATSU_YMD_TO { get; set; }

        /// <summary>
        /// CHOUTATSURATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string CHOUTATSU_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// CHUMON区分UchSaKensaku
        /// </summary>
        [DataMember]
        public string CHUMON_KBN_UchSaKensaku { get; set; }

        /// <summary>
        /// COMPLETE区分UchSaKensaku
        /// </summary>
        [DataMember]
        public string COMPLETE_KBN_UchSaKensaku { get; set; }

        /// <summary>
        /// CONTAINSGENNYO単価フラグ
        /// </summary>
        [DataMember]
        public bool CONTAINS_GENNYO_TANKA_FLG { get; set; }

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
        /// DENPYOID
        /// </summary>
        [DataMember]
        public string DENPYO_ID { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get; set; }

        /// <summary>
        /// FOLDERフラグ
        /// </summary>
        [DataMember]
        public int FOLDER_FLG { get; set; }

        /// <summary>
        /// GENBAコード
        /// </summary>
        [DataMember]
        public string GENBA_CD { get; set; }

        /// <summary>
        /// 原価経費FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 原価経費RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 原価経費RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 原価経費TOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 原価RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 原価RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// GYOJUNUchSaKensaku
        /// </summary>
        [DataMember]
        public short GYOJUN_UchSaKensaku { get; set; }

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public string GYOSHA_TN { get; set; }

        /// <summary>
        /// HACCHU年月日FROM
        /// </summary>
        [DataMember]
        public string HACCHU_YMD_FROM { get; set; }

        /// <summary>
        /// HACCHU年月日TO
        /// </summary>
        [DataMember]
        public string HACCHU_YMD_TO { get; set; }

        /// <summary>
        /// HACCYUSHOコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string HACCYUSHO_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// HACCYUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string HACCYU_SAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// HAIKANJURYO
        /// </summary>
        [DataMember]
        public string HAIKAN_JURYO { get; set; }

        /// <summary>
        /// HANNYUKOSU
        /// </summary>
        [DataMember]
        public string HANNYU_KOSU { get; set; }

        /// <summary>
        /// HANNYUTN
        /// </summary>
        [DataMember]
        public string HANNYU_TN { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 端数調整名称
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_NM { get; set; }

        /// <summary>
        /// 品名KOSUKG
        /// </summary>
        [DataMember]
        public string HINMEI_KOSU_KG { get; set; }

        /// <summary>
        /// 品名No
        /// </summary>
        [DataMember]
        public int? HINMEI_NO { get; set; }

        /// <summary>
        /// IOBANGO
        /// </summary>
        [DataMember]
        public string IO_BANGO { get; set; }

        /// <summary>
        /// ISDELETED
        /// </summary>
        [DataMember]
        public bool IS_DELETED { get; set; }

        /// <summary>
        /// IsExist一式
        /// </summary>
        [DataMember]
        public Func<UdtIOIshikiDetail, int, bool> IsExistIshiki { get; set; }

        /// <summary>
        /// IsExist工費
        /// </summary>
        [DataMember]
        public Func<UdtIOKohiDetail, int, bool> IsExistKohi { get; set; }

        /// <summary>
        /// JARI範囲
        /// </summary>
        [DataMember]
        public string JARI_HANI { get; set; }

        /// <summary>
        /// JARI区分
        /// </summary>
        [DataMember]
        public string JARI_KBN { get; set; }

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool? JIDO_SAKUSEI_FLG { get; set; }

        /// <summary>
        /// JISHAフラグUchSaKensaku
        /// </summary>
        [DataMember]
        public string JISHA_FLG_UchSaKensaku { get; set; }

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public string JURYO { get; set; }

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool? KAIPAGE_FLG { get; set; }

        /// <summary>
        /// KAI種別区分
        /// </summary>
        [DataMember]
        public int? KAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// KARAGYOフラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get; set; }

        /// <summary>
        /// 仮明細工事No
        /// </summary>
        [DataMember]
        public string KARI_MEISAI_KOJI_NO { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public string KEIHIKOMI_TN { get; set; }

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public string KEIHI_RT { get; set; }

        /// <summary>
        /// KEISAI1コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string KEISAI1_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// KEISAI年月日FROM
        /// </summary>
        [DataMember]
        public string KEISAI_YMD_FROM { get; set; }

        /// <summary>
        /// KEISAI年月日TO
        /// </summary>
        [DataMember]
        public string KEISAI_YMD_TO { get; set; }

        /// <summary>
        /// KEISAIYOTEI年月日FROM
        /// </summary>
        [DataMember]
        public string KEISAI_YOTEI_YMD_FROM { get; set; }

        /// <summary>
        /// KEISAIYOTEI年月日TO
        /// </summary>
        [DataMember]
        public string KEISAI_YOTEI_YMD_TO { get; set; }

        /// <summary>
        /// KEISOKUSU
        /// </summary>
        [DataMember]
        public string KEISOKU_SU { get; set; }

        /// <summary>
        /// KEISOKU単位コード
        /// </summary>
        [DataMember]
        public string KEISOKU_TANI_CD { get; set; }

        /// <summary>
        /// KEISOKU単位名称
        /// </summary>
        [DataMember]
        public string KEISOKU_TANI_NM { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

        /// <summary>
        /// 計区分名称
        /// </summary>
        [DataMember]
        public string KEI_KBN_NM { get; set; }

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public string KIBO_KAKE_RT { get; set; }

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public string KIBO_TN { get; set; }

        /// <summary>
        /// KIJUNTANKAKEISANSHIKI
        /// </summary>
        [DataMember]
        public string KIJUNTANKA_KEISANSHIKI { get; set; }

        /// <summary>
        /// KIJUNRECNo
        /// </summary>
        [DataMember]
        public int? KIJUN_REC_NO { get; set; }

        /// <summary>
        /// 金額KEISAN区分UchSaKensaku
        /// </summary>
        [DataMember]
        public int KINGAKU_KEISAN_KBN_UchSaKensaku { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// KISOKASHOSU
        /// </summary>
        [DataMember]
        public string KISO_KASHOSU { get; set; }

        /// <summary>
        /// KISOSUNPO1
        /// </summary>
        [DataMember]
        public string KISO_SUNPO_1 { get; set; }

        /// <summary>
        /// KISOSUNPO2
        /// </summary>
        [DataMember]
        public string KISO_SUNPO_2 { get; set; }

        /// <summary>
        /// KISOSUNPO3
        /// </summary>
        [DataMember]
        public string KISO_SUNPO_3 { get; set; }

        /// <summary>
        /// KISOTN
        /// </summary>
        [DataMember]
        public string KISO_TN { get; set; }

        /// <summary>
        /// 工費摘要区分
        /// </summary>
        [DataMember]
        public string KOHI_TEKIYO_KBN { get; set; }

        /// <summary>
        /// 工事ENDDT
        /// </summary>
        [DataMember]
        public DateTime? KOJI_END_DT { get; set; }

        /// <summary>
        /// 工事KANRYODT
        /// </summary>
        [DataMember]
        public DateTime? KOJI_KANRYO_DT { get; set; }

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public string KOKEI { get; set; }

        /// <summary>
        /// KUKAKUコード1TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_1_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード38TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_38_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード39TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_39_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード3TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_3_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード40TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_40_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード41TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_41_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード43TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_43_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード44TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_44_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード45TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_45_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード46TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_46_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード47TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_47_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード4TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_4_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUKAKUコード5TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_5_TXT_UchSaKensaku { get; set; }

        /// <summary>
        /// KUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool? KUMIAWASE_BUZAI_FLG { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHA名称
        /// </summary>
        [DataMember]
        public string KYOURYOKU_GYOUSHA_NM { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }

        /// <summary>
        /// 仮明細Util
        /// </summary>
        [DataMember]
        public string KariMeisaiUtil { get; set; }

        /// <summary>
        /// レベルNo
        /// </summary>
        [DataMember]
        public int LEVEL_NO { get; set; }

        /// <summary>
        /// MAKERコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get; set; }

        /// <summary>
        /// MAKERMOTOTEIKART
        /// </summary>
        [DataMember]
        public string MAKER_MOTO_TEIKA_RT { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// MAKERTEITEIKART
        /// </summary>
        [DataMember]
        public string MAKER_TEI_TEIKA_RT { get; set; }

        /// <summary>
        /// 明細BANGO
        /// </summary>
        [DataMember]
        public string MEISAI_BANGO { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 明細FILE名称
        /// </summary>
        [DataMember]
        public string MEISAI_FILE_NAME { get; set; }

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get; set; }

        /// <summary>
        /// 明細KEISAN区分
        /// </summary>
        [DataMember]
        public string MEISAI_KEISAN_KBN { get; set; }

        /// <summary>
        /// 明細工事KAI区分
        /// </summary>
        [DataMember]
        public string MEISAI_KOJI_KAI_KBN { get; set; }

        /// <summary>
        /// 明細工事No
        /// </summary>
        [DataMember]
        public string MEISAI_KOJI_NO { get; set; }

        /// <summary>
        /// 明細一覧
        /// </summary>
        [DataMember]
        public string MEISAI_LIST { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細NoUchSaKensaku
        /// </summary>
        [DataMember]
        public string MEISAI_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// 明細PATTERN区分
        /// </summary>
        [DataMember]
        public string MEISAI_PATTERN_KBN { get; set; }

        /// <summary>
        /// 明細SEQ
        /// </summary>
        [DataMember]
        public int? MEISAI_SEQ { get; set; }

        /// <summary>
        /// 明細SHIWAKE1
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_1 { get; set; }

        /// <summary>
        /// 明細SHIWAKE2
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_2 { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 明細種別区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_SHUBETSU_KBN_NM { get; set; }

        /// <summary>
        /// 明細SUMARUME区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_MARUME_KBN { get; set; }

        /// <summary>
        /// 明細SUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_ZOKUSEI_KBN_NM { get; set; }

        /// <summary>
        /// 名称分類コード
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_CD { get; set; }

        /// <summary>
        /// 名称分類名称
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MEITEIKACOLOR
        /// </summary>
        [DataMember]
        public int? MEI_TEIKA_COLOR { get; set; }

        /// <summary>
        /// 見積原価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_GENKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積原価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_GENKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KAKERITSU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KAKERITSU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get; set; }

        /// <summary>
        /// 見積数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SURYO_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SURYO_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積TAB
        /// </summary>
        [DataMember]
        public string MITSUMORI_TAB { get; set; }

        /// <summary>
        /// 見積単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 見積年月日FROM
        /// </summary>
        [DataMember]
        public string MITSUMORI_YMD_FROM { get; set; }

        /// <summary>
        /// 見積年月日TO
        /// </summary>
        [DataMember]
        public string MITSUMORI_YMD_TO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// MSTKUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool MST_KUMIAWASE_BUZAI_FLG { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int? NAIGAI_KBN { get; set; }

        /// <summary>
        /// NAIGAI区分名称
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN_NM { get; set; }

        /// <summary>
        /// NOHIN年月日FROM
        /// </summary>
        [DataMember]
        public string NOHIN_YMD_FROM { get; set; }

        /// <summary>
        /// NOHIN年月日TO
        /// </summary>
        [DataMember]
        public string NOHIN_YMD_TO { get; set; }

        /// <summary>
        /// NOUSYO区分
        /// </summary>
        [DataMember]
        public string NOUSYO_KBN { get; set; }

        /// <summary>
        /// NOUSYOPG区分
        /// </summary>
        [DataMember]
        public string NOUSYO_PG_KBN { get; set; }

        /// <summary>
        /// NYUKASAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string NYUKASAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// NYURYOKU日付
        /// </summary>
        [DataMember]
        public string NYURYOKU_DATE { get; set; }

        /// <summary>
        /// OYAKO区分
        /// </summary>
        [DataMember]
        public bool OYAKO_KBN { get; set; }

        /// <summary>
        /// 親表示No
        /// </summary>
        [DataMember]
        public int? OYA_DISP_NO { get; set; }

        /// <summary>
        /// 親仮明細No
        /// </summary>
        [DataMember]
        public long? OYA_KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public long? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// 親No
        /// </summary>
        [DataMember]
        public int? OYA_NO { get; set; }

        /// <summary>
        /// PAGENoUchSaKensaku
        /// </summary>
        [DataMember]
        public string PAGE_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// PARENTNo
        /// </summary>
        [DataMember]
        public int? PARENT_NO { get; set; }

        /// <summary>
        /// PICNo
        /// </summary>
        [DataMember]
        public int? PIC_NO { get; set; }

        /// <summary>
        /// PREFECTUREコードFROM
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_FROM { get; set; }

        /// <summary>
        /// PREFECTUREコードTO
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_TO { get; set; }

        /// <summary>
        /// PREFECTUREコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// PRINTYEARMONTHTXT
        /// </summary>
        [DataMember]
        public string PRINT_YEAR_MONTH_TXT { get; set; }

        /// <summary>
        /// PRINT年月日FROM
        /// </summary>
        [DataMember]
        public string PRINT_YMD_FROM { get; set; }

        /// <summary>
        /// PRINT年月日TO
        /// </summary>
        [DataMember]
        public string PRINT_YMD_TO { get; set; }

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public string PRT_KINTOWARI_KBN { get; set; }

        /// <summary>
        /// REFVERSIONNo
        /// </summary>
        [DataMember]
        public int? REF_VERSION_NO { get; set; }

        /// <summary>
        /// REMARK摘要
        /// </summary>
        [DataMember]
        public string REMARK_TEKIYO { get; set; }

        /// <summary>
        /// REPRECNo
        /// </summary>
        [DataMember]
        public int? REP_REC_NO { get; set; }

        /// <summary>
        /// ROSAIHOKENフラグ
        /// </summary>
        [DataMember]
        public bool? ROSAIHOKEN_FLG { get; set; }

        /// <summary>
        /// ROSAIHOKENRT
        /// </summary>
        [DataMember]
        public string ROSAIHOKEN_RT { get; set; }

        /// <summary>
        /// ROUNDフラグ
        /// </summary>
        [DataMember]
        public bool ROUND_FLG { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int? ROW_NO { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// SAIYOGYOSHA区分
        /// </summary>
        [DataMember]
        public int? SAIYOGYOSHA_KBN { get; set; }

        /// <summary>
        /// SAIHIHYOJIフラグ
        /// </summary>
        [DataMember]
        public bool? SAI_HIHYOJI_FLG { get; set; }

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public string SATEI_KAKE_RT { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public string SATEI_TN { get; set; }

        /// <summary>
        /// SEIKYUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SEIKYUSAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// SEKEISU
        /// </summary>
        [DataMember]
        public decimal? SEKEI_SU { get; set; }

        /// <summary>
        /// SEKEISUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string SEKEI_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// SEKEISUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? SEKEI_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_NM { get; set; }

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public int? SEQ_NO { get; set; }

        /// <summary>
        /// SHIIRE年月日FROM
        /// </summary>
        [DataMember]
        public string SHIIRE_YMD_FROM { get; set; }

        /// <summary>
        /// SHIIRE年月日TO
        /// </summary>
        [DataMember]
        public string SHIIRE_YMD_TO { get; set; }

        /// <summary>
        /// SHITAMI明細区分
        /// </summary>
        [DataMember]
        public int? SHITAMI_MEISAI_KBN { get; set; }

        /// <summary>
        /// SHOHINコードFROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// SHOHINコードTONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// SHOHINコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// SHOKEI区分
        /// </summary>
        [DataMember]
        public int SHOKEI_KBN { get; set; }

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public decimal? SHUCHO { get; set; }

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get; set; }

        /// <summary>
        /// 集計範囲
        /// </summary>
        [DataMember]
        public string SHUKEI_HANI { get; set; }

        /// <summary>
        /// 集計区分
        /// </summary>
        [DataMember]
        public string SHUKEI_KBN { get; set; }

        /// <summary>
        /// SIGYOUコード
        /// </summary>
        [DataMember]
        public string SIGYOU_CD { get; set; }

        /// <summary>
        /// SOZAIKIKI区分
        /// </summary>
        [DataMember]
        public int? SOZAI_KIKI_KBN { get; set; }

        /// <summary>
        /// SOZAIKIKI区分名称
        /// </summary>
        [DataMember]
        public string SOZAI_KIKI_KBN_NM { get; set; }

        /// <summary>
        /// SUCHI1
        /// </summary>
        [DataMember]
        public string SUCHI_1 { get; set; }

        /// <summary>
        /// SUCHI2
        /// </summary>
        [DataMember]
        public string SUCHI_2 { get; set; }

        /// <summary>
        /// SUCHI3
        /// </summary>
        [DataMember]
        public string SUCHI_3 { get; set; }

        /// <summary>
        /// SUCHI4
        /// </summary>
        [DataMember]
        public string SUCHI_4 { get; set; }

        /// <summary>
        /// SUCHI5
        /// </summary>
        [DataMember]
        public string SUCHI_5 { get; set; }

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public string SUNPO_1 { get; set; }

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public string SUNPO_2 { get; set; }

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public string SUNPO_3 { get; set; }

        /// <summary>
        /// 数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? SURYO_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? SURYO_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// SYODANステータスコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SYODAN_STATUS_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// TEHAISAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TEHAISAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// TEIKAKEISANSHIKI
        /// </summary>
        [DataMember]
        public string TEIKA_KEISANSHIKI { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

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
        /// TORIHIKISAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// TORIKOMIGAIBU部材コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_GAIBU_BUZAI_CD { get; set; }

        /// <summary>
        /// TORIKOMIGAIBUSYSTEM区分
        /// </summary>
        [DataMember]
        public int? TORIKOMI_GAIBU_SYSTEM_KBN { get; set; }

        /// <summary>
        /// TYOTATSUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TYOTATSUSAKI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UKEWATASHI年月日FROM
        /// </summary>
        [DataMember]
        public string UKEWATASHI_YMD_FROM { get; set; }

        /// <summary>
        /// UKEWATASHI年月日TO
        /// </summary>
        [DataMember]
        public string UKEWATASHI_YMD_TO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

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
        /// URIAGE日付FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string URIAGE_DATE_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// URIAGE金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// URIAGE金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// URIAGE単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// URIAGE単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE1EDAFROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_EDA_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE1EDATONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_EDA_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE1FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE1TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE2FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE2_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE2TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE2_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE3FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE3_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE3TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE3_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE4FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE4_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE4TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE4_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE4TXT
        /// </summary>
        [DataMember]
        public string USER_CODE4_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE5FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE5_FROM_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE5TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE5_TO_NO_UchSaKensaku { get; set; }

        /// <summary>
        /// ユーザーCODE5TXT
        /// </summary>
        [DataMember]
        public string USER_CODE5_TXT { get; set; }

        /// <summary>
        /// ユーザー表示No
        /// </summary>
        [DataMember]
        public int? USER_DISP_NO { get; set; }

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime USER_LAST_TS { get; set; }

        /// <summary>
        /// VERSIONNo
        /// </summary>
        [DataMember]
        public int? VERSION_NO { get; set; }

        /// <summary>
        /// YAKAN名称
        /// </summary>
        [DataMember]
        public string YAKAN_NM { get; set; }

        /// <summary>
        /// YAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? YAKAN_WARIMASHI_RT { get; set; }

        /// <summary>
        /// YOBI0コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI0_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI1コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI1_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI2コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI2_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI3コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI3_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI4コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI4_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI5コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI5_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI6コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI6_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI7コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI7_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI8コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI8_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// YOBI9コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI9_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_KINGAKU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_KINGAKU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_RATITU_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_RATITU_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_TANI_CD_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_TANKA_FROM_UchSaKensaku { get; set; }

        /// <summary>
        /// 予算単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_TANKA_TO_UchSaKensaku { get; set; }

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get; set; }

        /// <summary>
        /// ZAN数量
        /// </summary>
        [DataMember]
        public decimal? ZAN_SURYO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiInf()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiInf(UdtIOMeisaiInf source)
        {
            this.AITE_KAKERITSU_FROM_UchSaKensaku = source.AITE_KAKERITSU_FROM_UchSaKensaku;
            this.AITE_KAKERITSU_TO_UchSaKensaku = source.AITE_KAKERITSU_TO_UchSaKensaku;
            this.AITE_KINGAKU_FROM_UchSaKensaku = source.AITE_KINGAKU_FROM_UchSaKensaku;
            this.AITE_KINGAKU_TO_UchSaKensaku = source.AITE_KINGAKU_TO_UchSaKensaku;
            this.AITE_TANI_CD_UchSaKensaku = source.AITE_TANI_CD_UchSaKensaku;
            this.AITE_TANKA_FROM_UchSaKensaku = source.AITE_TANKA_FROM_UchSaKensaku;
            this.AITE_TANKA_TO_UchSaKensaku = source.AITE_TANKA_TO_UchSaKensaku;
            this.ARAKIN_FROM_UchSaKensaku = source.ARAKIN_FROM_UchSaKensaku;
            this.ARAKIN_TO_UchSaKensaku = source.ARAKIN_TO_UchSaKensaku;
            this.ARA_RATITU_FROM_UchSaKensaku = source.ARA_RATITU_FROM_UchSaKensaku;
            this.ARA_RATITU_TO_UchSaKensaku = source.ARA_RATITU_TO_UchSaKensaku;
            this.ARA_TANI_CD_UchSaKensaku = source.ARA_TANI_CD_UchSaKensaku;
            this.ARA_TANKA_FROM_UchSaKensaku = source.ARA_TANKA_FROM_UchSaKensaku;
            this.ARA_TANKA_TO_UchSaKensaku = source.ARA_TANKA_TO_UchSaKensaku;
            this.AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku = source.AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku;
            this.AYUMI_HYOJUN_TANKA_TO_UchSaKensaku = source.AYUMI_HYOJUN_TANKA_TO_UchSaKensaku;
            this.AYUMI_KEIHI_RATITU_FROM_UchSaKensaku = source.AYUMI_KEIHI_RATITU_FROM_UchSaKensaku;
            this.AYUMI_KEIHI_RATITU_TO_UchSaKensaku = source.AYUMI_KEIHI_RATITU_TO_UchSaKensaku;
            this.AYUMI_KEIHI_TANKA_FROM_UchSaKensaku = source.AYUMI_KEIHI_TANKA_FROM_UchSaKensaku;
            this.AYUMI_KEIHI_TANKA_TO_UchSaKensaku = source.AYUMI_KEIHI_TANKA_TO_UchSaKensaku;
            this.AYUMI_RATITU_FROM_UchSaKensaku = source.AYUMI_RATITU_FROM_UchSaKensaku;
            this.AYUMI_RATITU_TO_UchSaKensaku = source.AYUMI_RATITU_TO_UchSaKensaku;
            this.AYUMI_TANI_CD_UchSaKensaku = source.AYUMI_TANI_CD_UchSaKensaku;
            this.AYUMI_TANKA_FROM_UchSaKensaku = source.AYUMI_TANKA_FROM_UchSaKensaku;
            this.AYUMI_TANKA_TO_UchSaKensaku = source.AYUMI_TANKA_TO_UchSaKensaku;
            this.BIKO_TXT = source.BIKO_TXT;
            this.BUHIN_NAME = source.BUHIN_NAME;
            this.BUI_CD = source.BUI_CD;
            this.BUI_INJI_FLG = source.BUI_INJI_FLG;
            this.BUI_NM = source.BUI_NM;
            this.BUKEN_NO = source.BUKEN_NO;
            this.BUNRUI_CD_FROM = source.BUNRUI_CD_FROM;
            this.BUNRUI_CD_TO = source.BUNRUI_CD_TO;
            this.BUNRUI_CD_UchSaKensaku = source.BUNRUI_CD_UchSaKensaku;
            this.CHOTATSU_BUNRUI_CD = source.CHOTATSU_BUNRUI_CD;
            this.CHOTATSU_BUNRUI_NM = source.CHOTATSU_BUNRUI_NM;
            this.CHOTATSU_KAKERITSU_FROM_UchSaKensaku = source.CHOTATSU_KAKERITSU_FROM_UchSaKensaku;
            this.CHOTATSU_KAKERITSU_TO_UchSaKensaku = source.CHOTATSU_KAKERITSU_TO_UchSaKensaku;
            this.CHOTATSU_KINGAKU_FROM_UchSaKensaku = source.CHOTATSU_KINGAKU_FROM_UchSaKensaku;
            this.CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku = source.CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku;
            this.CHOTATSU_KINGAKU_TO_UchSaKensaku = source.CHOTATSU_KINGAKU_TO_UchSaKensaku;
            this.CHOTATSU_SURYO_FROM_UchSaKensaku = source.CHOTATSU_SURYO_FROM_UchSaKensaku;
            this.CHOTATSU_SURYO_TO_UchSaKensaku = source.CHOTATSU_SURYO_TO_UchSaKensaku;
            this.CHOTATSU_TANKA_FROM_UchSaKensaku = source.CHOTATSU_TANKA_FROM_UchSaKensaku;
            this.CHOTATSU_TANKA_TO_UchSaKensaku = source.CHOTATSU_TANKA_TO_UchSaKensaku;
            this.CHOTATSU_YMD_FROM = source.CHOTATSU_YMD_FROM;
            this.CHOTATSU_YMD_TO = source.CHOTATSU_YMD_TO;
            this.CHOUTATSU_RATITU_FROM_UchSaKensaku = source.CHOUTATSU_RATITU_FROM_UchSaKensaku;
            this.CHUMON_KBN_UchSaKensaku = source.CHUMON_KBN_UchSaKensaku;
            this.COMPLETE_KBN_UchSaKensaku = source.COMPLETE_KBN_UchSaKensaku;
            this.CONTAINS_GENNYO_TANKA_FLG = source.CONTAINS_GENNYO_TANKA_FLG;
            this.CREATE_DT = source.CREATE_DT;
            this.CREATE_LOGIN_ID = source.CREATE_LOGIN_ID;
            this.CREATE_PG = source.CREATE_PG;
            this.DENPYO_ID = source.DENPYO_ID;
            this.DISP_NO = source.DISP_NO;
            this.EDA_NO = source.EDA_NO;
            this.FOLDER_FLG = source.FOLDER_FLG;
            this.GENBA_CD = source.GENBA_CD;
            this.GENKA_KEIHI_FROM_UchSaKensaku = source.GENKA_KEIHI_FROM_UchSaKensaku;
            this.GENKA_KEIHI_RATITU_FROM_UchSaKensaku = source.GENKA_KEIHI_RATITU_FROM_UchSaKensaku;
            this.GENKA_KEIHI_RATITU_TO_UchSaKensaku = source.GENKA_KEIHI_RATITU_TO_UchSaKensaku;
            this.GENKA_KEIHI_TO_UchSaKensaku = source.GENKA_KEIHI_TO_UchSaKensaku;
            this.GENKA_RATITU_FROM_UchSaKensaku = source.GENKA_RATITU_FROM_UchSaKensaku;
            this.GENKA_RATITU_TO_UchSaKensaku = source.GENKA_RATITU_TO_UchSaKensaku;
            this.GYOJUN_UchSaKensaku = source.GYOJUN_UchSaKensaku;
            this.GYOSHA_TN = source.GYOSHA_TN;
            this.HACCHU_YMD_FROM = source.HACCHU_YMD_FROM;
            this.HACCHU_YMD_TO = source.HACCHU_YMD_TO;
            this.HACCYUSHO_CD_UchSaKensaku = source.HACCYUSHO_CD_UchSaKensaku;
            this.HACCYU_SAKI_CD_UchSaKensaku = source.HACCYU_SAKI_CD_UchSaKensaku;
            this.HAIKAN_JURYO = source.HAIKAN_JURYO;
            this.HANNYU_KOSU = source.HANNYU_KOSU;
            this.HANNYU_TN = source.HANNYU_TN;
            this.HASU_CHOSEI_CD = source.HASU_CHOSEI_CD;
            this.HASU_CHOSEI_NM = source.HASU_CHOSEI_NM;
            this.HINMEI_KOSU_KG = source.HINMEI_KOSU_KG;
            this.HINMEI_NO = source.HINMEI_NO;
            this.IO_BANGO = source.IO_BANGO;
            this.IS_DELETED = source.IS_DELETED;
            this.IsExistIshiki = source.IsExistIshiki;
            this.IsExistKohi = source.IsExistKohi;
            this.JARI_HANI = source.JARI_HANI;
            this.JARI_KBN = source.JARI_KBN;
            this.JIDO_SAKUSEI_FLG = source.JIDO_SAKUSEI_FLG;
            this.JISHA_FLG_UchSaKensaku = source.JISHA_FLG_UchSaKensaku;
            this.JURYO = source.JURYO;
            this.KAIPAGE_FLG = source.KAIPAGE_FLG;
            this.KAI_SHUBETSU_KBN = source.KAI_SHUBETSU_KBN;
            this.KAMOKU_CD = source.KAMOKU_CD;
            this.KAMOKU_NM = source.KAMOKU_NM;
            this.KARAGYO_FLG = source.KARAGYO_FLG;
            this.KARI_MEISAI_KOJI_NO = source.KARI_MEISAI_KOJI_NO;
            this.KARI_MEISAI_NO = source.KARI_MEISAI_NO;
            this.KARI_UCHIWAKE_NO = source.KARI_UCHIWAKE_NO;
            this.KEIHIKOMI_TN = source.KEIHIKOMI_TN;
            this.KEIHI_RT = source.KEIHI_RT;
            this.KEISAI1_CD_UchSaKensaku = source.KEISAI1_CD_UchSaKensaku;
            this.KEISAI_YMD_FROM = source.KEISAI_YMD_FROM;
            this.KEISAI_YMD_TO = source.KEISAI_YMD_TO;
            this.KEISAI_YOTEI_YMD_FROM = source.KEISAI_YOTEI_YMD_FROM;
            this.KEISAI_YOTEI_YMD_TO = source.KEISAI_YOTEI_YMD_TO;
            this.KEISOKU_SU = source.KEISOKU_SU;
            this.KEISOKU_TANI_CD = source.KEISOKU_TANI_CD;
            this.KEISOKU_TANI_NM = source.KEISOKU_TANI_NM;
            this.KEI_KBN = source.KEI_KBN;
            this.KEI_KBN_NM = source.KEI_KBN_NM;
            this.KIBO_KAKE_RT = source.KIBO_KAKE_RT;
            this.KIBO_TN = source.KIBO_TN;
            this.KIJUNTANKA_KEISANSHIKI = source.KIJUNTANKA_KEISANSHIKI;
            this.KIJUN_REC_NO = source.KIJUN_REC_NO;
            this.KINGAKU_KEISAN_KBN_UchSaKensaku = source.KINGAKU_KEISAN_KBN_UchSaKensaku;
            this.KIN_HASU_CHOSEI_CD = source.KIN_HASU_CHOSEI_CD;
            this.KISO_KASHOSU = source.KISO_KASHOSU;
            this.KISO_SUNPO_1 = source.KISO_SUNPO_1;
            this.KISO_SUNPO_2 = source.KISO_SUNPO_2;
            this.KISO_SUNPO_3 = source.KISO_SUNPO_3;
            this.KISO_TN = source.KISO_TN;
            this.KOHI_TEKIYO_KBN = source.KOHI_TEKIYO_KBN;
            this.KOJI_END_DT = source.KOJI_END_DT;
            this.KOJI_KANRYO_DT = source.KOJI_KANRYO_DT;
            this.KOKEI = source.KOKEI;
            this.KUKAKU_CD_1_TXT_UchSaKensaku = source.KUKAKU_CD_1_TXT_UchSaKensaku;
            this.KUKAKU_CD_38_TXT_UchSaKensaku = source.KUKAKU_CD_38_TXT_UchSaKensaku;
            this.KUKAKU_CD_39_TXT_UchSaKensaku = source.KUKAKU_CD_39_TXT_UchSaKensaku;
            this.KUKAKU_CD_3_TXT_UchSaKensaku = source.KUKAKU_CD_3_TXT_UchSaKensaku;
            this.KUKAKU_CD_40_TXT_UchSaKensaku = source.KUKAKU_CD_40_TXT_UchSaKensaku;
            this.KUKAKU_CD_41_TXT_UchSaKensaku = source.KUKAKU_CD_41_TXT_UchSaKensaku;
            this.KUKAKU_CD_43_TXT_UchSaKensaku = source.KUKAKU_CD_43_TXT_UchSaKensaku;
            this.KUKAKU_CD_44_TXT_UchSaKensaku = source.KUKAKU_CD_44_TXT_UchSaKensaku;
            this.KUKAKU_CD_45_TXT_UchSaKensaku = source.KUKAKU_CD_45_TXT_UchSaKensaku;
            this.KUKAKU_CD_46_TXT_UchSaKensaku = source.KUKAKU_CD_46_TXT_UchSaKensaku;
            this.KUKAKU_CD_47_TXT_UchSaKensaku = source.KUKAKU_CD_47_TXT_UchSaKensaku;
            this.KUKAKU_CD_4_TXT_UchSaKensaku = source.KUKAKU_CD_4_TXT_UchSaKensaku;
            this.KUKAKU_CD_5_TXT_UchSaKensaku = source.KUKAKU_CD_5_TXT_UchSaKensaku;
            this.KUMIAWASE_BUZAI_FLG = source.KUMIAWASE_BUZAI_FLG;
            this.KYOURYOKU_GYOUSHA_NM = source.KYOURYOKU_GYOUSHA_NM;
            this.KYOURYOKU_GYOUSHA_NO = source.KYOURYOKU_GYOUSHA_NO;
            this.KariMeisaiUtil = source.KariMeisaiUtil;
            this.LEVEL_NO = source.LEVEL_NO;
            this.MAKER_CD = source.MAKER_CD;
            this.MAKER_MOTO_TEIKA_RT = source.MAKER_MOTO_TEIKA_RT;
            this.MAKER_NM = source.MAKER_NM;
            this.MAKER_TEI_TEIKA_RT = source.MAKER_TEI_TEIKA_RT;
            this.MEISAI_BANGO = source.MEISAI_BANGO;
            this.MEISAI_COMMENT = source.MEISAI_COMMENT;
            this.MEISAI_COMMENT_2 = source.MEISAI_COMMENT_2;
            this.MEISAI_COMMENT_COLOR = source.MEISAI_COMMENT_COLOR;
            this.MEISAI_COMMENT_COLOR_2 = source.MEISAI_COMMENT_COLOR_2;
            this.MEISAI_FILE_NAME = source.MEISAI_FILE_NAME;
            this.MEISAI_ID = source.MEISAI_ID;
            this.MEISAI_KEISAN_KBN = source.MEISAI_KEISAN_KBN;
            this.MEISAI_KOJI_KAI_KBN = source.MEISAI_KOJI_KAI_KBN;
            this.MEISAI_KOJI_NO = source.MEISAI_KOJI_NO;
            this.MEISAI_LIST = source.MEISAI_LIST;
            this.MEISAI_NM = source.MEISAI_NM;
            this.MEISAI_NO = source.MEISAI_NO;
            this.MEISAI_NO_UchSaKensaku = source.MEISAI_NO_UchSaKensaku;
            this.MEISAI_PATTERN_KBN = source.MEISAI_PATTERN_KBN;
            this.MEISAI_SEQ = source.MEISAI_SEQ;
            this.MEISAI_SHIWAKE_1 = source.MEISAI_SHIWAKE_1;
            this.MEISAI_SHIWAKE_2 = source.MEISAI_SHIWAKE_2;
            this.MEISAI_SHUBETSU_KBN = source.MEISAI_SHUBETSU_KBN;
            this.MEISAI_SHUBETSU_KBN_NM = source.MEISAI_SHUBETSU_KBN_NM;
            this.MEISAI_SU_MARUME_KBN = source.MEISAI_SU_MARUME_KBN;
            this.MEISAI_SU_MARUME_SHOSU_KETA_KBN = source.MEISAI_SU_MARUME_SHOSU_KETA_KBN;
            this.MEISAI_ZOKUSEI_KBN = source.MEISAI_ZOKUSEI_KBN;
            this.MEISAI_ZOKUSEI_KBN_NM = source.MEISAI_ZOKUSEI_KBN_NM;
            this.MEISHO_BUNRUI_CD = source.MEISHO_BUNRUI_CD;
            this.MEISHO_BUNRUI_NM = source.MEISHO_BUNRUI_NM;
            this.MEISHO_CD = source.MEISHO_CD;
            this.MEI_TEIKA_COLOR = source.MEI_TEIKA_COLOR;
            this.MITSUMORI_GENKA_FROM_UchSaKensaku = source.MITSUMORI_GENKA_FROM_UchSaKensaku;
            this.MITSUMORI_GENKA_TO_UchSaKensaku = source.MITSUMORI_GENKA_TO_UchSaKensaku;
            this.MITSUMORI_KAKERITSU_FROM_UchSaKensaku = source.MITSUMORI_KAKERITSU_FROM_UchSaKensaku;
            this.MITSUMORI_KAKERITSU_TO_UchSaKensaku = source.MITSUMORI_KAKERITSU_TO_UchSaKensaku;
            this.MITSUMORI_KINGAKU_FROM_UchSaKensaku = source.MITSUMORI_KINGAKU_FROM_UchSaKensaku;
            this.MITSUMORI_KINGAKU_TO_UchSaKensaku = source.MITSUMORI_KINGAKU_TO_UchSaKensaku;
            this.MITSUMORI_NO = source.MITSUMORI_NO;
            this.MITSUMORI_SURYO_FROM_UchSaKensaku = source.MITSUMORI_SURYO_FROM_UchSaKensaku;
            this.MITSUMORI_SURYO_TO_UchSaKensaku = source.MITSUMORI_SURYO_TO_UchSaKensaku;
            this.MITSUMORI_TAB = source.MITSUMORI_TAB;
            this.MITSUMORI_TANI_CD_UchSaKensaku = source.MITSUMORI_TANI_CD_UchSaKensaku;
            this.MITSUMORI_TANKA_FROM_UchSaKensaku = source.MITSUMORI_TANKA_FROM_UchSaKensaku;
            this.MITSUMORI_TANKA_TO_UchSaKensaku = source.MITSUMORI_TANKA_TO_UchSaKensaku;
            this.MITSUMORI_YMD_FROM = source.MITSUMORI_YMD_FROM;
            this.MITSUMORI_YMD_TO = source.MITSUMORI_YMD_TO;
            this.MOTO_TEI_KBN = source.MOTO_TEI_KBN;
            this.MST_KUMIAWASE_BUZAI_FLG = source.MST_KUMIAWASE_BUZAI_FLG;
            this.NAIGAI_KBN = source.NAIGAI_KBN;
            this.NAIGAI_KBN_NM = source.NAIGAI_KBN_NM;
            this.NOHIN_YMD_FROM = source.NOHIN_YMD_FROM;
            this.NOHIN_YMD_TO = source.NOHIN_YMD_TO;
            this.NOUSYO_KBN = source.NOUSYO_KBN;
            this.NOUSYO_PG_KBN = source.NOUSYO_PG_KBN;
            this.NYUKASAKI_CD_UchSaKensaku = source.NYUKASAKI_CD_UchSaKensaku;
            this.NYURYOKU_DATE = source.NYURYOKU_DATE;
            this.OYAKO_KBN = source.OYAKO_KBN;
            this.OYA_DISP_NO = source.OYA_DISP_NO;
            this.OYA_KARI_MEISAI_NO = source.OYA_KARI_MEISAI_NO;
            this.OYA_MEISAI_NO = source.OYA_MEISAI_NO;
            this.OYA_NO = source.OYA_NO;
            this.PAGE_NO_UchSaKensaku = source.PAGE_NO_UchSaKensaku;
            this.PARENT_NO = source.PARENT_NO;
            this.PIC_NO = source.PIC_NO;
            this.PREFECTURE_CD_FROM = source.PREFECTURE_CD_FROM;
            this.PREFECTURE_CD_TO = source.PREFECTURE_CD_TO;
            this.PREFECTURE_CD_UchSaKensaku = source.PREFECTURE_CD_UchSaKensaku;
            this.PRINT_YEAR_MONTH_TXT = source.PRINT_YEAR_MONTH_TXT;
            this.PRINT_YMD_FROM = source.PRINT_YMD_FROM;
            this.PRINT_YMD_TO = source.PRINT_YMD_TO;
            this.PRT_KINTOWARI_KBN = source.PRT_KINTOWARI_KBN;
            this.REF_VERSION_NO = source.REF_VERSION_NO;
            this.REMARK_TEKIYO = source.REMARK_TEKIYO;
            this.REP_REC_NO = source.REP_REC_NO;
            this.ROSAIHOKEN_FLG = source.ROSAIHOKEN_FLG;
            this.ROSAIHOKEN_RT = source.ROSAIHOKEN_RT;
            this.ROUND_FLG = source.ROUND_FLG;
            this.ROW_NO = source.ROW_NO;
            this.SAIMOKU_CD = source.SAIMOKU_CD;
            this.SAIMOKU_NM = source.SAIMOKU_NM;
            this.SAIYOGYOSHA_KBN = source.SAIYOGYOSHA_KBN;
            this.SAI_HIHYOJI_FLG = source.SAI_HIHYOJI_FLG;
            this.SATEI_KAKE_RT = source.SATEI_KAKE_RT;
            this.SATEI_TN = source.SATEI_TN;
            this.SEIKYUSAKI_CD_UchSaKensaku = source.SEIKYUSAKI_CD_UchSaKensaku;
            this.SEKEI_SU = source.SEKEI_SU;
            this.SEKEI_SU_KEISANSHIKI = source.SEKEI_SU_KEISANSHIKI;
            this.SEKEI_SU_SHOSU_KETA = source.SEKEI_SU_SHOSU_KETA;
            this.SEKO_CD = source.SEKO_CD;
            this.SEKO_NM = source.SEKO_NM;
            this.SEQ_NO = source.SEQ_NO;
            this.SHIIRE_YMD_FROM = source.SHIIRE_YMD_FROM;
            this.SHIIRE_YMD_TO = source.SHIIRE_YMD_TO;
            this.SHITAMI_MEISAI_KBN = source.SHITAMI_MEISAI_KBN;
            this.SHOHIN_CD_FROM_NO_UchSaKensaku = source.SHOHIN_CD_FROM_NO_UchSaKensaku;
            this.SHOHIN_CD_TO_NO_UchSaKensaku = source.SHOHIN_CD_TO_NO_UchSaKensaku;
            this.SHOHIN_CD_UchSaKensaku = source.SHOHIN_CD_UchSaKensaku;
            this.SHOKEI_KBN = source.SHOKEI_KBN;
            this.SHUCHO = source.SHUCHO;
            this.SHUKEI_1_CODE_TXT = source.SHUKEI_1_CODE_TXT;
            this.SHUKEI_HANI = source.SHUKEI_HANI;
            this.SHUKEI_KBN = source.SHUKEI_KBN;
            this.SIGYOU_CD = source.SIGYOU_CD;
            this.SOZAI_KIKI_KBN = source.SOZAI_KIKI_KBN;
            this.SOZAI_KIKI_KBN_NM = source.SOZAI_KIKI_KBN_NM;
            this.SUCHI_1 = source.SUCHI_1;
            this.SUCHI_2 = source.SUCHI_2;
            this.SUCHI_3 = source.SUCHI_3;
            this.SUCHI_4 = source.SUCHI_4;
            this.SUCHI_5 = source.SUCHI_5;
            this.SUNPO_1 = source.SUNPO_1;
            this.SUNPO_2 = source.SUNPO_2;
            this.SUNPO_3 = source.SUNPO_3;
            this.SURYO_FROM_UchSaKensaku = source.SURYO_FROM_UchSaKensaku;
            this.SURYO_TO_UchSaKensaku = source.SURYO_TO_UchSaKensaku;
            this.SYODAN_STATUS_CD_UchSaKensaku = source.SYODAN_STATUS_CD_UchSaKensaku;
            this.TEHAISAKI_CD_UchSaKensaku = source.TEHAISAKI_CD_UchSaKensaku;
            this.TEIKA_KEISANSHIKI = source.TEIKA_KEISANSHIKI;
            this.TEIKA_KG = source.TEIKA_KG;
            this.TEI_KAKERITSU_CD = source.TEI_KAKERITSU_CD;
            this.TEI_KAKERITSU_NM = source.TEI_KAKERITSU_NM;
            this.TEKIYO_CD = source.TEKIYO_CD;
            this.TORIHIKISAKI_CD_UchSaKensaku = source.TORIHIKISAKI_CD_UchSaKensaku;
            this.TORIKOMI_GAIBU_BUZAI_CD = source.TORIKOMI_GAIBU_BUZAI_CD;
            this.TORIKOMI_GAIBU_SYSTEM_KBN = source.TORIKOMI_GAIBU_SYSTEM_KBN;
            this.TYOTATSUSAKI_CD_UchSaKensaku = source.TYOTATSUSAKI_CD_UchSaKensaku;
            this.UCHIWAKE_NO = source.UCHIWAKE_NO;
            this.UKEWATASHI_YMD_FROM = source.UKEWATASHI_YMD_FROM;
            this.UKEWATASHI_YMD_TO = source.UKEWATASHI_YMD_TO;
            this.UPDATE_CD = source.UPDATE_CD;
            this.UPDATE_DT = source.UPDATE_DT;
            this.UPDATE_LOGIN_ID = source.UPDATE_LOGIN_ID;
            this.UPDATE_PG = source.UPDATE_PG;
            this.URIAGE_DATE_FROM_UchSaKensaku = source.URIAGE_DATE_FROM_UchSaKensaku;
            this.URIAGE_KINGAKU_FROM_UchSaKensaku = source.URIAGE_KINGAKU_FROM_UchSaKensaku;
            this.URIAGE_KINGAKU_TO_UchSaKensaku = source.URIAGE_KINGAKU_TO_UchSaKensaku;
            this.URIAGE_TANKA_FROM_UchSaKensaku = source.URIAGE_TANKA_FROM_UchSaKensaku;
            this.URIAGE_TANKA_TO_UchSaKensaku = source.URIAGE_TANKA_TO_UchSaKensaku;
            this.USER_CODE1_EDA_FROM_NO_UchSaKensaku = source.USER_CODE1_EDA_FROM_NO_UchSaKensaku;
            this.USER_CODE1_EDA_TO_NO_UchSaKensaku = source.USER_CODE1_EDA_TO_NO_UchSaKensaku;
            this.USER_CODE1_FROM_NO_UchSaKensaku = source.USER_CODE1_FROM_NO_UchSaKensaku;
            this.USER_CODE1_TO_NO_UchSaKensaku = source.USER_CODE1_TO_NO_UchSaKensaku;
            this.USER_CODE1_TXT = source.USER_CODE1_TXT;
            this.USER_CODE2_FROM_NO_UchSaKensaku = source.USER_CODE2_FROM_NO_UchSaKensaku;
            this.USER_CODE2_TO_NO_UchSaKensaku = source.USER_CODE2_TO_NO_UchSaKensaku;
            this.USER_CODE2_TXT = source.USER_CODE2_TXT;
            this.USER_CODE3_FROM_NO_UchSaKensaku = source.USER_CODE3_FROM_NO_UchSaKensaku;
            this.USER_CODE3_TO_NO_UchSaKensaku = source.USER_CODE3_TO_NO_UchSaKensaku;
            this.USER_CODE3_TXT = source.USER_CODE3_TXT;
            this.USER_CODE4_FROM_NO_UchSaKensaku = source.USER_CODE4_FROM_NO_UchSaKensaku;
            this.USER_CODE4_TO_NO_UchSaKensaku = source.USER_CODE4_TO_NO_UchSaKensaku;
            this.USER_CODE4_TXT = source.USER_CODE4_TXT;
            this.USER_CODE5_FROM_NO_UchSaKensaku = source.USER_CODE5_FROM_NO_UchSaKensaku;
            this.USER_CODE5_TO_NO_UchSaKensaku = source.USER_CODE5_TO_NO_UchSaKensaku;
            this.USER_CODE5_TXT = source.USER_CODE5_TXT;
            this.USER_DISP_NO = source.USER_DISP_NO;
            this.USER_LAST_TS = source.USER_LAST_TS;
            this.VERSION_NO = source.VERSION_NO;
            this.YAKAN_NM = source.YAKAN_NM;
            this.YAKAN_WARIMASHI_RT = source.YAKAN_WARIMASHI_RT;
            this.YOBI0_CD_UchSaKensaku = source.YOBI0_CD_UchSaKensaku;
            this.YOBI1_CD_UchSaKensaku = source.YOBI1_CD_UchSaKensaku;
            this.YOBI2_CD_UchSaKensaku = source.YOBI2_CD_UchSaKensaku;
            this.YOBI3_CD_UchSaKensaku = source.YOBI3_CD_UchSaKensaku;
            this.YOBI4_CD_UchSaKensaku = source.YOBI4_CD_UchSaKensaku;
            this.YOBI5_CD_UchSaKensaku = source.YOBI5_CD_UchSaKensaku;
            this.YOBI6_CD_UchSaKensaku = source.YOBI6_CD_UchSaKensaku;
            this.YOBI7_CD_UchSaKensaku = source.YOBI7_CD_UchSaKensaku;
            this.YOBI8_CD_UchSaKensaku = source.YOBI8_CD_UchSaKensaku;
            this.YOBI9_CD_UchSaKensaku = source.YOBI9_CD_UchSaKensaku;
            this.YOSAN_KINGAKU_FROM_UchSaKensaku = source.YOSAN_KINGAKU_FROM_UchSaKensaku;
            this.YOSAN_KINGAKU_TO_UchSaKensaku = source.YOSAN_KINGAKU_TO_UchSaKensaku;
            this.YOSAN_RATITU_FROM_UchSaKensaku = source.YOSAN_RATITU_FROM_UchSaKensaku;
            this.YOSAN_RATITU_TO_UchSaKensaku = source.YOSAN_RATITU_TO_UchSaKensaku;
            this.YOSAN_TANI_CD_UchSaKensaku = source.YOSAN_TANI_CD_UchSaKensaku;
            this.YOSAN_TANKA_FROM_UchSaKensaku = source.YOSAN_TANKA_FROM_UchSaKensaku;
            this.YOSAN_TANKA_TO_UchSaKensaku = source.YOSAN_TANKA_TO_UchSaKensaku;
            this.YOTO_CD = source.YOTO_CD;
            this.YOTO_NM = source.YOTO_NM;
            this.ZAN_SURYO = source.ZAN_SURYO;
        }

        /// <summary>
        /// 名前で示すプロパティに入力値を設定します。
        /// </summary>
        /// <param name="propertyName">プロパティ名（列名）</param>
        /// <param name="value">入力値</param>
        /// <returns>設定前の値の文字列</returns>
        public string SetPropertyValue(string propertyName, string value)
        {
            object before = DataObjectProperty.SetValue(this, propertyName, value);
            return before == null ? null : before.ToString();
        }
    }
}
