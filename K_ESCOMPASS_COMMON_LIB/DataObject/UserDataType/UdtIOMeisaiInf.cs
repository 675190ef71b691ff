using System.Collections.Generic;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 明細階層No
        /// </summary>
        [DataMember]
        public int? MEISAI_KAISO_NO { get; set; }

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
        public int? BUKEN_NO { get; set; }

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
        public decimal? HANNYU_KOSU { get; set; }

        /// <summary>
        /// HANNYUTN
        /// </summary>
        [DataMember]
        public decimal? HANNYU_TN { get; set; }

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
        public decimal? KISO_KASHOSU { get; set; }

        /// <summary>
        /// KISOSUNPO1
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_1 { get; set; }

        /// <summary>
        /// KISOSUNPO2
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_2 { get; set; }

        /// <summary>
        /// KISOSUNPO3
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_3 { get; set; }

        /// <summary>
        /// KISOTN
        /// </summary>
        [DataMember]
        public decimal? KISO_TN { get; set; }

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
        [IgnoreDataMember]
        public KariMeisaiNoUtil KariMeisaiUtil { get { return new KariMeisaiNoUtil(this); } }

        /// <summary>
        /// 仮明細番号の読み分け
        /// </summary>
        public class KariMeisaiNoUtil
        {
            private readonly UdtIOMeisaiInf inf;

            /// <summary>明細を受け取る</summary>
            public KariMeisaiNoUtil(UdtIOMeisaiInf inf) { this.inf = inf; }

            /// <summary>追加行（UPDATE_CD "I"）は仮明細番号、それ以外は明細番号</summary>
            public long? MeisaiNoWhenINSERT { get { return inf.UPDATE_CD == "I" ? inf.KARI_MEISAI_NO : inf.MEISAI_NO; } }
        }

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
        public decimal? MAKER_MOTO_TEIKA_RT { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// MAKERTEITEIKART
        /// </summary>
        [DataMember]
        public decimal? MAKER_TEI_TEIKA_RT { get; set; }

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
        public IEnumerable<UdtIOMeisaiInf> MEISAI_LIST { get; set; }

        /// <summary>
        /// 空行表示順
        /// </summary>
        [DataMember]
        public int? KARAGYO_DISP_NO { get; set; }

        /// <summary>
        /// 枝番区分
        /// </summary>
        [DataMember]
        public string KBN { get; set; }

        /// <summary>
        /// 小計数量
        /// </summary>
        [DataMember]
        public decimal? SUB_TOTAL_QUA { get; set; }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UCHIWAKE_LIST { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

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
        /// MST定掛率コード（マスタの定掛率コード）
        /// </summary>
        [DataMember]
        public string MST_TEI_KAKERITSU_CD { get; set; }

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
        /// 労災事業区分 (null: 区分なし)
        /// </summary>
        [DataMember]
        public int? ROSAI_JIGYO_KBN { get; set; }

        /// <summary>
        /// ROSAIHOKENフラグ
        /// </summary>
        [DataMember]
        public bool? ROSAIHOKEN_FLG { get; set; }

        /// <summary>
        /// ROSAIHOKENRT
        /// </summary>
        [DataMember]
        public decimal? ROSAIHOKEN_RT { get; set; }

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
        /// グループ区分
        /// </summary>
        [DataMember]
        public int GROUP_KBN { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 親明細の情報を、客扱い明細を集める親明細として写して返します（この明細は変えない）。
        /// </summary>
        /// <param name="kyakuMeisaiList">客扱い明細</param>
        /// <param name="meisaiDetail">明細詳細</param>
        /// <param name="kohiDetail">工費詳細</param>
        public UdtIOMeisaiInf GetMeisaiInfo(IEnumerable<UdtIOMeisaiInf> kyakuMeisaiList, IEnumerable<UdtIOMeisaiDetail> meisaiDetail = null, IEnumerable<UdtIOKohiDetail> kohiDetail = null)
        {
            return new UdtIOMeisaiInf(this);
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
