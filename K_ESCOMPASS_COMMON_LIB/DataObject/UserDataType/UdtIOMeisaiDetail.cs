using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// BESHIBUNBOSHOSU
        /// </summary>
        [DataMember]
        public int? BESHI_BUNBO_SHOSU { get; set; }

        /// <summary>
        /// BESHIBUNBO単位SU
        /// </summary>
        [DataMember]
        public decimal? BESHI_BUNBO_TANI_SU { get; set; }

        /// <summary>
        /// BUGAKARI
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI { get; set; }

        /// <summary>
        /// BUGAKARIKEISANSHIKI
        /// </summary>
        [DataMember]
        public string BUGAKARI_KEISANSHIKI { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUZAI1SymbolSTR1
        /// </summary>
        [DataMember]
        public string BUZAI1_Symbol_STR1 { get; set; }

        /// <summary>
        /// BUZAI2SymbolSTR1
        /// </summary>
        [DataMember]
        public string BUZAI2_Symbol_STR1 { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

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
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// Denshikeisansho区分
        /// </summary>
        [DataMember]
        public int DenshikeisanshoKbn { get; set; }

        /// <summary>
        /// EDITKOMOKUコード
        /// </summary>
        [DataMember]
        public string EDIT_KOMOKU_CD { get; set; }

        /// <summary>
        /// 業者BANGO
        /// </summary>
        [DataMember]
        public string GYOSHA_BANGO { get; set; }

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN { get; set; }

        /// <summary>
        /// GYOSHUコード
        /// </summary>
        [DataMember]
        public string GYOSHU_CD { get; set; }

        /// <summary>
        /// GYOSHUNo
        /// </summary>
        [DataMember]
        public int? GYOSHU_NO { get; set; }

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get; set; }

        /// <summary>
        /// GSYURUIKETA2
        /// </summary>
        [DataMember]
        public int G_SYURUI_KETA2 { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get; set; }

        /// <summary>
        /// 変更10区分
        /// </summary>
        [DataMember]
        public string HENKO_10_KBN { get; set; }

        /// <summary>
        /// 変更1区分
        /// </summary>
        [DataMember]
        public int? HENKO_1_KBN { get; set; }

        /// <summary>
        /// 変更2区分
        /// </summary>
        [DataMember]
        public int? HENKO_2_KBN { get; set; }

        /// <summary>
        /// 変更3区分
        /// </summary>
        [DataMember]
        public int? HENKO_3_KBN { get; set; }

        /// <summary>
        /// 変更4区分
        /// </summary>
        [DataMember]
        public int? HENKO_4_KBN { get; set; }

        /// <summary>
        /// 変更5区分
        /// </summary>
        [DataMember]
        public int? HENKO_5_KBN { get; set; }

        /// <summary>
        /// 変更6区分
        /// </summary>
        [DataMember]
        public int? HENKO_6_KBN { get; set; }

        /// <summary>
        /// 変更7区分
        /// </summary>
        [DataMember]
        public string HENKO_7_KBN { get; set; }

        /// <summary>
        /// 変更8区分
        /// </summary>
        [DataMember]
        public string HENKO_8_KBN { get; set; }

        /// <summary>
        /// 変更9区分
        /// </summary>
        [DataMember]
        public string HENKO_9_KBN { get; set; }

        /// <summary>
        /// HOKYURT
        /// </summary>
        [DataMember]
        public decimal? HOKYU_RT { get; set; }

        /// <summary>
        /// HOTHER明細No
        /// </summary>
        [DataMember]
        public int? H_OTHER_MEISAI_NO { get; set; }

        /// <summary>
        /// IKATSUNEBIKIWARIHURIフラグ
        /// </summary>
        [DataMember]
        public bool IKATSUNEBIKIWARIHURI_FLG { get; set; }

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int JUZOKU_GYOSU { get; set; }

        /// <summary>
        /// KAIHENKB
        /// </summary>
        [DataMember]
        public decimal? KAIHEN_KB { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get; set; }

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal? KEIHI_RT { get; set; }

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal? KIBO_KAKE_RT { get; set; }

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public decimal? KIBO_TN { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// 金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get; set; }

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get; set; }

        /// <summary>
        /// 工費名称コード
        /// </summary>
        [DataMember]
        public string KOHI_MEISHO_CD { get; set; }

        /// <summary>
        /// 工費摘要コード
        /// </summary>
        [DataMember]
        public string KOHI_TEKIYO_CD { get; set; }

        /// <summary>
        /// KOJISHUID
        /// </summary>
        [DataMember]
        public string KOJISHU_ID { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get; set; }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get; set; }

        /// <summary>
        /// 明細DETAILNo
        /// </summary>
        [DataMember]
        public int MEISAI_DETAIL_NO { get; set; }

        /// <summary>
        /// 明細GYONo
        /// </summary>
        [DataMember]
        public int? MEISAI_GYO_NO { get; set; }

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get; set; }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細KINUCHI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_KIN_UCHI_KBN_NM { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細名称RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_NM_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// 明細SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 明細SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細SURT
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_RT { get; set; }

        /// <summary>
        /// 明細SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 明細SUUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細SUUCHI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_SU_UCHI_KBN_NM { get; set; }

        /// <summary>
        /// 明細単位RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TANI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細TEKIRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TEKI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get; set; }

        /// <summary>
        /// 明細TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// 明細TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_SHOSU_KETA { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 名称コード部材
        /// </summary>
        [DataMember]
        public string MEISHO_CD_BUZAI { get; set; }

        /// <summary>
        /// MEI名称COLOR
        /// </summary>
        [DataMember]
        public int? MEI_MEISHO_COLOR { get; set; }

        /// <summary>
        /// MEI数量COLOR
        /// </summary>
        [DataMember]
        public int? MEI_SURYO_COLOR { get; set; }

        /// <summary>
        /// MEI摘要COLOR
        /// </summary>
        [DataMember]
        public int? MEI_TEKIYO_COLOR { get; set; }

        /// <summary>
        /// MEITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TN_KOTEI_FLG { get; set; }

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public object MITSUMORI_COMMENT { get; set; }

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 名称コードSplit区分
        /// </summary>
        [DataMember]
        public int MeishoCodeSplitKbn { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SATEI_KAKE_RT { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get; set; }

        /// <summary>
        /// SATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string SATEI_TN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// SEQ
        /// </summary>
        [DataMember]
        public string SEQ { get; set; }

        /// <summary>
        /// SERIALNo
        /// </summary>
        [DataMember]
        public int? SERIAL_NO { get; set; }

        /// <summary>
        /// 下SUMKG
        /// </summary>
        [DataMember]
        public decimal? SHITA_SUM_KG { get; set; }

        /// <summary>
        /// SU変更RT
        /// </summary>
        [DataMember]
        public decimal? SU_HENKO_RT { get; set; }

        /// <summary>
        /// SU変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? SU_HENKO_SENTAKU_FLG { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単位SU
        /// </summary>
        [DataMember]
        public string TANI_SU { get; set; }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// TNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public decimal? TN_HENKO_RT { get; set; }

        /// <summary>
        /// TN変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? TN_HENKO_SENTAKU_FLG { get; set; }

        /// <summary>
        /// TONAIOKUNo
        /// </summary>
        [DataMember]
        public int? TONAI_OKU_NO { get; set; }

        /// <summary>
        /// TORIKOMI備考2
        /// </summary>
        [DataMember]
        public string TORIKOMI_BIKO_2 { get; set; }

        /// <summary>
        /// TORIKOMI備考3
        /// </summary>
        [DataMember]
        public string TORIKOMI_BIKO_3 { get; set; }

        /// <summary>
        /// TORIKOMIBUGAKARI
        /// </summary>
        [DataMember]
        public string TORIKOMI_BUGAKARI { get; set; }

        /// <summary>
        /// TORIKOMIKOSU種別コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// TORIKOMITEI掛率コード
        /// </summary>
        [DataMember]
        public decimal? TORIKOMI_TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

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
        /// UPDATE単価
        /// </summary>
        [DataMember]
        public string UPDATE_TANKA { get; set; }

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime USER_LAST_TS { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// ZEIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? ZEIGAKU_KG { get; set; }

        /// <summary>
        /// ZEIRITSU区分
        /// </summary>
        [DataMember]
        public decimal? ZEIRITSU_KBN { get; set; }

        /// <summary>
        /// ZENKAIKINUCHI区分
        /// </summary>
        [DataMember]
        public int? ZENKAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiDetail(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
