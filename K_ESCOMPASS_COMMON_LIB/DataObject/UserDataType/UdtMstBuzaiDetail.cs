using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材Detail
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 部材名称
        /// </summary>
        [DataMember]
        public string BUZAI_MEISHO { get { return this._buzai_meisho; } set { if (value != this._buzai_meisho) { this._buzai_meisho = value; this.OnPropertyChanged(nameof(BUZAI_MEISHO)); } } } private string _buzai_meisho;

        /// <summary>
        /// CHOTATSU分類コード
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_CD { get { return this._chotatsu_bunrui_cd; } set { if (value != this._chotatsu_bunrui_cd) { this._chotatsu_bunrui_cd = value; this.OnPropertyChanged(nameof(CHOTATSU_BUNRUI_CD)); } } } private string _chotatsu_bunrui_cd;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private string _create_dt;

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
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public int DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private int _delete_flg;

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get { return this._del_flg; } set { if (value != this._del_flg) { this._del_flg = value; this.OnPropertyChanged(nameof(DEL_FLG)); } } } private string _del_flg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_TAISHOGAI_FLG { get { return this._fukugo_taishogai_flg; } set { if (value != this._fukugo_taishogai_flg) { this._fukugo_taishogai_flg = value; this.OnPropertyChanged(nameof(FUKUGO_TAISHOGAI_FLG)); } } } private bool? _fukugo_taishogai_flg;

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get { return this._hasu_chosei_cd; } set { if (value != this._hasu_chosei_cd) { this._hasu_chosei_cd = value; this.OnPropertyChanged(nameof(HASU_CHOSEI_CD)); } } } private string _hasu_chosei_cd;

        /// <summary>
        /// HOKYURT
        /// </summary>
        [DataMember]
        public decimal? HOKYU_RT { get { return this._hokyu_rt; } set { if (value != this._hokyu_rt) { this._hokyu_rt = value; this.OnPropertyChanged(nameof(HOKYU_RT)); } } } private decimal? _hokyu_rt;

        /// <summary>
        /// INJI一式SHIKIBETSU区分
        /// </summary>
        [DataMember]
        public int? INJI_ISHIKI_SHIKIBETSU_KBN { get { return this._inji_ishiki_shikibetsu_kbn; } set { if (value != this._inji_ishiki_shikibetsu_kbn) { this._inji_ishiki_shikibetsu_kbn = value; this.OnPropertyChanged(nameof(INJI_ISHIKI_SHIKIBETSU_KBN)); } } } private int? _inji_ishiki_shikibetsu_kbn;

        /// <summary>
        /// INSERTコード
        /// </summary>
        [DataMember]
        public string INSERT_CD { get { return this._insert_cd; } set { if (value != this._insert_cd) { this._insert_cd = value; this.OnPropertyChanged(nameof(INSERT_CD)); } } } private string _insert_cd;

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public decimal? JURYO { get { return this._juryo; } set { if (value != this._juryo) { this._juryo = value; this.OnPropertyChanged(nameof(JURYO)); } } } private decimal? _juryo;

        /// <summary>
        /// KAI種別区分
        /// </summary>
        [DataMember]
        public int? KAI_SHUBETSU_KBN { get { return this._kai_shubetsu_kbn; } set { if (value != this._kai_shubetsu_kbn) { this._kai_shubetsu_kbn = value; this.OnPropertyChanged(nameof(KAI_SHUBETSU_KBN)); } } } private int? _kai_shubetsu_kbn;

        /// <summary>
        /// KEISANBUNKI区分
        /// </summary>
        [DataMember]
        public int? KEISAN_BUNKI_KBN { get { return this._keisan_bunki_kbn; } set { if (value != this._keisan_bunki_kbn) { this._keisan_bunki_kbn = value; this.OnPropertyChanged(nameof(KEISAN_BUNKI_KBN)); } } } private int? _keisan_bunki_kbn;

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get { return this._kei_kbn; } set { if (value != this._kei_kbn) { this._kei_kbn = value; this.OnPropertyChanged(nameof(KEI_KBN)); } } } private int? _kei_kbn;

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get { return this._kin_hasu_chosei_cd; } set { if (value != this._kin_hasu_chosei_cd) { this._kin_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(KIN_HASU_CHOSEI_CD)); } } } private string _kin_hasu_chosei_cd;

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get { return this._kobetu_kbn; } set { if (value != this._kobetu_kbn) { this._kobetu_kbn = value; this.OnPropertyChanged(nameof(KOBETU_KBN)); } } } private string _kobetu_kbn;

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public decimal? KOKEI { get { return this._kokei; } set { if (value != this._kokei) { this._kokei = value; this.OnPropertyChanged(nameof(KOKEI)); } } } private decimal? _kokei;

        /// <summary>
        /// KUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool? KUMIAWASE_BUZAI_FLG { get { return this._kumiawase_buzai_flg; } set { if (value != this._kumiawase_buzai_flg) { this._kumiawase_buzai_flg = value; this.OnPropertyChanged(nameof(KUMIAWASE_BUZAI_FLG)); } } } private bool? _kumiawase_buzai_flg;

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get { return this._meisai_comment; } set { if (value != this._meisai_comment) { this._meisai_comment = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT)); } } } private string _meisai_comment;

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get { return this._meisai_comment_2; } set { if (value != this._meisai_comment_2) { this._meisai_comment_2 = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_2)); } } } private string _meisai_comment_2;

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get { return this._meisai_comment_color; } set { if (value != this._meisai_comment_color) { this._meisai_comment_color = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_COLOR)); } } } private int? _meisai_comment_color;

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR_2 { get { return this._meisai_comment_color_2; } set { if (value != this._meisai_comment_color_2) { this._meisai_comment_color_2 = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_COLOR_2)); } } } private int? _meisai_comment_color_2;

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SHUBETSU_KBN { get { return this._meisai_shubetsu_kbn; } set { if (value != this._meisai_shubetsu_kbn) { this._meisai_shubetsu_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SHUBETSU_KBN)); } } } private int? _meisai_shubetsu_kbn;

        /// <summary>
        /// 名称分類コード
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_CD { get { return this._meisho_bunrui_cd; } set { if (value != this._meisho_bunrui_cd) { this._meisho_bunrui_cd = value; this.OnPropertyChanged(nameof(MEISHO_BUNRUI_CD)); } } } private string _meisho_bunrui_cd;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get { return this._meisho_nm; } set { if (value != this._meisho_nm) { this._meisho_nm = value; this.OnPropertyChanged(nameof(MEISHO_NM)); } } } private string _meisho_nm;

        /// <summary>
        /// MOTO明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MOTO_MEISAI_KIN_UCHI_KBN { get { return this._moto_meisai_kin_uchi_kbn; } set { if (value != this._moto_meisai_kin_uchi_kbn) { this._moto_meisai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(MOTO_MEISAI_KIN_UCHI_KBN)); } } } private int? _moto_meisai_kin_uchi_kbn;

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public decimal? SHUCHO { get { return this._shucho; } set { if (value != this._shucho) { this._shucho = value; this.OnPropertyChanged(nameof(SHUCHO)); } } } private decimal? _shucho;

        /// <summary>
        /// 集計10コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_10_CODE_TXT { get { return this._shukei_10_code_txt; } set { if (value != this._shukei_10_code_txt) { this._shukei_10_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_10_CODE_TXT)); } } } private string _shukei_10_code_txt;

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get { return this._shukei_1_code_txt; } set { if (value != this._shukei_1_code_txt) { this._shukei_1_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_1_CODE_TXT)); } } } private string _shukei_1_code_txt;

        /// <summary>
        /// 集計2コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_2_CODE_TXT { get { return this._shukei_2_code_txt; } set { if (value != this._shukei_2_code_txt) { this._shukei_2_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_2_CODE_TXT)); } } } private string _shukei_2_code_txt;

        /// <summary>
        /// 集計3コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_3_CODE_TXT { get { return this._shukei_3_code_txt; } set { if (value != this._shukei_3_code_txt) { this._shukei_3_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_3_CODE_TXT)); } } } private string _shukei_3_code_txt;

        /// <summary>
        /// 集計4コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_4_CODE_TXT { get { return this._shukei_4_code_txt; } set { if (value != this._shukei_4_code_txt) { this._shukei_4_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_4_CODE_TXT)); } } } private string _shukei_4_code_txt;

        /// <summary>
        /// 集計5コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_5_CODE_TXT { get { return this._shukei_5_code_txt; } set { if (value != this._shukei_5_code_txt) { this._shukei_5_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_5_CODE_TXT)); } } } private string _shukei_5_code_txt;

        /// <summary>
        /// 集計6コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_6_CODE_TXT { get { return this._shukei_6_code_txt; } set { if (value != this._shukei_6_code_txt) { this._shukei_6_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_6_CODE_TXT)); } } } private string _shukei_6_code_txt;

        /// <summary>
        /// 集計7コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_7_CODE_TXT { get { return this._shukei_7_code_txt; } set { if (value != this._shukei_7_code_txt) { this._shukei_7_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_7_CODE_TXT)); } } } private string _shukei_7_code_txt;

        /// <summary>
        /// 集計8コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_8_CODE_TXT { get { return this._shukei_8_code_txt; } set { if (value != this._shukei_8_code_txt) { this._shukei_8_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_8_CODE_TXT)); } } } private string _shukei_8_code_txt;

        /// <summary>
        /// 集計9コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_9_CODE_TXT { get { return this._shukei_9_code_txt; } set { if (value != this._shukei_9_code_txt) { this._shukei_9_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_9_CODE_TXT)); } } } private string _shukei_9_code_txt;

        /// <summary>
        /// SOZAIKIKI区分
        /// </summary>
        [DataMember]
        public int? SOZAI_KIKI_KBN { get { return this._sozai_kiki_kbn; } set { if (value != this._sozai_kiki_kbn) { this._sozai_kiki_kbn = value; this.OnPropertyChanged(nameof(SOZAI_KIKI_KBN)); } } } private int? _sozai_kiki_kbn;

        /// <summary>
        /// 数量KETA区分
        /// </summary>
        [DataMember]
        public int? SURYO_KETA_KBN { get { return this._suryo_keta_kbn; } set { if (value != this._suryo_keta_kbn) { this._suryo_keta_kbn = value; this.OnPropertyChanged(nameof(SURYO_KETA_KBN)); } } } private int? _suryo_keta_kbn;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get { return this._tei_kakeritsu_cd; } set { if (value != this._tei_kakeritsu_cd) { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); } } } private string _tei_kakeritsu_cd;

        /// <summary>
        /// TEI明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? TEI_MEISAI_KIN_UCHI_KBN { get { return this._tei_meisai_kin_uchi_kbn; } set { if (value != this._tei_meisai_kin_uchi_kbn) { this._tei_meisai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(TEI_MEISAI_KIN_UCHI_KBN)); } } } private int? _tei_meisai_kin_uchi_kbn;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// 摘要コードORG
        /// </summary>
        [DataMember]
        public string TEKIYO_CD_ORG { get { return this._tekiyo_cd_org; } set { if (value != this._tekiyo_cd_org) { this._tekiyo_cd_org = value; this.OnPropertyChanged(nameof(TEKIYO_CD_ORG)); } } } private string _tekiyo_cd_org;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private string _update_dt;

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
        /// UPDCNT
        /// </summary>
        [DataMember]
        public int UPD_CNT { get { return this._upd_cnt; } set { if (value != this._upd_cnt) { this._upd_cnt = value; this.OnPropertyChanged(nameof(UPD_CNT)); } } } private int _upd_cnt;

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get { return this._uwagaki_kbn; } set { if (value != this._uwagaki_kbn) { this._uwagaki_kbn = value; this.OnPropertyChanged(nameof(UWAGAKI_KBN)); } } } private int? _uwagaki_kbn;
    }
}
