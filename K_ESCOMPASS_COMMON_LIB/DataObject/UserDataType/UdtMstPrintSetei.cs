using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrint設定
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintSetei : KUserDataTypeBase
    {
        /// <summary>
        /// BESHIMEITANISUINJIフラグ
        /// </summary>
        [DataMember]
        public bool? BESHIMEI_TANISU_INJI_FLG { get { return this._beshimei_tanisu_inji_flg; } set { if (value != this._beshimei_tanisu_inji_flg) { this._beshimei_tanisu_inji_flg = value; this.OnPropertyChanged(nameof(BESHIMEI_TANISU_INJI_FLG)); } } } private bool? _beshimei_tanisu_inji_flg;

        /// <summary>
        /// BESHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public int BESHI_KEIGYO_HYOGEN_KBN { get { return this._beshi_keigyo_hyogen_kbn; } set { if (value != this._beshi_keigyo_hyogen_kbn) { this._beshi_keigyo_hyogen_kbn = value; this.OnPropertyChanged(nameof(BESHI_KEIGYO_HYOGEN_KBN)); } } } private int _beshi_keigyo_hyogen_kbn;

        /// <summary>
        /// BESHIKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string BESHI_KEIHYOGEN_KIKAKU { get { return this._beshi_keihyogen_kikaku; } set { if (value != this._beshi_keihyogen_kikaku) { this._beshi_keihyogen_kikaku = value; this.OnPropertyChanged(nameof(BESHI_KEIHYOGEN_KIKAKU)); } } } private string _beshi_keihyogen_kikaku;

        /// <summary>
        /// BESHIKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string BESHI_KEIHYOGEN_MEISYO { get { return this._beshi_keihyogen_meisyo; } set { if (value != this._beshi_keihyogen_meisyo) { this._beshi_keihyogen_meisyo = value; this.OnPropertyChanged(nameof(BESHI_KEIHYOGEN_MEISYO)); } } } private string _beshi_keihyogen_meisyo;

        /// <summary>
        /// BESHITITLE
        /// </summary>
        [DataMember]
        public string BESHI_TITLE { get { return this._beshi_title; } set { if (value != this._beshi_title) { this._beshi_title = value; this.OnPropertyChanged(nameof(BESHI_TITLE)); } } } private string _beshi_title;

        /// <summary>
        /// BESHITITLEPOS区分
        /// </summary>
        [DataMember]
        public string BESHI_TITLE_POS_KBN { get { return this._beshi_title_pos_kbn; } set { if (value != this._beshi_title_pos_kbn) { this._beshi_title_pos_kbn = value; this.OnPropertyChanged(nameof(BESHI_TITLE_POS_KBN)); } } } private string _beshi_title_pos_kbn;

        /// <summary>
        /// 備考PAGEINJIICHI区分
        /// </summary>
        [DataMember]
        public int BIKO_PAGE_INJI_ICHI_KBN { get { return this._biko_page_inji_ichi_kbn; } set { if (value != this._biko_page_inji_ichi_kbn) { this._biko_page_inji_ichi_kbn = value; this.OnPropertyChanged(nameof(BIKO_PAGE_INJI_ICHI_KBN)); } } } private int _biko_page_inji_ichi_kbn;

        /// <summary>
        /// 備考PRTフラグ
        /// </summary>
        [DataMember]
        public bool? BIKO_PRT_FLG { get { return this._biko_prt_flg; } set { if (value != this._biko_prt_flg) { this._biko_prt_flg = value; this.OnPropertyChanged(nameof(BIKO_PRT_FLG)); } } } private bool? _biko_prt_flg;

        /// <summary>
        /// 備考RETSU名称
        /// </summary>
        [DataMember]
        public string BIKO_RETSU_NM { get { return this._biko_retsu_nm; } set { if (value != this._biko_retsu_nm) { this._biko_retsu_nm = value; this.OnPropertyChanged(nameof(BIKO_RETSU_NM)); } } } private string _biko_retsu_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// COMMENT1RETSU名称
        /// </summary>
        [DataMember]
        public string COMMENT_1_RETSU_NM { get { return this._comment_1_retsu_nm; } set { if (value != this._comment_1_retsu_nm) { this._comment_1_retsu_nm = value; this.OnPropertyChanged(nameof(COMMENT_1_RETSU_NM)); } } } private string _comment_1_retsu_nm;

        /// <summary>
        /// COMMENT2RETSU名称
        /// </summary>
        [DataMember]
        public string COMMENT_2_RETSU_NM { get { return this._comment_2_retsu_nm; } set { if (value != this._comment_2_retsu_nm) { this._comment_2_retsu_nm = value; this.OnPropertyChanged(nameof(COMMENT_2_RETSU_NM)); } } } private string _comment_2_retsu_nm;

        /// <summary>
        /// COMMENTFONT区分
        /// </summary>
        [DataMember]
        public string COMMENT_FONT_KBN { get { return this._comment_font_kbn; } set { if (value != this._comment_font_kbn) { this._comment_font_kbn = value; this.OnPropertyChanged(nameof(COMMENT_FONT_KBN)); } } } private string _comment_font_kbn;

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
        /// DAI1物件名称区分
        /// </summary>
        [DataMember]
        public int? DAI1_BUKEN_NM_KBN { get { return this._dai1_buken_nm_kbn; } set { if (value != this._dai1_buken_nm_kbn) { this._dai1_buken_nm_kbn = value; this.OnPropertyChanged(nameof(DAI1_BUKEN_NM_KBN)); } } } private int? _dai1_buken_nm_kbn;

        /// <summary>
        /// DAIICHIKAISOU物件名称
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_BUKEN_NAME { get { return this._daiichi_kaisou_buken_name; } set { if (value != this._daiichi_kaisou_buken_name) { this._daiichi_kaisou_buken_name = value; this.OnPropertyChanged(nameof(DAIICHI_KAISOU_BUKEN_NAME)); } } } private string _daiichi_kaisou_buken_name;

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_KEIHYOGEN_KIKAKU { get { return this._daiichi_kaisou_keihyogen_kikaku; } set { if (value != this._daiichi_kaisou_keihyogen_kikaku) { this._daiichi_kaisou_keihyogen_kikaku = value; this.OnPropertyChanged(nameof(DAIICHI_KAISOU_KEIHYOGEN_KIKAKU)); } } } private string _daiichi_kaisou_keihyogen_kikaku;

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_KEIHYOGEN_MEISYO { get { return this._daiichi_kaisou_keihyogen_meisyo; } set { if (value != this._daiichi_kaisou_keihyogen_meisyo) { this._daiichi_kaisou_keihyogen_meisyo = value; this.OnPropertyChanged(nameof(DAIICHI_KAISOU_KEIHYOGEN_MEISYO)); } } } private string _daiichi_kaisou_keihyogen_meisyo;

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU { get { return this._daini_kaisouikou_keihyogen_kikaku; } set { if (value != this._daini_kaisouikou_keihyogen_kikaku) { this._daini_kaisouikou_keihyogen_kikaku = value; this.OnPropertyChanged(nameof(DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU)); } } } private string _daini_kaisouikou_keihyogen_kikaku;

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO { get { return this._daini_kaisouikou_keihyogen_meisyo; } set { if (value != this._daini_kaisouikou_keihyogen_meisyo) { this._daini_kaisouikou_keihyogen_meisyo = value; this.OnPropertyChanged(nameof(DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO)); } } } private string _daini_kaisouikou_keihyogen_meisyo;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// FOOTERFONT区分
        /// </summary>
        [DataMember]
        public int? FOOTER_FONT_KBN { get { return this._footer_font_kbn; } set { if (value != this._footer_font_kbn) { this._footer_font_kbn = value; this.OnPropertyChanged(nameof(FOOTER_FONT_KBN)); } } } private int? _footer_font_kbn;

        /// <summary>
        /// FORMAT区分
        /// </summary>
        [DataMember]
        public string FORMAT_KBN { get { return this._format_kbn; } set { if (value != this._format_kbn) { this._format_kbn = value; this.OnPropertyChanged(nameof(FORMAT_KBN)); } } } private string _format_kbn;

        /// <summary>
        /// HEADERFONT区分
        /// </summary>
        [DataMember]
        public string HEADER_FONT_KBN { get { return this._header_font_kbn; } set { if (value != this._header_font_kbn) { this._header_font_kbn = value; this.OnPropertyChanged(nameof(HEADER_FONT_KBN)); } } } private string _header_font_kbn;

        /// <summary>
        /// HEADERHIZUKESHOSHIKI区分
        /// </summary>
        [DataMember]
        public int? HEADER_HIZUKESHOSHIKI_KBN { get { return this._header_hizukeshoshiki_kbn; } set { if (value != this._header_hizukeshoshiki_kbn) { this._header_hizukeshoshiki_kbn = value; this.OnPropertyChanged(nameof(HEADER_HIZUKESHOSHIKI_KBN)); } } } private int? _header_hizukeshoshiki_kbn;

        /// <summary>
        /// HEADERHIZUKE名称
        /// </summary>
        [DataMember]
        public string HEADER_HIZUKE_NM { get { return this._header_hizuke_nm; } set { if (value != this._header_hizuke_nm) { this._header_hizuke_nm = value; this.OnPropertyChanged(nameof(HEADER_HIZUKE_NM)); } } } private string _header_hizuke_nm;

        /// <summary>
        /// HEADERIMAGEBIN
        /// </summary>
        [DataMember]
        public byte[] HEADER_IMAGE_BIN { get { return this._header_image_bin; } set { if (value != this._header_image_bin) { this._header_image_bin = value; this.OnPropertyChanged(nameof(HEADER_IMAGE_BIN)); } } } private byte[] _header_image_bin;

        /// <summary>
        /// HEADERIMAGEPOSRT
        /// </summary>
        [DataMember]
        public decimal? HEADER_IMAGE_POS_RT { get { return this._header_image_pos_rt; } set { if (value != this._header_image_pos_rt) { this._header_image_pos_rt = value; this.OnPropertyChanged(nameof(HEADER_IMAGE_POS_RT)); } } } private decimal? _header_image_pos_rt;

        /// <summary>
        /// HEADERKAISHA名称
        /// </summary>
        [DataMember]
        public string HEADER_KAISHA_NM { get { return this._header_kaisha_nm; } set { if (value != this._header_kaisha_nm) { this._header_kaisha_nm = value; this.OnPropertyChanged(nameof(HEADER_KAISHA_NM)); } } } private string _header_kaisha_nm;

        /// <summary>
        /// HEADERPRT区分
        /// </summary>
        [DataMember]
        public int? HEADER_PRT_KBN { get { return this._header_prt_kbn; } set { if (value != this._header_prt_kbn) { this._header_prt_kbn = value; this.OnPropertyChanged(nameof(HEADER_PRT_KBN)); } } } private int? _header_prt_kbn;

        /// <summary>
        /// HEADERPRTPOS区分
        /// </summary>
        [DataMember]
        public int? HEADER_PRT_POS_KBN { get { return this._header_prt_pos_kbn; } set { if (value != this._header_prt_pos_kbn) { this._header_prt_pos_kbn = value; this.OnPropertyChanged(nameof(HEADER_PRT_POS_KBN)); } } } private int? _header_prt_pos_kbn;

        /// <summary>
        /// HEADERTITLE
        /// </summary>
        [DataMember]
        public string HEADER_TITLE { get { return this._header_title; } set { if (value != this._header_title) { this._header_title = value; this.OnPropertyChanged(nameof(HEADER_TITLE)); } } } private string _header_title;

        /// <summary>
        /// HEADERTITLEINJIPAGE区分
        /// </summary>
        [DataMember]
        public int HEADER_TITLE_INJIPAGE_KBN { get { return this._header_title_injipage_kbn; } set { if (value != this._header_title_injipage_kbn) { this._header_title_injipage_kbn = value; this.OnPropertyChanged(nameof(HEADER_TITLE_INJIPAGE_KBN)); } } } private int _header_title_injipage_kbn;

        /// <summary>
        /// HEADERTITLE区分
        /// </summary>
        [DataMember]
        public int? HEADER_TITLE_KBN { get { return this._header_title_kbn; } set { if (value != this._header_title_kbn) { this._header_title_kbn = value; this.OnPropertyChanged(nameof(HEADER_TITLE_KBN)); } } } private int? _header_title_kbn;

        /// <summary>
        /// 表紙INJI区分
        /// </summary>
        [DataMember]
        public int HYOSHI_INJI_KBN { get { return this._hyoshi_inji_kbn; } set { if (value != this._hyoshi_inji_kbn) { this._hyoshi_inji_kbn = value; this.OnPropertyChanged(nameof(HYOSHI_INJI_KBN)); } } } private int _hyoshi_inji_kbn;

        /// <summary>
        /// INSATSU区分
        /// </summary>
        [DataMember]
        public string INSATSU_KBN { get { return this._insatsu_kbn; } set { if (value != this._insatsu_kbn) { this._insatsu_kbn = value; this.OnPropertyChanged(nameof(INSATSU_KBN)); } } } private string _insatsu_kbn;

        /// <summary>
        /// JODANINJIフラグ
        /// </summary>
        [DataMember]
        public bool? JODAN_INJI_FLG { get { return this._jodan_inji_flg; } set { if (value != this._jodan_inji_flg) { this._jodan_inji_flg = value; this.OnPropertyChanged(nameof(JODAN_INJI_FLG)); } } } private bool? _jodan_inji_flg;

        /// <summary>
        /// 鑑FONTDIRECTORY
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_DIRECTORY { get { return this._kagami_font_directory; } set { if (value != this._kagami_font_directory) { this._kagami_font_directory = value; this.OnPropertyChanged(nameof(KAGAMI_FONT_DIRECTORY)); } } } private string _kagami_font_directory;

        /// <summary>
        /// 鑑FONTIDO
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_IDO { get { return this._kagami_font_ido; } set { if (value != this._kagami_font_ido) { this._kagami_font_ido = value; this.OnPropertyChanged(nameof(KAGAMI_FONT_IDO)); } } } private string _kagami_font_ido;

        /// <summary>
        /// 鑑FONT区分
        /// </summary>
        [DataMember]
        public int? KAGAMI_FONT_KBN { get { return this._kagami_font_kbn; } set { if (value != this._kagami_font_kbn) { this._kagami_font_kbn = value; this.OnPropertyChanged(nameof(KAGAMI_FONT_KBN)); } } } private int? _kagami_font_kbn;

        /// <summary>
        /// 鑑FONTRYOGAEDIRECTORY
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_RYOGAE_DIRECTORY { get { return this._kagami_font_ryogae_directory; } set { if (value != this._kagami_font_ryogae_directory) { this._kagami_font_ryogae_directory = value; this.OnPropertyChanged(nameof(KAGAMI_FONT_RYOGAE_DIRECTORY)); } } } private string _kagami_font_ryogae_directory;

        /// <summary>
        /// 鑑OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? KAGAMI_OUTPUT_FLG { get { return this._kagami_output_flg; } set { if (value != this._kagami_output_flg) { this._kagami_output_flg = value; this.OnPropertyChanged(nameof(KAGAMI_OUTPUT_FLG)); } } } private bool? _kagami_output_flg;

        /// <summary>
        /// 鑑タイプ区分
        /// </summary>
        [DataMember]
        public int KAGAMI_TYPE_KBN { get { return this._kagami_type_kbn; } set { if (value != this._kagami_type_kbn) { this._kagami_type_kbn = value; this.OnPropertyChanged(nameof(KAGAMI_TYPE_KBN)); } } } private int _kagami_type_kbn;

        /// <summary>
        /// KAIMEISAIOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? KAIMEISAI_OUTPUT_FLG { get { return this._kaimeisai_output_flg; } set { if (value != this._kaimeisai_output_flg) { this._kaimeisai_output_flg = value; this.OnPropertyChanged(nameof(KAIMEISAI_OUTPUT_FLG)); } } } private bool? _kaimeisai_output_flg;

        /// <summary>
        /// KARAMEISAIGYOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? KARAMEISAIGYO_INJI_FLG { get { return this._karameisaigyo_inji_flg; } set { if (value != this._karameisaigyo_inji_flg) { this._karameisaigyo_inji_flg = value; this.OnPropertyChanged(nameof(KARAMEISAIGYO_INJI_FLG)); } } } private bool? _karameisaigyo_inji_flg;

        /// <summary>
        /// KEIGYO単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? KEIGYO_TANKA_INJI_FLG { get { return this._keigyo_tanka_inji_flg; } set { if (value != this._keigyo_tanka_inji_flg) { this._keigyo_tanka_inji_flg = value; this.OnPropertyChanged(nameof(KEIGYO_TANKA_INJI_FLG)); } } } private bool? _keigyo_tanka_inji_flg;

        /// <summary>
        /// 計FONT区分
        /// </summary>
        [DataMember]
        public string KEI_FONT_KBN { get { return this._kei_font_kbn; } set { if (value != this._kei_font_kbn) { this._kei_font_kbn = value; this.OnPropertyChanged(nameof(KEI_FONT_KBN)); } } } private string _kei_font_kbn;

        /// <summary>
        /// KENCHIKU備考INJI区分
        /// </summary>
        [DataMember]
        public int KENCHIKU_BIKO_INJI_KBN { get { return this._kenchiku_biko_inji_kbn; } set { if (value != this._kenchiku_biko_inji_kbn) { this._kenchiku_biko_inji_kbn = value; this.OnPropertyChanged(nameof(KENCHIKU_BIKO_INJI_KBN)); } } } private int _kenchiku_biko_inji_kbn;

        /// <summary>
        /// KGPRTフラグ
        /// </summary>
        [DataMember]
        public bool? KG_PRT_FLG { get { return this._kg_prt_flg; } set { if (value != this._kg_prt_flg) { this._kg_prt_flg = value; this.OnPropertyChanged(nameof(KG_PRT_FLG)); } } } private bool? _kg_prt_flg;

        /// <summary>
        /// KGRETSU名称
        /// </summary>
        [DataMember]
        public string KG_RETSU_NM { get { return this._kg_retsu_nm; } set { if (value != this._kg_retsu_nm) { this._kg_retsu_nm = value; this.OnPropertyChanged(nameof(KG_RETSU_NM)); } } } private string _kg_retsu_nm;

        /// <summary>
        /// KIJUNSU
        /// </summary>
        [DataMember]
        public decimal? KIJUN_SU { get { return this._kijun_su; } set { if (value != this._kijun_su) { this._kijun_su = value; this.OnPropertyChanged(nameof(KIJUN_SU)); } } } private decimal? _kijun_su;

        /// <summary>
        /// KJNMENSEKIRENDO区分
        /// </summary>
        [DataMember]
        public decimal? KJN_MENSEKI_RENDO_KBN { get { return this._kjn_menseki_rendo_kbn; } set { if (value != this._kjn_menseki_rendo_kbn) { this._kjn_menseki_rendo_kbn = value; this.OnPropertyChanged(nameof(KJN_MENSEKI_RENDO_KBN)); } } } private decimal? _kjn_menseki_rendo_kbn;

        /// <summary>
        /// KJNSUMENSEKIKANZANフラグ
        /// </summary>
        [DataMember]
        public bool? KJN_SUMENSEKI_KANZAN_FLG { get { return this._kjn_sumenseki_kanzan_flg; } set { if (value != this._kjn_sumenseki_kanzan_flg) { this._kjn_sumenseki_kanzan_flg = value; this.OnPropertyChanged(nameof(KJN_SUMENSEKI_KANZAN_FLG)); } } } private bool? _kjn_sumenseki_kanzan_flg;

        /// <summary>
        /// KJNSUTANI区分
        /// </summary>
        [DataMember]
        public int? KJN_SUTANI_KBN { get { return this._kjn_sutani_kbn; } set { if (value != this._kjn_sutani_kbn) { this._kjn_sutani_kbn = value; this.OnPropertyChanged(nameof(KJN_SUTANI_KBN)); } } } private int? _kjn_sutani_kbn;

        /// <summary>
        /// KJNSU単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? KJN_SU_TANKA_INJI_FLG { get { return this._kjn_su_tanka_inji_flg; } set { if (value != this._kjn_su_tanka_inji_flg) { this._kjn_su_tanka_inji_flg = value; this.OnPropertyChanged(nameof(KJN_SU_TANKA_INJI_FLG)); } } } private bool? _kjn_su_tanka_inji_flg;

        /// <summary>
        /// KOBETSUHANISHITEI区分
        /// </summary>
        [DataMember]
        public int KOBETSU_HANISHITEI_KBN { get { return this._kobetsu_hanishitei_kbn; } set { if (value != this._kobetsu_hanishitei_kbn) { this._kobetsu_hanishitei_kbn = value; this.OnPropertyChanged(nameof(KOBETSU_HANISHITEI_KBN)); } } } private int _kobetsu_hanishitei_kbn;

        /// <summary>
        /// KOSEIHIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? KOSEIHI_INJI_FLG { get { return this._koseihi_inji_flg; } set { if (value != this._koseihi_inji_flg) { this._koseihi_inji_flg = value; this.OnPropertyChanged(nameof(KOSEIHI_INJI_FLG)); } } } private bool? _koseihi_inji_flg;

        /// <summary>
        /// MAINASU表示区分
        /// </summary>
        [DataMember]
        public int? MAINASU_HYOJI_KBN { get { return this._mainasu_hyoji_kbn; } set { if (value != this._mainasu_hyoji_kbn) { this._mainasu_hyoji_kbn = value; this.OnPropertyChanged(nameof(MAINASU_HYOJI_KBN)); } } } private int? _mainasu_hyoji_kbn;

        /// <summary>
        /// 明細KAISOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string MEISAI_KAISOU_KEIHYOGEN_KIKAKU { get { return this._meisai_kaisou_keihyogen_kikaku; } set { if (value != this._meisai_kaisou_keihyogen_kikaku) { this._meisai_kaisou_keihyogen_kikaku = value; this.OnPropertyChanged(nameof(MEISAI_KAISOU_KEIHYOGEN_KIKAKU)); } } } private string _meisai_kaisou_keihyogen_kikaku;

        /// <summary>
        /// 明細KAISOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string MEISAI_KAISOU_KEIHYOGEN_MEISYO { get { return this._meisai_kaisou_keihyogen_meisyo; } set { if (value != this._meisai_kaisou_keihyogen_meisyo) { this._meisai_kaisou_keihyogen_meisyo = value; this.OnPropertyChanged(nameof(MEISAI_KAISOU_KEIHYOGEN_MEISYO)); } } } private string _meisai_kaisou_keihyogen_meisyo;

        /// <summary>
        /// 明細OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? MEISAI_OUTPUT_FLG { get { return this._meisai_output_flg; } set { if (value != this._meisai_output_flg) { this._meisai_output_flg = value; this.OnPropertyChanged(nameof(MEISAI_OUTPUT_FLG)); } } } private bool? _meisai_output_flg;

        /// <summary>
        /// 名称RETSU名称
        /// </summary>
        [DataMember]
        public string MEISHO_RETSU_NM { get { return this._meisho_retsu_nm; } set { if (value != this._meisho_retsu_nm) { this._meisho_retsu_nm = value; this.OnPropertyChanged(nameof(MEISHO_RETSU_NM)); } } } private string _meisho_retsu_nm;

        /// <summary>
        /// MEI部位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_BUI_DOJOHYOGEN_KBN { get { return this._mei_bui_dojohyogen_kbn; } set { if (value != this._mei_bui_dojohyogen_kbn) { this._mei_bui_dojohyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_BUI_DOJOHYOGEN_KBN)); } } } private int _mei_bui_dojohyogen_kbn;

        /// <summary>
        /// MEI部位INJIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_BUI_INJI_FLG { get { return this._mei_bui_inji_flg; } set { if (value != this._mei_bui_inji_flg) { this._mei_bui_inji_flg = value; this.OnPropertyChanged(nameof(MEI_BUI_INJI_FLG)); } } } private bool? _mei_bui_inji_flg;

        /// <summary>
        /// MEIFONT区分
        /// </summary>
        [DataMember]
        public string MEI_FONT_KBN { get { return this._mei_font_kbn; } set { if (value != this._mei_font_kbn) { this._mei_font_kbn = value; this.OnPropertyChanged(nameof(MEI_FONT_KBN)); } } } private string _mei_font_kbn;

        /// <summary>
        /// MEIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string MEI_KEIGYO_HYOGEN_KBN { get { return this._mei_keigyo_hyogen_kbn; } set { if (value != this._mei_keigyo_hyogen_kbn) { this._mei_keigyo_hyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_KEIGYO_HYOGEN_KBN)); } } } private string _mei_keigyo_hyogen_kbn;

        /// <summary>
        /// MEIKGTAISHOGAI名称INJI区分
        /// </summary>
        [DataMember]
        public int MEI_KGTAISHOGAI_NM_INJI_KBN { get { return this._mei_kgtaishogai_nm_inji_kbn; } set { if (value != this._mei_kgtaishogai_nm_inji_kbn) { this._mei_kgtaishogai_nm_inji_kbn = value; this.OnPropertyChanged(nameof(MEI_KGTAISHOGAI_NM_INJI_KBN)); } } } private int _mei_kgtaishogai_nm_inji_kbn;

        /// <summary>
        /// MEI名称DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_NM_DOJOHYOGEN_KBN { get { return this._mei_nm_dojohyogen_kbn; } set { if (value != this._mei_nm_dojohyogen_kbn) { this._mei_nm_dojohyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_NM_DOJOHYOGEN_KBN)); } } } private int _mei_nm_dojohyogen_kbn;

        /// <summary>
        /// MEISHOKEISEIGYO区分
        /// </summary>
        [DataMember]
        public int MEI_SHOKEI_SEIGYO_KBN { get { return this._mei_shokei_seigyo_kbn; } set { if (value != this._mei_shokei_seigyo_kbn) { this._mei_shokei_seigyo_kbn = value; this.OnPropertyChanged(nameof(MEI_SHOKEI_SEIGYO_KBN)); } } } private int _mei_shokei_seigyo_kbn;

        /// <summary>
        /// MEITANIISHIKIHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TANIISHIKI_HYOGEN_KBN { get { return this._mei_taniishiki_hyogen_kbn; } set { if (value != this._mei_taniishiki_hyogen_kbn) { this._mei_taniishiki_hyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_TANIISHIKI_HYOGEN_KBN)); } } } private int _mei_taniishiki_hyogen_kbn;

        /// <summary>
        /// MEI単位CENTERINGフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TANI_CENTERING_FLG { get { return this._mei_tani_centering_flg; } set { if (value != this._mei_tani_centering_flg) { this._mei_tani_centering_flg = value; this.OnPropertyChanged(nameof(MEI_TANI_CENTERING_FLG)); } } } private bool? _mei_tani_centering_flg;

        /// <summary>
        /// MEI単位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TANI_DOJOHYOGEN_KBN { get { return this._mei_tani_dojohyogen_kbn; } set { if (value != this._mei_tani_dojohyogen_kbn) { this._mei_tani_dojohyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_TANI_DOJOHYOGEN_KBN)); } } } private int _mei_tani_dojohyogen_kbn;

        /// <summary>
        /// MEI摘要DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TEKIYO_DOJOHYOGEN_KBN { get { return this._mei_tekiyo_dojohyogen_kbn; } set { if (value != this._mei_tekiyo_dojohyogen_kbn) { this._mei_tekiyo_dojohyogen_kbn = value; this.OnPropertyChanged(nameof(MEI_TEKIYO_DOJOHYOGEN_KBN)); } } } private int _mei_tekiyo_dojohyogen_kbn;

        /// <summary>
        /// MEITITLEJIGYOKUHAKUフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TITLE_JIGYOKUHAKU_FLG { get { return this._mei_title_jigyokuhaku_flg; } set { if (value != this._mei_title_jigyokuhaku_flg) { this._mei_title_jigyokuhaku_flg = value; this.OnPropertyChanged(nameof(MEI_TITLE_JIGYOKUHAKU_FLG)); } } } private bool? _mei_title_jigyokuhaku_flg;

        /// <summary>
        /// MEIZEROINJIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_ZERO_INJI_FLG { get { return this._mei_zero_inji_flg; } set { if (value != this._mei_zero_inji_flg) { this._mei_zero_inji_flg = value; this.OnPropertyChanged(nameof(MEI_ZERO_INJI_FLG)); } } } private bool? _mei_zero_inji_flg;

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get { return this._mitsumori_no; } set { if (value != this._mitsumori_no) { this._mitsumori_no = value; this.OnPropertyChanged(nameof(MITSUMORI_NO)); } } } private int? _mitsumori_no;

        /// <summary>
        /// MITSUDAISHIKISHIJIKAIS
        /// </summary>
        [DataMember]
        public int MITSU_DAISHIKI_SHIJI_KAIS { get { return this._mitsu_daishiki_shiji_kais; } set { if (value != this._mitsu_daishiki_shiji_kais) { this._mitsu_daishiki_shiji_kais = value; this.OnPropertyChanged(nameof(MITSU_DAISHIKI_SHIJI_KAIS)); } } } private int _mitsu_daishiki_shiji_kais;

        /// <summary>
        /// MITSUSHOUSHIKISHIJIKAIS
        /// </summary>
        [DataMember]
        public int MITSU_SHOUSHIKI_SHIJI_KAIS { get { return this._mitsu_shoushiki_shiji_kais; } set { if (value != this._mitsu_shoushiki_shiji_kais) { this._mitsu_shoushiki_shiji_kais = value; this.OnPropertyChanged(nameof(MITSU_SHOUSHIKI_SHIJI_KAIS)); } } } private int _mitsu_shoushiki_shiji_kais;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// 値引KOMOKU名称
        /// </summary>
        [DataMember]
        public string NEBIKI_KOMOKU_NM { get { return this._nebiki_komoku_nm; } set { if (value != this._nebiki_komoku_nm) { this._nebiki_komoku_nm = value; this.OnPropertyChanged(nameof(NEBIKI_KOMOKU_NM)); } } } private string _nebiki_komoku_nm;

        /// <summary>
        /// NIJISANJIMEISAIOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool NIJISANJIMEISAI_OUTPUT_FLG { get { return this._nijisanjimeisai_output_flg; } set { if (value != this._nijisanjimeisai_output_flg) { this._nijisanjimeisai_output_flg = value; this.OnPropertyChanged(nameof(NIJISANJIMEISAI_OUTPUT_FLG)); } } } private bool _nijisanjimeisai_output_flg;

        /// <summary>
        /// NOHINHOSOKUKEIYAKUSHOSHIKI選択
        /// </summary>
        [DataMember]
        public bool NOHIN_HOSOKU_KEIYAKU_SHOSHIKI_SENTAKU { get { return this._nohin_hosoku_keiyaku_shoshiki_sentaku; } set { if (value != this._nohin_hosoku_keiyaku_shoshiki_sentaku) { this._nohin_hosoku_keiyaku_shoshiki_sentaku = value; this.OnPropertyChanged(nameof(NOHIN_HOSOKU_KEIYAKU_SHOSHIKI_SENTAKU)); } } } private bool _nohin_hosoku_keiyaku_shoshiki_sentaku;

        /// <summary>
        /// OUCHIWAKEOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? OUCHIWAKE_OUTPUT_FLG { get { return this._ouchiwake_output_flg; } set { if (value != this._ouchiwake_output_flg) { this._ouchiwake_output_flg = value; this.OnPropertyChanged(nameof(OUCHIWAKE_OUTPUT_FLG)); } } } private bool? _ouchiwake_output_flg;

        /// <summary>
        /// OUCHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string OUCHI_KEIGYO_HYOGEN_KBN { get { return this._ouchi_keigyo_hyogen_kbn; } set { if (value != this._ouchi_keigyo_hyogen_kbn) { this._ouchi_keigyo_hyogen_kbn = value; this.OnPropertyChanged(nameof(OUCHI_KEIGYO_HYOGEN_KBN)); } } } private string _ouchi_keigyo_hyogen_kbn;

        /// <summary>
        /// OUCHITANIISHIKIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? OUCHI_TANIISHIKI_INJI_FLG { get { return this._ouchi_taniishiki_inji_flg; } set { if (value != this._ouchi_taniishiki_inji_flg) { this._ouchi_taniishiki_inji_flg = value; this.OnPropertyChanged(nameof(OUCHI_TANIISHIKI_INJI_FLG)); } } } private bool? _ouchi_taniishiki_inji_flg;

        /// <summary>
        /// OUCHI単位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int OUCHI_TANI_DOJOHYOGEN_KBN { get { return this._ouchi_tani_dojohyogen_kbn; } set { if (value != this._ouchi_tani_dojohyogen_kbn) { this._ouchi_tani_dojohyogen_kbn = value; this.OnPropertyChanged(nameof(OUCHI_TANI_DOJOHYOGEN_KBN)); } } } private int _ouchi_tani_dojohyogen_kbn;

        /// <summary>
        /// OUCHITITLE
        /// </summary>
        [DataMember]
        public string OUCHI_TITLE { get { return this._ouchi_title; } set { if (value != this._ouchi_title) { this._ouchi_title = value; this.OnPropertyChanged(nameof(OUCHI_TITLE)); } } } private string _ouchi_title;

        /// <summary>
        /// OUCHITITLEPOS区分
        /// </summary>
        [DataMember]
        public int? OUCHI_TITLE_POS_KBN { get { return this._ouchi_title_pos_kbn; } set { if (value != this._ouchi_title_pos_kbn) { this._ouchi_title_pos_kbn = value; this.OnPropertyChanged(nameof(OUCHI_TITLE_POS_KBN)); } } } private int? _ouchi_title_pos_kbn;

        /// <summary>
        /// 親FONT区分
        /// </summary>
        [DataMember]
        public string OYA_FONT_KBN { get { return this._oya_font_kbn; } set { if (value != this._oya_font_kbn) { this._oya_font_kbn = value; this.OnPropertyChanged(nameof(OYA_FONT_KBN)); } } } private string _oya_font_kbn;

        /// <summary>
        /// PAGESHITEI変更PAGE
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_HENKO_PAGE { get { return this._pageshitei_henko_page; } set { if (value != this._pageshitei_henko_page) { this._pageshitei_henko_page = value; this.OnPropertyChanged(nameof(PAGESHITEI_HENKO_PAGE)); } } } private int? _pageshitei_henko_page;

        /// <summary>
        /// PAGESHITEIKAISHI
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_KAISHI { get { return this._pageshitei_kaishi; } set { if (value != this._pageshitei_kaishi) { this._pageshitei_kaishi = value; this.OnPropertyChanged(nameof(PAGESHITEI_KAISHI)); } } } private int? _pageshitei_kaishi;

        /// <summary>
        /// PAGESHITEISENTOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? PAGESHITEI_SENTO_INJI_FLG { get { return this._pageshitei_sento_inji_flg; } set { if (value != this._pageshitei_sento_inji_flg) { this._pageshitei_sento_inji_flg = value; this.OnPropertyChanged(nameof(PAGESHITEI_SENTO_INJI_FLG)); } } } private bool? _pageshitei_sento_inji_flg;

        /// <summary>
        /// PAGESHITEISHURYO
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_SHURYO { get { return this._pageshitei_shuryo; } set { if (value != this._pageshitei_shuryo) { this._pageshitei_shuryo = value; this.OnPropertyChanged(nameof(PAGESHITEI_SHURYO)); } } } private int? _pageshitei_shuryo;

        /// <summary>
        /// PAGETYPEKASENNフラグ
        /// </summary>
        [DataMember]
        public bool? PAGETYPE_KASENN_FLG { get { return this._pagetype_kasenn_flg; } set { if (value != this._pagetype_kasenn_flg) { this._pagetype_kasenn_flg = value; this.OnPropertyChanged(nameof(PAGETYPE_KASENN_FLG)); } } } private bool? _pagetype_kasenn_flg;

        /// <summary>
        /// PERSONALID
        /// </summary>
        [DataMember]
        public string PERSONAL_ID { get { return this._personal_id; } set { if (value != this._personal_id) { this._personal_id = value; this.OnPropertyChanged(nameof(PERSONAL_ID)); } } } private string _personal_id;

        /// <summary>
        /// RANGAIPAGEKEIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? RANGAI_PAGEKEI_INJI_FLG { get { return this._rangai_pagekei_inji_flg; } set { if (value != this._rangai_pagekei_inji_flg) { this._rangai_pagekei_inji_flg = value; this.OnPropertyChanged(nameof(RANGAI_PAGEKEI_INJI_FLG)); } } } private bool? _rangai_pagekei_inji_flg;

        /// <summary>
        /// RETSUMEIFONT区分
        /// </summary>
        [DataMember]
        public string RETSUMEI_FONT_KBN { get { return this._retsumei_font_kbn; } set { if (value != this._retsumei_font_kbn) { this._retsumei_font_kbn = value; this.OnPropertyChanged(nameof(RETSUMEI_FONT_KBN)); } } } private string _retsumei_font_kbn;

        /// <summary>
        /// RETSUTUKATANIINJI区分
        /// </summary>
        [DataMember]
        public int? RETSU_TUKATANI_INJI_KBN { get { return this._retsu_tukatani_inji_kbn; } set { if (value != this._retsu_tukatani_inji_kbn) { this._retsu_tukatani_inji_kbn = value; this.OnPropertyChanged(nameof(RETSU_TUKATANI_INJI_KBN)); } } } private int? _retsu_tukatani_inji_kbn;

        /// <summary>
        /// SAGAKURETSU名称
        /// </summary>
        [DataMember]
        public string SAGAKU_RETSU_NM { get { return this._sagaku_retsu_nm; } set { if (value != this._sagaku_retsu_nm) { this._sagaku_retsu_nm = value; this.OnPropertyChanged(nameof(SAGAKU_RETSU_NM)); } } } private string _sagaku_retsu_nm;

        /// <summary>
        /// 選択フラグ
        /// </summary>
        [DataMember]
        public bool? SENTAKU_FLG { get { return this._sentaku_flg; } set { if (value != this._sentaku_flg) { this._sentaku_flg = value; this.OnPropertyChanged(nameof(SENTAKU_FLG)); } } } private bool? _sentaku_flg;

        /// <summary>
        /// SETSUBISEKOINJI区分
        /// </summary>
        [DataMember]
        public int? SETSUBI_SEKO_INJI_KBN { get { return this._setsubi_seko_inji_kbn; } set { if (value != this._setsubi_seko_inji_kbn) { this._setsubi_seko_inji_kbn = value; this.OnPropertyChanged(nameof(SETSUBI_SEKO_INJI_KBN)); } } } private int? _setsubi_seko_inji_kbn;

        /// <summary>
        /// SETSUBIYOTOINJI区分
        /// </summary>
        [DataMember]
        public int? SETSUBI_YOTO_INJI_KBN { get { return this._setsubi_yoto_inji_kbn; } set { if (value != this._setsubi_yoto_inji_kbn) { this._setsubi_yoto_inji_kbn = value; this.OnPropertyChanged(nameof(SETSUBI_YOTO_INJI_KBN)); } } } private int? _setsubi_yoto_inji_kbn;

        /// <summary>
        /// SHANAI管理CHOHYOフラグ
        /// </summary>
        [DataMember]
        public bool? SHANAI_KANRI_CHOHYO_FLG { get { return this._shanai_kanri_chohyo_flg; } set { if (value != this._shanai_kanri_chohyo_flg) { this._shanai_kanri_chohyo_flg = value; this.OnPropertyChanged(nameof(SHANAI_KANRI_CHOHYO_FLG)); } } } private bool? _shanai_kanri_chohyo_flg;

        /// <summary>
        /// SHANAIKOTEINo
        /// </summary>
        [DataMember]
        public object SHANAI_KOTEI_NO { get { return this._shanai_kotei_no; } set { if (value != this._shanai_kotei_no) { this._shanai_kotei_no = value; this.OnPropertyChanged(nameof(SHANAI_KOTEI_NO)); } } } private object _shanai_kotei_no;

        /// <summary>
        /// SHOSHIKI名称
        /// </summary>
        [DataMember]
        public string SHOSHIKI_NM { get { return this._shoshiki_nm; } set { if (value != this._shoshiki_nm) { this._shoshiki_nm = value; this.OnPropertyChanged(nameof(SHOSHIKI_NM)); } } } private string _shoshiki_nm;

        /// <summary>
        /// SHOSHIKINo
        /// </summary>
        [DataMember]
        public int? SHOSHIKI_NO { get { return this._shoshiki_no; } set { if (value != this._shoshiki_no) { this._shoshiki_no = value; this.OnPropertyChanged(nameof(SHOSHIKI_NO)); } } } private int? _shoshiki_no;

        /// <summary>
        /// SHOSUIKAZEROINJI区分
        /// </summary>
        [DataMember]
        public int? SHOSUIKA_ZERO_INJI_KBN { get { return this._shosuika_zero_inji_kbn; } set { if (value != this._shosuika_zero_inji_kbn) { this._shosuika_zero_inji_kbn = value; this.OnPropertyChanged(nameof(SHOSUIKA_ZERO_INJI_KBN)); } } } private int? _shosuika_zero_inji_kbn;

        /// <summary>
        /// SOTOLINESTYLE区分
        /// </summary>
        [DataMember]
        public int? SOTO_LINE_STYLE_KBN { get { return this._soto_line_style_kbn; } set { if (value != this._soto_line_style_kbn) { this._soto_line_style_kbn = value; this.OnPropertyChanged(nameof(SOTO_LINE_STYLE_KBN)); } } } private int? _soto_line_style_kbn;

        /// <summary>
        /// SUKEISANSHIKIGEDANフラグ
        /// </summary>
        [DataMember]
        public bool? SU_KEISANSHIKI_GEDAN_FLG { get { return this._su_keisanshiki_gedan_flg; } set { if (value != this._su_keisanshiki_gedan_flg) { this._su_keisanshiki_gedan_flg = value; this.OnPropertyChanged(nameof(SU_KEISANSHIKI_GEDAN_FLG)); } } } private bool? _su_keisanshiki_gedan_flg;

        /// <summary>
        /// SUKEISANSHIKIJODANフラグ
        /// </summary>
        [DataMember]
        public bool? SU_KEISANSHIKI_JODAN_FLG { get { return this._su_keisanshiki_jodan_flg; } set { if (value != this._su_keisanshiki_jodan_flg) { this._su_keisanshiki_jodan_flg = value; this.OnPropertyChanged(nameof(SU_KEISANSHIKI_JODAN_FLG)); } } } private bool? _su_keisanshiki_jodan_flg;

        /// <summary>
        /// SUPRTフラグ
        /// </summary>
        [DataMember]
        public bool? SU_PRT_FLG { get { return this._su_prt_flg; } set { if (value != this._su_prt_flg) { this._su_prt_flg = value; this.OnPropertyChanged(nameof(SU_PRT_FLG)); } } } private bool? _su_prt_flg;

        /// <summary>
        /// SURETSU名称
        /// </summary>
        [DataMember]
        public string SU_RETSU_NM { get { return this._su_retsu_nm; } set { if (value != this._su_retsu_nm) { this._su_retsu_nm = value; this.OnPropertyChanged(nameof(SU_RETSU_NM)); } } } private string _su_retsu_nm;

        /// <summary>
        /// SUSHOSUINJIフラグ
        /// </summary>
        [DataMember]
        public bool? SU_SHOSU_INJI_FLG { get { return this._su_shosu_inji_flg; } set { if (value != this._su_shosu_inji_flg) { this._su_shosu_inji_flg = value; this.OnPropertyChanged(nameof(SU_SHOSU_INJI_FLG)); } } } private bool? _su_shosu_inji_flg;

        /// <summary>
        /// SUZEROGYOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? SU_ZEROGYO_INJI_FLG { get { return this._su_zerogyo_inji_flg; } set { if (value != this._su_zerogyo_inji_flg) { this._su_zerogyo_inji_flg = value; this.OnPropertyChanged(nameof(SU_ZEROGYO_INJI_FLG)); } } } private bool? _su_zerogyo_inji_flg;

        /// <summary>
        /// 単位PRTフラグ
        /// </summary>
        [DataMember]
        public bool? TANI_PRT_FLG { get { return this._tani_prt_flg; } set { if (value != this._tani_prt_flg) { this._tani_prt_flg = value; this.OnPropertyChanged(nameof(TANI_PRT_FLG)); } } } private bool? _tani_prt_flg;

        /// <summary>
        /// 単位RETSU名称
        /// </summary>
        [DataMember]
        public string TANI_RETSU_NM { get { return this._tani_retsu_nm; } set { if (value != this._tani_retsu_nm) { this._tani_retsu_nm = value; this.OnPropertyChanged(nameof(TANI_RETSU_NM)); } } } private string _tani_retsu_nm;

        /// <summary>
        /// 単位SUINJIICHIフラグ
        /// </summary>
        [DataMember]
        public bool? TANI_SU_INJIICHI_FLG { get { return this._tani_su_injiichi_flg; } set { if (value != this._tani_su_injiichi_flg) { this._tani_su_injiichi_flg = value; this.OnPropertyChanged(nameof(TANI_SU_INJIICHI_FLG)); } } } private bool? _tani_su_injiichi_flg;

        /// <summary>
        /// 単価KGKUGIRIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_KG_KUGIRI_INJI_FLG { get { return this._tanka_kg_kugiri_inji_flg; } set { if (value != this._tanka_kg_kugiri_inji_flg) { this._tanka_kg_kugiri_inji_flg = value; this.OnPropertyChanged(nameof(TANKA_KG_KUGIRI_INJI_FLG)); } } } private bool? _tanka_kg_kugiri_inji_flg;

        /// <summary>
        /// 摘要DOITSUPAGEINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TEKIYO_DOITSUPAGE_INJI_FLG { get { return this._tekiyo_doitsupage_inji_flg; } set { if (value != this._tekiyo_doitsupage_inji_flg) { this._tekiyo_doitsupage_inji_flg = value; this.OnPropertyChanged(nameof(TEKIYO_DOITSUPAGE_INJI_FLG)); } } } private bool? _tekiyo_doitsupage_inji_flg;

        /// <summary>
        /// 摘要JOGEINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TEKIYO_JOGE_INJI_FLG { get { return this._tekiyo_joge_inji_flg; } set { if (value != this._tekiyo_joge_inji_flg) { this._tekiyo_joge_inji_flg = value; this.OnPropertyChanged(nameof(TEKIYO_JOGE_INJI_FLG)); } } } private bool? _tekiyo_joge_inji_flg;

        /// <summary>
        /// 摘要RETSU名称
        /// </summary>
        [DataMember]
        public string TEKIYO_RETSU_NM { get { return this._tekiyo_retsu_nm; } set { if (value != this._tekiyo_retsu_nm) { this._tekiyo_retsu_nm = value; this.OnPropertyChanged(nameof(TEKIYO_RETSU_NM)); } } } private string _tekiyo_retsu_nm;

        /// <summary>
        /// TEMPLATE区分
        /// </summary>
        [DataMember]
        public int? TEMPLATE_KBN { get { return this._template_kbn; } set { if (value != this._template_kbn) { this._template_kbn = value; this.OnPropertyChanged(nameof(TEMPLATE_KBN)); } } } private int? _template_kbn;

        /// <summary>
        /// TNPRTフラグ
        /// </summary>
        [DataMember]
        public bool? TN_PRT_FLG { get { return this._tn_prt_flg; } set { if (value != this._tn_prt_flg) { this._tn_prt_flg = value; this.OnPropertyChanged(nameof(TN_PRT_FLG)); } } } private bool? _tn_prt_flg;

        /// <summary>
        /// TNRETSU名称
        /// </summary>
        [DataMember]
        public string TN_RETSU_NM { get { return this._tn_retsu_nm; } set { if (value != this._tn_retsu_nm) { this._tn_retsu_nm = value; this.OnPropertyChanged(nameof(TN_RETSU_NM)); } } } private string _tn_retsu_nm;

        /// <summary>
        /// TSUBO単価RETSU名称
        /// </summary>
        [DataMember]
        public string TSUBO_TANKA_RETSU_NM { get { return this._tsubo_tanka_retsu_nm; } set { if (value != this._tsubo_tanka_retsu_nm) { this._tsubo_tanka_retsu_nm = value; this.OnPropertyChanged(nameof(TSUBO_TANKA_RETSU_NM)); } } } private string _tsubo_tanka_retsu_nm;

        /// <summary>
        /// 内訳HANISHITEI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_HANISHITEI_KBN { get { return this._uchiwake_hanishitei_kbn; } set { if (value != this._uchiwake_hanishitei_kbn) { this._uchiwake_hanishitei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_HANISHITEI_KBN)); } } } private int _uchiwake_hanishitei_kbn;

        /// <summary>
        /// 内訳OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? UCHIWAKE_OUTPUT_FLG { get { return this._uchiwake_output_flg; } set { if (value != this._uchiwake_output_flg) { this._uchiwake_output_flg = value; this.OnPropertyChanged(nameof(UCHIWAKE_OUTPUT_FLG)); } } } private bool? _uchiwake_output_flg;

        /// <summary>
        /// UCHIFOOTERCENTERDETAIL区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_CENTER_DETAIL_KBN { get { return this._uchi_footer_center_detail_kbn; } set { if (value != this._uchi_footer_center_detail_kbn) { this._uchi_footer_center_detail_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_CENTER_DETAIL_KBN)); } } } private int? _uchi_footer_center_detail_kbn;

        /// <summary>
        /// UCHIFOOTERCENTERINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_CENTER_INJI_KBN { get { return this._uchi_footer_center_inji_kbn; } set { if (value != this._uchi_footer_center_inji_kbn) { this._uchi_footer_center_inji_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_CENTER_INJI_KBN)); } } } private int _uchi_footer_center_inji_kbn;

        /// <summary>
        /// UCHIFOOTERCENTERMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_CENTER_MONGON { get { return this._uchi_footer_center_mongon; } set { if (value != this._uchi_footer_center_mongon) { this._uchi_footer_center_mongon = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_CENTER_MONGON)); } } } private string _uchi_footer_center_mongon;

        /// <summary>
        /// UCHIFOOTERCOMENT
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_COMENT { get { return this._uchi_footer_coment; } set { if (value != this._uchi_footer_coment) { this._uchi_footer_coment = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_COMENT)); } } } private string _uchi_footer_coment;

        /// <summary>
        /// UCHIFOOTERGAZOBINARY
        /// </summary>
        [DataMember]
        public byte[] UCHI_FOOTER_GAZO_BINARY { get { return this._uchi_footer_gazo_binary; } set { if (value != this._uchi_footer_gazo_binary) { this._uchi_footer_gazo_binary = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_GAZO_BINARY)); } } } private byte[] _uchi_footer_gazo_binary;

        /// <summary>
        /// UCHIFOOTERGAZOICHI
        /// </summary>
        [DataMember]
        public decimal? UCHI_FOOTER_GAZO_ICHI { get { return this._uchi_footer_gazo_ichi; } set { if (value != this._uchi_footer_gazo_ichi) { this._uchi_footer_gazo_ichi = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_GAZO_ICHI)); } } } private decimal? _uchi_footer_gazo_ichi;

        /// <summary>
        /// UCHIFOOTERLEFTDETAIL区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_LEFT_DETAIL_KBN { get { return this._uchi_footer_left_detail_kbn; } set { if (value != this._uchi_footer_left_detail_kbn) { this._uchi_footer_left_detail_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_LEFT_DETAIL_KBN)); } } } private int? _uchi_footer_left_detail_kbn;

        /// <summary>
        /// UCHIFOOTERLEFTINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_LEFT_INJI_KBN { get { return this._uchi_footer_left_inji_kbn; } set { if (value != this._uchi_footer_left_inji_kbn) { this._uchi_footer_left_inji_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_LEFT_INJI_KBN)); } } } private int _uchi_footer_left_inji_kbn;

        /// <summary>
        /// UCHIFOOTERLEFTMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_LEFT_MONGON { get { return this._uchi_footer_left_mongon; } set { if (value != this._uchi_footer_left_mongon) { this._uchi_footer_left_mongon = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_LEFT_MONGON)); } } } private string _uchi_footer_left_mongon;

        /// <summary>
        /// UCHIFOOTERPAGETYPE区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_PAGETYPE_KBN { get { return this._uchi_footer_pagetype_kbn; } set { if (value != this._uchi_footer_pagetype_kbn) { this._uchi_footer_pagetype_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_PAGETYPE_KBN)); } } } private int? _uchi_footer_pagetype_kbn;

        /// <summary>
        /// UCHIFOOTERRIGHTDETAIL区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_RIGHT_DETAIL_KBN { get { return this._uchi_footer_right_detail_kbn; } set { if (value != this._uchi_footer_right_detail_kbn) { this._uchi_footer_right_detail_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_RIGHT_DETAIL_KBN)); } } } private int? _uchi_footer_right_detail_kbn;

        /// <summary>
        /// UCHIFOOTERRIGHTINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_RIGHT_INJI_KBN { get { return this._uchi_footer_right_inji_kbn; } set { if (value != this._uchi_footer_right_inji_kbn) { this._uchi_footer_right_inji_kbn = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_RIGHT_INJI_KBN)); } } } private int _uchi_footer_right_inji_kbn;

        /// <summary>
        /// UCHIFOOTERRIGHTMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_RIGHT_MONGON { get { return this._uchi_footer_right_mongon; } set { if (value != this._uchi_footer_right_mongon) { this._uchi_footer_right_mongon = value; this.OnPropertyChanged(nameof(UCHI_FOOTER_RIGHT_MONGON)); } } } private string _uchi_footer_right_mongon;

        /// <summary>
        /// UCHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string UCHI_KEIGYO_HYOGEN_KBN { get { return this._uchi_keigyo_hyogen_kbn; } set { if (value != this._uchi_keigyo_hyogen_kbn) { this._uchi_keigyo_hyogen_kbn = value; this.OnPropertyChanged(nameof(UCHI_KEIGYO_HYOGEN_KBN)); } } } private string _uchi_keigyo_hyogen_kbn;

        /// <summary>
        /// UCHIKIGOINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_KIGO_INJI_KBN { get { return this._uchi_kigo_inji_kbn; } set { if (value != this._uchi_kigo_inji_kbn) { this._uchi_kigo_inji_kbn = value; this.OnPropertyChanged(nameof(UCHI_KIGO_INJI_KBN)); } } } private int _uchi_kigo_inji_kbn;

        /// <summary>
        /// UCHIKYOTSUKOHIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_KYOTSUKOHI_INJI_FLG { get { return this._uchi_kyotsukohi_inji_flg; } set { if (value != this._uchi_kyotsukohi_inji_flg) { this._uchi_kyotsukohi_inji_flg = value; this.OnPropertyChanged(nameof(UCHI_KYOTSUKOHI_INJI_FLG)); } } } private bool? _uchi_kyotsukohi_inji_flg;

        /// <summary>
        /// UCHILINESTYLE区分
        /// </summary>
        [DataMember]
        public int? UCHI_LINE_STYLE_KBN { get { return this._uchi_line_style_kbn; } set { if (value != this._uchi_line_style_kbn) { this._uchi_line_style_kbn = value; this.OnPropertyChanged(nameof(UCHI_LINE_STYLE_KBN)); } } } private int? _uchi_line_style_kbn;

        /// <summary>
        /// UCHISAISHUKEIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_SAISHUKEI_INJI_FLG { get { return this._uchi_saishukei_inji_flg; } set { if (value != this._uchi_saishukei_inji_flg) { this._uchi_saishukei_inji_flg = value; this.OnPropertyChanged(nameof(UCHI_SAISHUKEI_INJI_FLG)); } } } private bool? _uchi_saishukei_inji_flg;

        /// <summary>
        /// UCHITANIISHIKIHYOGEN区分
        /// </summary>
        [DataMember]
        public int UCHI_TANIISHIKI_HYOGEN_KBN { get { return this._uchi_taniishiki_hyogen_kbn; } set { if (value != this._uchi_taniishiki_hyogen_kbn) { this._uchi_taniishiki_hyogen_kbn = value; this.OnPropertyChanged(nameof(UCHI_TANIISHIKI_HYOGEN_KBN)); } } } private int _uchi_taniishiki_hyogen_kbn;

        /// <summary>
        /// UCHI単位DOJO区分
        /// </summary>
        [DataMember]
        public int UCHI_TANI_DOJO_KBN { get { return this._uchi_tani_dojo_kbn; } set { if (value != this._uchi_tani_dojo_kbn) { this._uchi_tani_dojo_kbn = value; this.OnPropertyChanged(nameof(UCHI_TANI_DOJO_KBN)); } } } private int _uchi_tani_dojo_kbn;

        /// <summary>
        /// UCHITITLE
        /// </summary>
        [DataMember]
        public string UCHI_TITLE { get { return this._uchi_title; } set { if (value != this._uchi_title) { this._uchi_title = value; this.OnPropertyChanged(nameof(UCHI_TITLE)); } } } private string _uchi_title;

        /// <summary>
        /// UCHITITLEPOS区分
        /// </summary>
        [DataMember]
        public int? UCHI_TITLE_POS_KBN { get { return this._uchi_title_pos_kbn; } set { if (value != this._uchi_title_pos_kbn) { this._uchi_title_pos_kbn = value; this.OnPropertyChanged(nameof(UCHI_TITLE_POS_KBN)); } } } private int? _uchi_title_pos_kbn;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// YOKOSHOOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? YOKOSHO_OUTPUT_FLG { get { return this._yokosho_output_flg; } set { if (value != this._yokosho_output_flg) { this._yokosho_output_flg = value; this.OnPropertyChanged(nameof(YOKOSHO_OUTPUT_FLG)); } } } private bool? _yokosho_output_flg;

        /// <summary>
        /// YOKOFONT区分
        /// </summary>
        [DataMember]
        public int? YOKO_FONT_KBN { get { return this._yoko_font_kbn; } set { if (value != this._yoko_font_kbn) { this._yoko_font_kbn = value; this.OnPropertyChanged(nameof(YOKO_FONT_KBN)); } } } private int? _yoko_font_kbn;
    }
}
