/*
 * Defines the main part of a serializable detail-row data object; its other members (rank and
 * state names, memo texts, part code, next-process text, base quantities) are declared in sibling
 * partial parts of the same class. Every property keeps a private backing field, and its setter
 * stores a value and calls OnPropertyChanged with nameof the property only when != reports a
 * difference. How != decides depends on the type: strings compare by content, decimal? by numeric
 * value so 2.50m after 2.5m is ignored, and DateTime? by ticks whatever the Kind.
 * MITSUMORI_COMMENT, typed object, compares by reference, so an equal but separately boxed value
 * still raises the notification.
 */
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
        public int? BESHI_BUNBO_SHOSU { get { return this._beshi_bunbo_shosu; } set { if (value != this._beshi_bunbo_shosu) { this._beshi_bunbo_shosu = value; this.OnPropertyChanged(nameof(BESHI_BUNBO_SHOSU)); } } } private int? _beshi_bunbo_shosu;

        /// <summary>
        /// BESHIBUNBO単位SU
        /// </summary>
        [DataMember]
        public decimal? BESHI_BUNBO_TANI_SU { get { return this._beshi_bunbo_tani_su; } set { if (value != this._beshi_bunbo_tani_su) { this._beshi_bunbo_tani_su = value; this.OnPropertyChanged(nameof(BESHI_BUNBO_TANI_SU)); } } } private decimal? _beshi_bunbo_tani_su;

        /// <summary>
        /// BUGAKARI
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI { get { return this._bugakari; } set { if (value != this._bugakari) { this._bugakari = value; this.OnPropertyChanged(nameof(BUGAKARI)); } } } private decimal? _bugakari;

        /// <summary>
        /// BUGAKARIKEISANSHIKI
        /// </summary>
        [DataMember]
        public string BUGAKARI_KEISANSHIKI { get { return this._bugakari_keisanshiki; } set { if (value != this._bugakari_keisanshiki) { this._bugakari_keisanshiki = value; this.OnPropertyChanged(nameof(BUGAKARI_KEISANSHIKI)); } } } private string _bugakari_keisanshiki;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// BUZAI1SymbolSTR1
        /// </summary>
        [DataMember]
        public string BUZAI1_Symbol_STR1 { get { return this._bUZAI1_Symbol_STR1; } set { if (value != this._bUZAI1_Symbol_STR1) { this._bUZAI1_Symbol_STR1 = value; this.OnPropertyChanged(nameof(BUZAI1_Symbol_STR1)); } } } private string _bUZAI1_Symbol_STR1;

        /// <summary>
        /// BUZAI2SymbolSTR1
        /// </summary>
        [DataMember]
        public string BUZAI2_Symbol_STR1 { get { return this._bUZAI2_Symbol_STR1; } set { if (value != this._bUZAI2_Symbol_STR1) { this._bUZAI2_Symbol_STR1 = value; this.OnPropertyChanged(nameof(BUZAI2_Symbol_STR1)); } } } private string _bUZAI2_Symbol_STR1;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private DateTime? _create_dt;

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get { return this._create_login_id; } set { if (value != this._create_login_id) { this._create_login_id = value; this.OnPropertyChanged(nameof(CREATE_LOGIN_ID)); } } } private string _create_login_id;

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get { return this._create_pg; } set { if (value != this._create_pg) { this._create_pg = value; this.OnPropertyChanged(nameof(CREATE_PG)); } } } private string _create_pg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// Denshikeisansho区分
        /// </summary>
        [DataMember]
        public int DenshikeisanshoKbn { get { return this._denshikeisanshoKbn; } set { if (value != this._denshikeisanshoKbn) { this._denshikeisanshoKbn = value; this.OnPropertyChanged(nameof(DenshikeisanshoKbn)); } } } private int _denshikeisanshoKbn;

        /// <summary>
        /// EDITKOMOKUコード
        /// </summary>
        [DataMember]
        public string EDIT_KOMOKU_CD { get { return this._edit_komoku_cd; } set { if (value != this._edit_komoku_cd) { this._edit_komoku_cd = value; this.OnPropertyChanged(nameof(EDIT_KOMOKU_CD)); } } } private string _edit_komoku_cd;

        /// <summary>
        /// 業者BANGO
        /// </summary>
        [DataMember]
        public string GYOSHA_BANGO { get { return this._gyosha_bango; } set { if (value != this._gyosha_bango) { this._gyosha_bango = value; this.OnPropertyChanged(nameof(GYOSHA_BANGO)); } } } private string _gyosha_bango;

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN { get { return this._gyosha_tn; } set { if (value != this._gyosha_tn) { this._gyosha_tn = value; this.OnPropertyChanged(nameof(GYOSHA_TN)); } } } private decimal? _gyosha_tn;

        /// <summary>
        /// GYOSHUコード
        /// </summary>
        [DataMember]
        public string GYOSHU_CD { get { return this._gyoshu_cd; } set { if (value != this._gyoshu_cd) { this._gyoshu_cd = value; this.OnPropertyChanged(nameof(GYOSHU_CD)); } } } private string _gyoshu_cd;

        /// <summary>
        /// GYOSHUNo
        /// </summary>
        [DataMember]
        public int? GYOSHU_NO { get { return this._gyoshu_no; } set { if (value != this._gyoshu_no) { this._gyoshu_no = value; this.OnPropertyChanged(nameof(GYOSHU_NO)); } } } private int? _gyoshu_no;

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get { return this._gyo_no; } set { if (value != this._gyo_no) { this._gyo_no = value; this.OnPropertyChanged(nameof(GYO_NO)); } } } private int? _gyo_no;

        /// <summary>
        /// GSYURUIKETA2
        /// </summary>
        [DataMember]
        public int G_SYURUI_KETA2 { get { return this._g_syurui_keta2; } set { if (value != this._g_syurui_keta2) { this._g_syurui_keta2 = value; this.OnPropertyChanged(nameof(G_SYURUI_KETA2)); } } } private int _g_syurui_keta2;

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get { return this._haijo_flg; } set { if (value != this._haijo_flg) { this._haijo_flg = value; this.OnPropertyChanged(nameof(HAIJO_FLG)); } } } private bool? _haijo_flg;

        /// <summary>
        /// 変更10区分
        /// </summary>
        [DataMember]
        public string HENKO_10_KBN { get { return this._henko_10_kbn; } set { if (value != this._henko_10_kbn) { this._henko_10_kbn = value; this.OnPropertyChanged(nameof(HENKO_10_KBN)); } } } private string _henko_10_kbn;

        /// <summary>
        /// 変更1区分
        /// </summary>
        [DataMember]
        public int? HENKO_1_KBN { get { return this._henko_1_kbn; } set { if (value != this._henko_1_kbn) { this._henko_1_kbn = value; this.OnPropertyChanged(nameof(HENKO_1_KBN)); } } } private int? _henko_1_kbn;

        /// <summary>
        /// 変更2区分
        /// </summary>
        [DataMember]
        public int? HENKO_2_KBN { get { return this._henko_2_kbn; } set { if (value != this._henko_2_kbn) { this._henko_2_kbn = value; this.OnPropertyChanged(nameof(HENKO_2_KBN)); } } } private int? _henko_2_kbn;

        /// <summary>
        /// 変更3区分
        /// </summary>
        [DataMember]
        public int? HENKO_3_KBN { get { return this._henko_3_kbn; } set { if (value != this._henko_3_kbn) { this._henko_3_kbn = value; this.OnPropertyChanged(nameof(HENKO_3_KBN)); } } } private int? _henko_3_kbn;

        /// <summary>
        /// 変更4区分
        /// </summary>
        [DataMember]
        public int? HENKO_4_KBN { get { return this._henko_4_kbn; } set { if (value != this._henko_4_kbn) { this._henko_4_kbn = value; this.OnPropertyChanged(nameof(HENKO_4_KBN)); } } } private int? _henko_4_kbn;

        /// <summary>
        /// 変更5区分
        /// </summary>
        [DataMember]
        public int? HENKO_5_KBN { get { return this._henko_5_kbn; } set { if (value != this._henko_5_kbn) { this._henko_5_kbn = value; this.OnPropertyChanged(nameof(HENKO_5_KBN)); } } } private int? _henko_5_kbn;

        /// <summary>
        /// 変更6区分
        /// </summary>
        [DataMember]
        public int? HENKO_6_KBN { get { return this._henko_6_kbn; } set { if (value != this._henko_6_kbn) { this._henko_6_kbn = value; this.OnPropertyChanged(nameof(HENKO_6_KBN)); } } } private int? _henko_6_kbn;

        /// <summary>
        /// 変更7区分
        /// </summary>
        [DataMember]
        public string HENKO_7_KBN { get { return this._henko_7_kbn; } set { if (value != this._henko_7_kbn) { this._henko_7_kbn = value; this.OnPropertyChanged(nameof(HENKO_7_KBN)); } } } private string _henko_7_kbn;

        /// <summary>
        /// 変更8区分
        /// </summary>
        [DataMember]
        public string HENKO_8_KBN { get { return this._henko_8_kbn; } set { if (value != this._henko_8_kbn) { this._henko_8_kbn = value; this.OnPropertyChanged(nameof(HENKO_8_KBN)); } } } private string _henko_8_kbn;

        /// <summary>
        /// 変更9区分
        /// </summary>
        [DataMember]
        public string HENKO_9_KBN { get { return this._henko_9_kbn; } set { if (value != this._henko_9_kbn) { this._henko_9_kbn = value; this.OnPropertyChanged(nameof(HENKO_9_KBN)); } } } private string _henko_9_kbn;

        /// <summary>
        /// HOKYURT
        /// </summary>
        [DataMember]
        public decimal? HOKYU_RT { get { return this._hokyu_rt; } set { if (value != this._hokyu_rt) { this._hokyu_rt = value; this.OnPropertyChanged(nameof(HOKYU_RT)); } } } private decimal? _hokyu_rt;

        /// <summary>
        /// HOTHER明細No
        /// </summary>
        [DataMember]
        public int? H_OTHER_MEISAI_NO { get { return this._h_other_meisai_no; } set { if (value != this._h_other_meisai_no) { this._h_other_meisai_no = value; this.OnPropertyChanged(nameof(H_OTHER_MEISAI_NO)); } } } private int? _h_other_meisai_no;

        /// <summary>
        /// IKATSUNEBIKIWARIHURIフラグ
        /// </summary>
        [DataMember]
        public bool IKATSUNEBIKIWARIHURI_FLG { get { return this._ikatsunebikiwarihuri_flg; } set { if (value != this._ikatsunebikiwarihuri_flg) { this._ikatsunebikiwarihuri_flg = value; this.OnPropertyChanged(nameof(IKATSUNEBIKIWARIHURI_FLG)); } } } private bool _ikatsunebikiwarihuri_flg;

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int JUZOKU_GYOSU { get { return this._juzoku_gyosu; } set { if (value != this._juzoku_gyosu) { this._juzoku_gyosu = value; this.OnPropertyChanged(nameof(JUZOKU_GYOSU)); } } } private int _juzoku_gyosu;

        /// <summary>
        /// KAIHENKB
        /// </summary>
        [DataMember]
        public decimal? KAIHEN_KB { get { return this._kaihen_kb; } set { if (value != this._kaihen_kb) { this._kaihen_kb = value; this.OnPropertyChanged(nameof(KAIHEN_KB)); } } } private decimal? _kaihen_kb;

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get { return this._kankeigiri_flg; } set { if (value != this._kankeigiri_flg) { this._kankeigiri_flg = value; this.OnPropertyChanged(nameof(KANKEIGIRI_FLG)); } } } private bool? _kankeigiri_flg;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get { return this._keihikomi_tn; } set { if (value != this._keihikomi_tn) { this._keihikomi_tn = value; this.OnPropertyChanged(nameof(KEIHIKOMI_TN)); } } } private decimal? _keihikomi_tn;

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal? KEIHI_RT { get { return this._keihi_rt; } set { if (value != this._keihi_rt) { this._keihi_rt = value; this.OnPropertyChanged(nameof(KEIHI_RT)); } } } private decimal? _keihi_rt;

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal? KIBO_KAKE_RT { get { return this._kibo_kake_rt; } set { if (value != this._kibo_kake_rt) { this._kibo_kake_rt = value; this.OnPropertyChanged(nameof(KIBO_KAKE_RT)); } } } private decimal? _kibo_kake_rt;

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public decimal? KIBO_TN { get { return this._kibo_tn; } set { if (value != this._kibo_tn) { this._kibo_tn = value; this.OnPropertyChanged(nameof(KIBO_TN)); } } } private decimal? _kibo_tn;

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get { return this._kigo_nm; } set { if (value != this._kigo_nm) { this._kigo_nm = value; this.OnPropertyChanged(nameof(KIGO_NM)); } } } private string _kigo_nm;

        /// <summary>
        /// 金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get { return this._kingaku_taishogai_bugakari_keisu; } set { if (value != this._kingaku_taishogai_bugakari_keisu) { this._kingaku_taishogai_bugakari_keisu = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_BUGAKARI_KEISU)); } } } private decimal? _kingaku_taishogai_bugakari_keisu;

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get { return this._kingaku_taishogai_cd; } set { if (value != this._kingaku_taishogai_cd) { this._kingaku_taishogai_cd = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_CD)); } } } private string _kingaku_taishogai_cd;

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get { return this._kingaku_taishogai_nm; } set { if (value != this._kingaku_taishogai_nm) { this._kingaku_taishogai_nm = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_NM)); } } } private string _kingaku_taishogai_nm;

        /// <summary>
        /// 工費名称コード
        /// </summary>
        [DataMember]
        public string KOHI_MEISHO_CD { get { return this._kohi_meisho_cd; } set { if (value != this._kohi_meisho_cd) { this._kohi_meisho_cd = value; this.OnPropertyChanged(nameof(KOHI_MEISHO_CD)); } } } private string _kohi_meisho_cd;

        /// <summary>
        /// 工費摘要コード
        /// </summary>
        [DataMember]
        public string KOHI_TEKIYO_CD { get { return this._kohi_tekiyo_cd; } set { if (value != this._kohi_tekiyo_cd) { this._kohi_tekiyo_cd = value; this.OnPropertyChanged(nameof(KOHI_TEKIYO_CD)); } } } private string _kohi_tekiyo_cd;

        /// <summary>
        /// KOJISHUID
        /// </summary>
        [DataMember]
        public string KOJISHU_ID { get { return this._kojishu_id; } set { if (value != this._kojishu_id) { this._kojishu_id = value; this.OnPropertyChanged(nameof(KOJISHU_ID)); } } } private string _kojishu_id;

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get { return this._kosu_shubetsu_cd; } set { if (value != this._kosu_shubetsu_cd) { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); } } } private string _kosu_shubetsu_cd;

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get { return this._kosu_shubetsu_nm; } set { if (value != this._kosu_shubetsu_nm) { this._kosu_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_NM)); } } } private string _kosu_shubetsu_nm;

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get { return this._meisai_biko; } set { if (value != this._meisai_biko) { this._meisai_biko = value; this.OnPropertyChanged(nameof(MEISAI_BIKO)); } } } private string _meisai_biko;

        /// <summary>
        /// 明細DETAILNo
        /// </summary>
        [DataMember]
        public int MEISAI_DETAIL_NO { get { return this._meisai_detail_no; } set { if (value != this._meisai_detail_no) { this._meisai_detail_no = value; this.OnPropertyChanged(nameof(MEISAI_DETAIL_NO)); } } } private int _meisai_detail_no;

        /// <summary>
        /// 明細GYONo
        /// </summary>
        [DataMember]
        public int? MEISAI_GYO_NO { get { return this._meisai_gyo_no; } set { if (value != this._meisai_gyo_no) { this._meisai_gyo_no = value; this.OnPropertyChanged(nameof(MEISAI_GYO_NO)); } } } private int? _meisai_gyo_no;

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get { return this._meisai_id; } set { if (value != this._meisai_id) { this._meisai_id = value; this.OnPropertyChanged(nameof(MEISAI_ID)); } } } private string _meisai_id;

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get { return this._meisai_kg; } set { if (value != this._meisai_kg) { this._meisai_kg = value; this.OnPropertyChanged(nameof(MEISAI_KG)); } } } private decimal? _meisai_kg;

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get { return this._meisai_kin_uchi_kbn; } set { if (value != this._meisai_kin_uchi_kbn) { this._meisai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(MEISAI_KIN_UCHI_KBN)); } } } private int? _meisai_kin_uchi_kbn;

        /// <summary>
        /// 明細KINUCHI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_KIN_UCHI_KBN_NM { get { return this._meisai_kin_uchi_kbn_nm; } set { if (value != this._meisai_kin_uchi_kbn_nm) { this._meisai_kin_uchi_kbn_nm = value; this.OnPropertyChanged(nameof(MEISAI_KIN_UCHI_KBN_NM)); } } } private string _meisai_kin_uchi_kbn_nm;

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get { return this._meisai_nm; } set { if (value != this._meisai_nm) { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); } } } private string _meisai_nm;

        /// <summary>
        /// 明細名称RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_NM_RENDO_MOTO_TEI_KBN { get { return this._meisai_nm_rendo_moto_tei_kbn; } set { if (value != this._meisai_nm_rendo_moto_tei_kbn) { this._meisai_nm_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_NM_RENDO_MOTO_TEI_KBN)); } } } private int? _meisai_nm_rendo_moto_tei_kbn;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get { return this._meisai_su; } set { if (value != this._meisai_su) { this._meisai_su = value; this.OnPropertyChanged(nameof(MEISAI_SU)); } } } private decimal? _meisai_su;

        /// <summary>
        /// 明細SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_SU_KEISANSHIKI { get { return this._meisai_su_keisanshiki; } set { if (value != this._meisai_su_keisanshiki) { this._meisai_su_keisanshiki = value; this.OnPropertyChanged(nameof(MEISAI_SU_KEISANSHIKI)); } } } private string _meisai_su_keisanshiki;

        /// <summary>
        /// 明細SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_RENDO_MOTO_TEI_KBN { get { return this._meisai_su_rendo_moto_tei_kbn; } set { if (value != this._meisai_su_rendo_moto_tei_kbn) { this._meisai_su_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SU_RENDO_MOTO_TEI_KBN)); } } } private int? _meisai_su_rendo_moto_tei_kbn;

        /// <summary>
        /// 明細SURT
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_RT { get { return this._meisai_su_rt; } set { if (value != this._meisai_su_rt) { this._meisai_su_rt = value; this.OnPropertyChanged(nameof(MEISAI_SU_RT)); } } } private decimal? _meisai_su_rt;

        /// <summary>
        /// 明細SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_SHOSU_KETA { get { return this._meisai_su_shosu_keta; } set { if (value != this._meisai_su_shosu_keta) { this._meisai_su_shosu_keta = value; this.OnPropertyChanged(nameof(MEISAI_SU_SHOSU_KETA)); } } } private int? _meisai_su_shosu_keta;

        /// <summary>
        /// 明細SUUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_UCHI_KBN { get { return this._meisai_su_uchi_kbn; } set { if (value != this._meisai_su_uchi_kbn) { this._meisai_su_uchi_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SU_UCHI_KBN)); } } } private int? _meisai_su_uchi_kbn;

        /// <summary>
        /// 明細SUUCHI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_SU_UCHI_KBN_NM { get { return this._meisai_su_uchi_kbn_nm; } set { if (value != this._meisai_su_uchi_kbn_nm) { this._meisai_su_uchi_kbn_nm = value; this.OnPropertyChanged(nameof(MEISAI_SU_UCHI_KBN_NM)); } } } private string _meisai_su_uchi_kbn_nm;

        /// <summary>
        /// 明細単位RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TANI_RENDO_MOTO_TEI_KBN { get { return this._meisai_tani_rendo_moto_tei_kbn; } set { if (value != this._meisai_tani_rendo_moto_tei_kbn) { this._meisai_tani_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_TANI_RENDO_MOTO_TEI_KBN)); } } } private int? _meisai_tani_rendo_moto_tei_kbn;

        /// <summary>
        /// 明細TEKIRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TEKI_RENDO_MOTO_TEI_KBN { get { return this._meisai_teki_rendo_moto_tei_kbn; } set { if (value != this._meisai_teki_rendo_moto_tei_kbn) { this._meisai_teki_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_TEKI_RENDO_MOTO_TEI_KBN)); } } } private int? _meisai_teki_rendo_moto_tei_kbn;

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get { return this._meisai_tn; } set { if (value != this._meisai_tn) { this._meisai_tn = value; this.OnPropertyChanged(nameof(MEISAI_TN)); } } } private decimal? _meisai_tn;

        /// <summary>
        /// 明細TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string MEISAI_TN_KEISANSHIKI { get { return this._meisai_tn_keisanshiki; } set { if (value != this._meisai_tn_keisanshiki) { this._meisai_tn_keisanshiki = value; this.OnPropertyChanged(nameof(MEISAI_TN_KEISANSHIKI)); } } } private string _meisai_tn_keisanshiki;

        /// <summary>
        /// 明細TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_RENDO_MOTO_TEI_KBN { get { return this._meisai_tn_rendo_moto_tei_kbn; } set { if (value != this._meisai_tn_rendo_moto_tei_kbn) { this._meisai_tn_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_TN_RENDO_MOTO_TEI_KBN)); } } } private int? _meisai_tn_rendo_moto_tei_kbn;

        /// <summary>
        /// 明細TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_SHOSU_KETA { get { return this._meisai_tn_shosu_keta; } set { if (value != this._meisai_tn_shosu_keta) { this._meisai_tn_shosu_keta = value; this.OnPropertyChanged(nameof(MEISAI_TN_SHOSU_KETA)); } } } private int? _meisai_tn_shosu_keta;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// 名称コード部材
        /// </summary>
        [DataMember]
        public string MEISHO_CD_BUZAI { get { return this._meisho_cd_buzai; } set { if (value != this._meisho_cd_buzai) { this._meisho_cd_buzai = value; this.OnPropertyChanged(nameof(MEISHO_CD_BUZAI)); } } } private string _meisho_cd_buzai;

        /// <summary>
        /// MEI名称COLOR
        /// </summary>
        [DataMember]
        public int? MEI_MEISHO_COLOR { get { return this._mei_meisho_color; } set { if (value != this._mei_meisho_color) { this._mei_meisho_color = value; this.OnPropertyChanged(nameof(MEI_MEISHO_COLOR)); } } } private int? _mei_meisho_color;

        /// <summary>
        /// MEI数量COLOR
        /// </summary>
        [DataMember]
        public int? MEI_SURYO_COLOR { get { return this._mei_suryo_color; } set { if (value != this._mei_suryo_color) { this._mei_suryo_color = value; this.OnPropertyChanged(nameof(MEI_SURYO_COLOR)); } } } private int? _mei_suryo_color;

        /// <summary>
        /// MEI摘要COLOR
        /// </summary>
        [DataMember]
        public int? MEI_TEKIYO_COLOR { get { return this._mei_tekiyo_color; } set { if (value != this._mei_tekiyo_color) { this._mei_tekiyo_color = value; this.OnPropertyChanged(nameof(MEI_TEKIYO_COLOR)); } } } private int? _mei_tekiyo_color;

        /// <summary>
        /// MEITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TN_KOTEI_FLG { get { return this._mei_tn_kotei_flg; } set { if (value != this._mei_tn_kotei_flg) { this._mei_tn_kotei_flg = value; this.OnPropertyChanged(nameof(MEI_TN_KOTEI_FLG)); } } } private bool? _mei_tn_kotei_flg;

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public object MITSUMORI_COMMENT { get { return this._mitsumori_comment; } set { if (value != this._mitsumori_comment) { this._mitsumori_comment = value; this.OnPropertyChanged(nameof(MITSUMORI_COMMENT)); } } } private object _mitsumori_comment;

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get { return this._mokuhyo_kg; } set { if (value != this._mokuhyo_kg) { this._mokuhyo_kg = value; this.OnPropertyChanged(nameof(MOKUHYO_KG)); } } } private decimal? _mokuhyo_kg;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// 名称コードSplit区分
        /// </summary>
        [DataMember]
        public int MeishoCodeSplitKbn { get { return this._meishoCodeSplitKbn; } set { if (value != this._meishoCodeSplitKbn) { this._meishoCodeSplitKbn = value; this.OnPropertyChanged(nameof(MeishoCodeSplitKbn)); } } } private int _meishoCodeSplitKbn;

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get { return this._nebiki_kg; } set { if (value != this._nebiki_kg) { this._nebiki_kg = value; this.OnPropertyChanged(nameof(NEBIKI_KG)); } } } private decimal? _nebiki_kg;

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get { return this._name; } set { if (value != this._name) { this._name = value; this.OnPropertyChanged(nameof(Name)); } } } private string _name;

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SATEI_KAKE_RT { get { return this._satei_kake_rt; } set { if (value != this._satei_kake_rt) { this._satei_kake_rt = value; this.OnPropertyChanged(nameof(SATEI_KAKE_RT)); } } } private decimal? _satei_kake_rt;

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get { return this._satei_tn; } set { if (value != this._satei_tn) { this._satei_tn = value; this.OnPropertyChanged(nameof(SATEI_TN)); } } } private decimal? _satei_tn;

        /// <summary>
        /// SATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string SATEI_TN_HASU_CHOSEI_CD { get { return this._satei_tn_hasu_chosei_cd; } set { if (value != this._satei_tn_hasu_chosei_cd) { this._satei_tn_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(SATEI_TN_HASU_CHOSEI_CD)); } } } private string _satei_tn_hasu_chosei_cd;

        /// <summary>
        /// SEQ
        /// </summary>
        [DataMember]
        public string SEQ { get { return this._seq; } set { if (value != this._seq) { this._seq = value; this.OnPropertyChanged(nameof(SEQ)); } } } private string _seq;

        /// <summary>
        /// SERIALNo
        /// </summary>
        [DataMember]
        public int? SERIAL_NO { get { return this._serial_no; } set { if (value != this._serial_no) { this._serial_no = value; this.OnPropertyChanged(nameof(SERIAL_NO)); } } } private int? _serial_no;

        /// <summary>
        /// 下SUMKG
        /// </summary>
        [DataMember]
        public decimal? SHITA_SUM_KG { get { return this._shita_sum_kg; } set { if (value != this._shita_sum_kg) { this._shita_sum_kg = value; this.OnPropertyChanged(nameof(SHITA_SUM_KG)); } } } private decimal? _shita_sum_kg;

        /// <summary>
        /// SU変更RT
        /// </summary>
        [DataMember]
        public decimal? SU_HENKO_RT { get { return this._su_henko_rt; } set { if (value != this._su_henko_rt) { this._su_henko_rt = value; this.OnPropertyChanged(nameof(SU_HENKO_RT)); } } } private decimal? _su_henko_rt;

        /// <summary>
        /// SU変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? SU_HENKO_SENTAKU_FLG { get { return this._su_henko_sentaku_flg; } set { if (value != this._su_henko_sentaku_flg) { this._su_henko_sentaku_flg = value; this.OnPropertyChanged(nameof(SU_HENKO_SENTAKU_FLG)); } } } private bool? _su_henko_sentaku_flg;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// 単位SU
        /// </summary>
        [DataMember]
        public string TANI_SU { get { return this._tani_su; } set { if (value != this._tani_su) { this._tani_su = value; this.OnPropertyChanged(nameof(TANI_SU)); } } } private string _tani_su;

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT { get { return this._teika_rt; } set { if (value != this._teika_rt) { this._teika_rt = value; this.OnPropertyChanged(nameof(TEIKA_RT)); } } } private decimal? _teika_rt;

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get { return this._tekiyo_kaishi_kbn; } set { if (value != this._tekiyo_kaishi_kbn) { this._tekiyo_kaishi_kbn = value; this.OnPropertyChanged(nameof(TEKIYO_KAISHI_KBN)); } } } private int? _tekiyo_kaishi_kbn;

        /// <summary>
        /// TNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TNKA_KAKE_RT { get { return this._tnka_kake_rt; } set { if (value != this._tnka_kake_rt) { this._tnka_kake_rt = value; this.OnPropertyChanged(nameof(TNKA_KAKE_RT)); } } } private decimal? _tnka_kake_rt;

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public decimal? TN_HENKO_RT { get { return this._tn_henko_rt; } set { if (value != this._tn_henko_rt) { this._tn_henko_rt = value; this.OnPropertyChanged(nameof(TN_HENKO_RT)); } } } private decimal? _tn_henko_rt;

        /// <summary>
        /// TN変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? TN_HENKO_SENTAKU_FLG { get { return this._tn_henko_sentaku_flg; } set { if (value != this._tn_henko_sentaku_flg) { this._tn_henko_sentaku_flg = value; this.OnPropertyChanged(nameof(TN_HENKO_SENTAKU_FLG)); } } } private bool? _tn_henko_sentaku_flg;

        /// <summary>
        /// TONAIOKUNo
        /// </summary>
        [DataMember]
        public int? TONAI_OKU_NO { get { return this._tonai_oku_no; } set { if (value != this._tonai_oku_no) { this._tonai_oku_no = value; this.OnPropertyChanged(nameof(TONAI_OKU_NO)); } } } private int? _tonai_oku_no;

        /// <summary>
        /// TORIKOMI備考2
        /// </summary>
        [DataMember]
        public string TORIKOMI_BIKO_2 { get { return this._torikomi_biko_2; } set { if (value != this._torikomi_biko_2) { this._torikomi_biko_2 = value; this.OnPropertyChanged(nameof(TORIKOMI_BIKO_2)); } } } private string _torikomi_biko_2;

        /// <summary>
        /// TORIKOMI備考3
        /// </summary>
        [DataMember]
        public string TORIKOMI_BIKO_3 { get { return this._torikomi_biko_3; } set { if (value != this._torikomi_biko_3) { this._torikomi_biko_3 = value; this.OnPropertyChanged(nameof(TORIKOMI_BIKO_3)); } } } private string _torikomi_biko_3;

        /// <summary>
        /// TORIKOMIBUGAKARI
        /// </summary>
        [DataMember]
        public string TORIKOMI_BUGAKARI { get { return this._torikomi_bugakari; } set { if (value != this._torikomi_bugakari) { this._torikomi_bugakari = value; this.OnPropertyChanged(nameof(TORIKOMI_BUGAKARI)); } } } private string _torikomi_bugakari;

        /// <summary>
        /// TORIKOMIKOSU種別コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_KOSU_SHUBETSU_CD { get { return this._torikomi_kosu_shubetsu_cd; } set { if (value != this._torikomi_kosu_shubetsu_cd) { this._torikomi_kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(TORIKOMI_KOSU_SHUBETSU_CD)); } } } private string _torikomi_kosu_shubetsu_cd;

        /// <summary>
        /// TORIKOMITEI掛率コード
        /// </summary>
        [DataMember]
        public decimal? TORIKOMI_TEI_KAKERITSU_CD { get { return this._torikomi_tei_kakeritsu_cd; } set { if (value != this._torikomi_tei_kakeritsu_cd) { this._torikomi_tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TORIKOMI_TEI_KAKERITSU_CD)); } } } private decimal? _torikomi_tei_kakeritsu_cd;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private int? _uchiwake_no;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime? _update_dt;

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get { return this._update_login_id; } set { if (value != this._update_login_id) { this._update_login_id = value; this.OnPropertyChanged(nameof(UPDATE_LOGIN_ID)); } } } private string _update_login_id;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { if (value != this._update_pg) { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } } private string _update_pg;

        /// <summary>
        /// UPDATE単価
        /// </summary>
        [DataMember]
        public string UPDATE_TANKA { get { return this._update_tanka; } set { if (value != this._update_tanka) { this._update_tanka = value; this.OnPropertyChanged(nameof(UPDATE_TANKA)); } } } private string _update_tanka;

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime USER_LAST_TS { get { return this._user_last_ts; } set { if (value != this._user_last_ts) { this._user_last_ts = value; this.OnPropertyChanged(nameof(USER_LAST_TS)); } } } private DateTime _user_last_ts;

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get { return this._value; } set { if (value != this._value) { this._value = value; this.OnPropertyChanged(nameof(Value)); } } } private string _value;

        /// <summary>
        /// ZEIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? ZEIGAKU_KG { get { return this._zeigaku_kg; } set { if (value != this._zeigaku_kg) { this._zeigaku_kg = value; this.OnPropertyChanged(nameof(ZEIGAKU_KG)); } } } private decimal? _zeigaku_kg;

        /// <summary>
        /// ZEIRITSU区分
        /// </summary>
        [DataMember]
        public decimal? ZEIRITSU_KBN { get { return this._zeiritsu_kbn; } set { if (value != this._zeiritsu_kbn) { this._zeiritsu_kbn = value; this.OnPropertyChanged(nameof(ZEIRITSU_KBN)); } } } private decimal? _zeiritsu_kbn;

        /// <summary>
        /// ZENKAIKINUCHI区分
        /// </summary>
        [DataMember]
        public int? ZENKAI_KIN_UCHI_KBN { get { return this._zenkai_kin_uchi_kbn; } set { if (value != this._zenkai_kin_uchi_kbn) { this._zenkai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(ZENKAI_KIN_UCHI_KBN)); } } } private int? _zenkai_kin_uchi_kbn;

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
            // With a null source nothing is copied and the object keeps its defaults. Nullable,
            // string and object members stay null. DISP_NO, DenshikeisanshoKbn, G_SYURUI_KETA2,
            // JUZOKU_GYOSU, MEISAI_DETAIL_NO and MeishoCodeSplitKbn stay 0,
            // IKATSUNEBIKIWARIHURI_FLG stays false, and USER_LAST_TS stays DateTime.MinValue.
            // Because these non-nullable members can't hold null, code reading them cannot tell an
            // unset value from a real 0, false or MinValue.
            if (source != null)
            {
                // The target passed is the whole object, including members declared in the other
                // partial parts; how names are matched and what is assigned is decided inside
                // CopyProperties. Since the source is typed object, any type can be passed, for
                // example a UdtIOMeisaiDALRIVOBiko, which shares the names BUKEN_NO, MEISAI_NO and
                // KARI_MEISAI_NO with the same types.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
