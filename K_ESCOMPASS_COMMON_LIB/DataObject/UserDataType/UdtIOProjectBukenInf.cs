/*
 * Holds one IOプロジェクト物件Inf record as a data-contract object with a long list of string, int?,
 * decimal?, bool?, DateTime? and bool fields. Many of them form numbered series, such as the _1/_2
 * pairs and the 1–10 SOKATSU_TOBETSU groups. Every setter compares the incoming value with its
 * backing field and calls OnPropertyChanged with the property name only on a change. For strings
 * and nullable types that comparison is by value. For the object-typed KYODO_KIGYOTAI_NO, !=
 * compares references, so assigning an equal but separately boxed value still notifies.
 * BUNSEKI_HYO_HIKAKU_FLG and SOKATSU_TOBETSU_ARARI_FLG are plain bool, so they start as false
 * rather than null. Instances come from the empty constructor or from a copy of any source object,
 * and they can be duplicated with GetCopy or turned into a list-row type with GetDownCast.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOプロジェクト物件Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOProjectBukenInf : KUserDataTypeBase
    {
        /// <summary>
        /// BUKENBRANCHCODETXT
        /// </summary>
        [DataMember]
        public string BUKENBRANCHCODE_TXT { get { return this._bukenbranchcode_txt; } set { if (value != this._bukenbranchcode_txt) { this._bukenbranchcode_txt = value; this.OnPropertyChanged(nameof(BUKENBRANCHCODE_TXT)); } } } private string _bukenbranchcode_txt;

        /// <summary>
        /// BUKENCODETXT
        /// </summary>
        [DataMember]
        public string BUKENCODE_TXT { get { return this._bukencode_txt; } set { if (value != this._bukencode_txt) { this._bukencode_txt = value; this.OnPropertyChanged(nameof(BUKENCODE_TXT)); } } } private string _bukencode_txt;

        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BUKEN_CD { get { return this._buken_cd; } set { if (value != this._buken_cd) { this._buken_cd = value; this.OnPropertyChanged(nameof(BUKEN_CD)); } } } private string _buken_cd;

        /// <summary>
        /// 物件EDANo
        /// </summary>
        [DataMember]
        public int? BUKEN_EDA_NO { get { return this._buken_eda_no; } set { if (value != this._buken_eda_no) { this._buken_eda_no = value; this.OnPropertyChanged(nameof(BUKEN_EDA_NO)); } } } private int? _buken_eda_no;

        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get { return this._buken_id; } set { if (value != this._buken_id) { this._buken_id = value; this.OnPropertyChanged(nameof(BUKEN_ID)); } } } private string _buken_id;

        /// <summary>
        /// 物件IDTXT
        /// </summary>
        [DataMember]
        public string BUKEN_ID_TXT { get { return this._buken_id_txt; } set { if (value != this._buken_id_txt) { this._buken_id_txt = value; this.OnPropertyChanged(nameof(BUKEN_ID_TXT)); } } } private string _buken_id_txt;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get { return this._buken_nm; } set { if (value != this._buken_nm) { this._buken_nm = value; this.OnPropertyChanged(nameof(BUKEN_NM)); } } } private string _buken_nm;

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BUKEN_NM_1 { get { return this._buken_nm_1; } set { if (value != this._buken_nm_1) { this._buken_nm_1 = value; this.OnPropertyChanged(nameof(BUKEN_NM_1)); } } } private string _buken_nm_1;

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BUKEN_NM_2 { get { return this._buken_nm_2; } set { if (value != this._buken_nm_2) { this._buken_nm_2 = value; this.OnPropertyChanged(nameof(BUKEN_NM_2)); } } } private string _buken_nm_2;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 物件TANTOLOGINID
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_LOGIN_ID { get { return this._buken_tanto_login_id; } set { if (value != this._buken_tanto_login_id) { this._buken_tanto_login_id = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_LOGIN_ID)); } } } private string _buken_tanto_login_id;

        /// <summary>
        /// 物件TANTO名称
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_NM { get { return this._buken_tanto_nm; } set { if (value != this._buken_tanto_nm) { this._buken_tanto_nm = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_NM)); } } } private string _buken_tanto_nm;

        /// <summary>
        /// BUNSEKIHYOHIKAKUフラグ
        /// </summary>
        [DataMember]
        public bool BUNSEKI_HYO_HIKAKU_FLG { get { return this._bunseki_hyo_hikaku_flg; } set { if (value != this._bunseki_hyo_hikaku_flg) { this._bunseki_hyo_hikaku_flg = value; this.OnPropertyChanged(nameof(BUNSEKI_HYO_HIKAKU_FLG)); } } } private bool _bunseki_hyo_hikaku_flg;

        /// <summary>
        /// CHAKONEN
        /// </summary>
        [DataMember]
        public string CHAKO_NEN { get { return this._chako_nen; } set { if (value != this._chako_nen) { this._chako_nen = value; this.OnPropertyChanged(nameof(CHAKO_NEN)); } } } private string _chako_nen;

        /// <summary>
        /// CHAKONENGETSUHYOGEN名称
        /// </summary>
        [DataMember]
        public string CHAKO_NENGETSU_HYOGEN_NM { get { return this._chako_nengetsu_hyogen_nm; } set { if (value != this._chako_nengetsu_hyogen_nm) { this._chako_nengetsu_hyogen_nm = value; this.OnPropertyChanged(nameof(CHAKO_NENGETSU_HYOGEN_NM)); } } } private string _chako_nengetsu_hyogen_nm;

        /// <summary>
        /// CHAKONICHI
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI { get { return this._chako_nichi; } set { if (value != this._chako_nichi) { this._chako_nichi = value; this.OnPropertyChanged(nameof(CHAKO_NICHI)); } } } private string _chako_nichi;

        /// <summary>
        /// CHAKOTSUKI
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI { get { return this._chako_tsuki; } set { if (value != this._chako_tsuki) { this._chako_tsuki = value; this.OnPropertyChanged(nameof(CHAKO_TSUKI)); } } } private string _chako_tsuki;

        /// <summary>
        /// CHIJOKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIJO_KAI_SU { get { return this._chijo_kai_su; } set { if (value != this._chijo_kai_su) { this._chijo_kai_su = value; this.OnPropertyChanged(nameof(CHIJO_KAI_SU)); } } } private decimal? _chijo_kai_su;

        /// <summary>
        /// CHIKAKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIKA_KAI_SU { get { return this._chika_kai_su; } set { if (value != this._chika_kai_su) { this._chika_kai_su = value; this.OnPropertyChanged(nameof(CHIKA_KAI_SU)); } } } private decimal? _chika_kai_su;

        /// <summary>
        /// CHOHYOPRINTフラグ
        /// </summary>
        [DataMember]
        public string CHOHYO_PRINT_FLG { get { return this._chohyo_print_flg; } set { if (value != this._chohyo_print_flg) { this._chohyo_print_flg = value; this.OnPropertyChanged(nameof(CHOHYO_PRINT_FLG)); } } } private string _chohyo_print_flg;

        /// <summary>
        /// COMMENT1
        /// </summary>
        [DataMember]
        public string COMMENT_1 { get { return this._comment_1; } set { if (value != this._comment_1) { this._comment_1 = value; this.OnPropertyChanged(nameof(COMMENT_1)); } } } private string _comment_1;

        /// <summary>
        /// COMMENT2
        /// </summary>
        [DataMember]
        public string COMMENT_2 { get { return this._comment_2; } set { if (value != this._comment_2) { this._comment_2 = value; this.OnPropertyChanged(nameof(COMMENT_2)); } } } private string _comment_2;

        /// <summary>
        /// COMMENT3
        /// </summary>
        [DataMember]
        public string COMMENT_3 { get { return this._comment_3; } set { if (value != this._comment_3) { this._comment_3 = value; this.OnPropertyChanged(nameof(COMMENT_3)); } } } private string _comment_3;

        /// <summary>
        /// COMMENT4
        /// </summary>
        [DataMember]
        public string COMMENT_4 { get { return this._comment_4; } set { if (value != this._comment_4) { this._comment_4 = value; this.OnPropertyChanged(nameof(COMMENT_4)); } } } private string _comment_4;

        /// <summary>
        /// COMMENT備考
        /// </summary>
        [DataMember]
        public string COMMENT_BIKO { get { return this._comment_biko; } set { if (value != this._comment_biko) { this._comment_biko = value; this.OnPropertyChanged(nameof(COMMENT_BIKO)); } } } private string _comment_biko;

        /// <summary>
        /// ChildrenBukens
        /// </summary>
        [DataMember]
        public string ChildrenBukens { get { return this._childrenBukens; } set { if (value != this._childrenBukens) { this._childrenBukens = value; this.OnPropertyChanged(nameof(ChildrenBukens)); } } } private string _childrenBukens;

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool? _delete_flg;

        /// <summary>
        /// DENKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_LOGIN_ID { get { return this._denki_tanto_login_id; } set { if (value != this._denki_tanto_login_id) { this._denki_tanto_login_id = value; this.OnPropertyChanged(nameof(DENKI_TANTO_LOGIN_ID)); } } } private string _denki_tanto_login_id;

        /// <summary>
        /// DENKITANTO名称
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_NM { get { return this._denki_tanto_nm; } set { if (value != this._denki_tanto_nm) { this._denki_tanto_nm = value; this.OnPropertyChanged(nameof(DENKI_TANTO_NM)); } } } private string _denki_tanto_nm;

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get { return this._eda_no; } set { if (value != this._eda_no) { this._eda_no = value; this.OnPropertyChanged(nameof(EDA_NO)); } } } private int? _eda_no;

        /// <summary>
        /// EDIT区分
        /// </summary>
        [DataMember]
        public string EDIT_KBN { get { return this._edit_kbn; } set { if (value != this._edit_kbn) { this._edit_kbn = value; this.OnPropertyChanged(nameof(EDIT_KBN)); } } } private string _edit_kbn;

        /// <summary>
        /// EISEITANTOLOGINID
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_LOGIN_ID { get { return this._eisei_tanto_login_id; } set { if (value != this._eisei_tanto_login_id) { this._eisei_tanto_login_id = value; this.OnPropertyChanged(nameof(EISEI_TANTO_LOGIN_ID)); } } } private string _eisei_tanto_login_id;

        /// <summary>
        /// EISEITANTO名称
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_NM { get { return this._eisei_tanto_nm; } set { if (value != this._eisei_tanto_nm) { this._eisei_tanto_nm = value; this.OnPropertyChanged(nameof(EISEI_TANTO_NM)); } } } private string _eisei_tanto_nm;

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get { return this._estimate_no; } set { if (value != this._estimate_no) { this._estimate_no = value; this.OnPropertyChanged(nameof(ESTIMATE_NO)); } } } private int? _estimate_no;

        /// <summary>
        /// FOLDERPATHTXT
        /// </summary>
        [DataMember]
        public string FOLDERPATH_TXT { get { return this._folderpath_txt; } set { if (value != this._folderpath_txt) { this._folderpath_txt = value; this.OnPropertyChanged(nameof(FOLDERPATH_TXT)); } } } private string _folderpath_txt;

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_FLG { get { return this._fukugo_flg; } set { if (value != this._fukugo_flg) { this._fukugo_flg = value; this.OnPropertyChanged(nameof(FUKUGO_FLG)); } } } private bool? _fukugo_flg;

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get { return this._gaibu_grade_nm; } set { if (value != this._gaibu_grade_nm) { this._gaibu_grade_nm = value; this.OnPropertyChanged(nameof(GAIBU_GRADE_NM)); } } } private string _gaibu_grade_nm;

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get { return this._hachusaki_nm; } set { if (value != this._hachusaki_nm) { this._hachusaki_nm = value; this.OnPropertyChanged(nameof(HACHUSAKI_NM)); } } } private string _hachusaki_nm;

        /// <summary>
        /// HAITAモード区分
        /// </summary>
        [DataMember]
        public int? HAITA_MODE_KBN { get { return this._haita_mode_kbn; } set { if (value != this._haita_mode_kbn) { this._haita_mode_kbn = value; this.OnPropertyChanged(nameof(HAITA_MODE_KBN)); } } } private int? _haita_mode_kbn;

        /// <summary>
        /// HATTYUSYA名称
        /// </summary>
        [DataMember]
        public string HATTYUSYA_NM { get { return this._hattyusya_nm; } set { if (value != this._hattyusya_nm) { this._hattyusya_nm = value; this.OnPropertyChanged(nameof(HATTYUSYA_NM)); } } } private string _hattyusya_nm;

        /// <summary>
        /// HATTYUKOSYUKOI区分
        /// </summary>
        [DataMember]
        public string HATTYU_KOSYUKOI_KBN { get { return this._hattyu_kosyukoi_kbn; } set { if (value != this._hattyu_kosyukoi_kbn) { this._hattyu_kosyukoi_kbn = value; this.OnPropertyChanged(nameof(HATTYU_KOSYUKOI_KBN)); } } } private string _hattyu_kosyukoi_kbn;

        /// <summary>
        /// INSATSUSORTORDER
        /// </summary>
        [DataMember]
        public string INSATSU_SORT_ORDER { get { return this._insatsu_sort_order; } set { if (value != this._insatsu_sort_order) { this._insatsu_sort_order = value; this.OnPropertyChanged(nameof(INSATSU_SORT_ORDER)); } } } private string _insatsu_sort_order;

        /// <summary>
        /// IOプロジェクト物件Setting
        /// </summary>
        [DataMember]
        public string IOProjectBukenSetting { get { return this._iOProjectBukenSetting; } set { if (value != this._iOProjectBukenSetting) { this._iOProjectBukenSetting = value; this.OnPropertyChanged(nameof(IOProjectBukenSetting)); } } } private string _iOProjectBukenSetting;

        /// <summary>
        /// JUCHUGUMIコード
        /// </summary>
        [DataMember]
        public string JUCHU_GUMI_CD { get { return this._juchu_gumi_cd; } set { if (value != this._juchu_gumi_cd) { this._juchu_gumi_cd = value; this.OnPropertyChanged(nameof(JUCHU_GUMI_CD)); } } } private string _juchu_gumi_cd;

        /// <summary>
        /// JUCHUKENMEI
        /// </summary>
        [DataMember]
        public string JUCHU_KENMEI { get { return this._juchu_kenmei; } set { if (value != this._juchu_kenmei) { this._juchu_kenmei = value; this.OnPropertyChanged(nameof(JUCHU_KENMEI)); } } } private string _juchu_kenmei;

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKU { get { return this._juchu_kigohokukikaku; } set { if (value != this._juchu_kigohokukikaku) { this._juchu_kigohokukikaku = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKU)); } } } private string _juchu_kigohokukikaku;

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKUARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKUARI { get { return this._juchu_kigohokukikakuari; } set { if (value != this._juchu_kigohokukikakuari) { this._juchu_kigohokukikakuari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKUARI)); } } } private string _juchu_kigohokukikakuari;

        /// <summary>
        /// JUCHUKIGOHOKUSARIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARIARI { get { return this._juchu_kigohokusariari; } set { if (value != this._juchu_kigohokusariari) { this._juchu_kigohokusariari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARIARI)); } } } private string _juchu_kigohokusariari;

        /// <summary>
        /// JUCHUKIGOHOKUSARISU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARISU { get { return this._juchu_kigohokusarisu; } set { if (value != this._juchu_kigohokusarisu) { this._juchu_kigohokusarisu = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARISU)); } } } private string _juchu_kigohokusarisu;

        /// <summary>
        /// JUCHUKIGOHOKUSHAPE
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSHAPE { get { return this._juchu_kigohokushape; } set { if (value != this._juchu_kigohokushape) { this._juchu_kigohokushape = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSHAPE)); } } } private string _juchu_kigohokushape;

        /// <summary>
        /// JUCHUKIGOHOKUTIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUTIARI { get { return this._juchu_kigohokutiari; } set { if (value != this._juchu_kigohokutiari) { this._juchu_kigohokutiari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUTIARI)); } } } private string _juchu_kigohokutiari;

        /// <summary>
        /// JUCHUNo
        /// </summary>
        [DataMember]
        public int? JUCHU_NO { get { return this._juchu_no; } set { if (value != this._juchu_no) { this._juchu_no = value; this.OnPropertyChanged(nameof(JUCHU_NO)); } } } private int? _juchu_no;

        /// <summary>
        /// JUCHUSEIZONo
        /// </summary>
        [DataMember]
        public int? JUCHU_SEIZO_NO { get { return this._juchu_seizo_no; } set { if (value != this._juchu_seizo_no) { this._juchu_seizo_no = value; this.OnPropertyChanged(nameof(JUCHU_SEIZO_NO)); } } } private int? _juchu_seizo_no;

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public decimal? JUKO_SU { get { return this._juko_su; } set { if (value != this._juko_su) { this._juko_su = value; this.OnPropertyChanged(nameof(JUKO_SU)); } } } private decimal? _juko_su;

        /// <summary>
        /// JV名称
        /// </summary>
        [DataMember]
        public string JV_NM { get { return this._jv_nm; } set { if (value != this._jv_nm) { this._jv_nm = value; this.OnPropertyChanged(nameof(JV_NM)); } } } private string _jv_nm;

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public decimal? KAIDAKA { get { return this._kaidaka; } set { if (value != this._kaidaka) { this._kaidaka = value; this.OnPropertyChanged(nameof(KAIDAKA)); } } } private decimal? _kaidaka;

        /// <summary>
        /// KANMIN名称
        /// </summary>
        [DataMember]
        public string KANMIN_NM { get { return this._kanmin_nm; } set { if (value != this._kanmin_nm) { this._kanmin_nm = value; this.OnPropertyChanged(nameof(KANMIN_NM)); } } } private string _kanmin_nm;

        /// <summary>
        /// KANSEINEN
        /// </summary>
        [DataMember]
        public string KANSEI_NEN { get { return this._kansei_nen; } set { if (value != this._kansei_nen) { this._kansei_nen = value; this.OnPropertyChanged(nameof(KANSEI_NEN)); } } } private string _kansei_nen;

        /// <summary>
        /// KANSEINENGETSUHYOGEN名称
        /// </summary>
        [DataMember]
        public string KANSEI_NENGETSU_HYOGEN_NM { get { return this._kansei_nengetsu_hyogen_nm; } set { if (value != this._kansei_nengetsu_hyogen_nm) { this._kansei_nengetsu_hyogen_nm = value; this.OnPropertyChanged(nameof(KANSEI_NENGETSU_HYOGEN_NM)); } } } private string _kansei_nengetsu_hyogen_nm;

        /// <summary>
        /// KANSEINICHI
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI { get { return this._kansei_nichi; } set { if (value != this._kansei_nichi) { this._kansei_nichi = value; this.OnPropertyChanged(nameof(KANSEI_NICHI)); } } } private string _kansei_nichi;

        /// <summary>
        /// KANSEITSUKI
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI { get { return this._kansei_tsuki; } set { if (value != this._kansei_tsuki) { this._kansei_tsuki = value; this.OnPropertyChanged(nameof(KANSEI_TSUKI)); } } } private string _kansei_tsuki;

        /// <summary>
        /// KANZAN区分
        /// </summary>
        [DataMember]
        public int? KANZAN_KBN { get { return this._kanzan_kbn; } set { if (value != this._kanzan_kbn) { this._kanzan_kbn = value; this.OnPropertyChanged(nameof(KANZAN_KBN)); } } } private int? _kanzan_kbn;

        /// <summary>
        /// KEIJOGRPID
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_ID { get { return this._keijo_grp_id; } set { if (value != this._keijo_grp_id) { this._keijo_grp_id = value; this.OnPropertyChanged(nameof(KEIJO_GRP_ID)); } } } private string _keijo_grp_id;

        /// <summary>
        /// KENCHIKUCHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUCHI_NM { get { return this._kenchikuchi_nm; } set { if (value != this._kenchikuchi_nm) { this._kenchikuchi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUCHI_NM)); } } } private string _kenchikuchi_nm;

        /// <summary>
        /// KENCHIKUNUSHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUNUSHI_NM { get { return this._kenchikunushi_nm; } set { if (value != this._kenchikunushi_nm) { this._kenchikunushi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUNUSHI_NM)); } } } private string _kenchikunushi_nm;

        /// <summary>
        /// KENCHIKUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? KENCHIKU_MENSEKI { get { return this._kenchiku_menseki; } set { if (value != this._kenchiku_menseki) { this._kenchiku_menseki = value; this.OnPropertyChanged(nameof(KENCHIKU_MENSEKI)); } } } private decimal? _kenchiku_menseki;

        /// <summary>
        /// KENCHIKUTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_LOGIN_ID { get { return this._kenchiku_tanto_login_id; } set { if (value != this._kenchiku_tanto_login_id) { this._kenchiku_tanto_login_id = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_LOGIN_ID)); } } } private string _kenchiku_tanto_login_id;

        /// <summary>
        /// KENCHIKUTANTO名称
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_NM { get { return this._kenchiku_tanto_nm; } set { if (value != this._kenchiku_tanto_nm) { this._kenchiku_tanto_nm = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_NM)); } } } private string _kenchiku_tanto_nm;

        /// <summary>
        /// KENSETSUGENコード
        /// </summary>
        [DataMember]
        public string KENSETSU_GEN_CD { get { return this._kensetsu_gen_cd; } set { if (value != this._kensetsu_gen_cd) { this._kensetsu_gen_cd = value; this.OnPropertyChanged(nameof(KENSETSU_GEN_CD)); } } } private string _kensetsu_gen_cd;

        /// <summary>
        /// KINO名称1
        /// </summary>
        [DataMember]
        public string KINO_NM_1 { get { return this._kino_nm_1; } set { if (value != this._kino_nm_1) { this._kino_nm_1 = value; this.OnPropertyChanged(nameof(KINO_NM_1)); } } } private string _kino_nm_1;

        /// <summary>
        /// KINO名称2
        /// </summary>
        [DataMember]
        public string KINO_NM_2 { get { return this._kino_nm_2; } set { if (value != this._kino_nm_2) { this._kino_nm_2 = value; this.OnPropertyChanged(nameof(KINO_NM_2)); } } } private string _kino_nm_2;

        /// <summary>
        /// KINO名称3
        /// </summary>
        [DataMember]
        public string KINO_NM_3 { get { return this._kino_nm_3; } set { if (value != this._kino_nm_3) { this._kino_nm_3 = value; this.OnPropertyChanged(nameof(KINO_NM_3)); } } } private string _kino_nm_3;

        /// <summary>
        /// KINOSU1
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_1 { get { return this._kino_su_1; } set { if (value != this._kino_su_1) { this._kino_su_1 = value; this.OnPropertyChanged(nameof(KINO_SU_1)); } } } private decimal? _kino_su_1;

        /// <summary>
        /// KINOSU2
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_2 { get { return this._kino_su_2; } set { if (value != this._kino_su_2) { this._kino_su_2 = value; this.OnPropertyChanged(nameof(KINO_SU_2)); } } } private decimal? _kino_su_2;

        /// <summary>
        /// KINOSU3
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_3 { get { return this._kino_su_3; } set { if (value != this._kino_su_3) { this._kino_su_3 = value; this.OnPropertyChanged(nameof(KINO_SU_3)); } } } private decimal? _kino_su_3;

        /// <summary>
        /// KJSBUKENKENSAKUキー1
        /// </summary>
        [DataMember]
        public string KJ_SBUKEN_KENSAKU_KEY_1 { get { return this._kj_sbuken_kensaku_key_1; } set { if (value != this._kj_sbuken_kensaku_key_1) { this._kj_sbuken_kensaku_key_1 = value; this.OnPropertyChanged(nameof(KJ_SBUKEN_KENSAKU_KEY_1)); } } } private string _kj_sbuken_kensaku_key_1;

        /// <summary>
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get { return this._kojibasho; } set { if (value != this._kojibasho) { this._kojibasho = value; this.OnPropertyChanged(nameof(KOJIBASHO)); } } } private string _kojibasho;

        /// <summary>
        /// 工事NAME1
        /// </summary>
        [DataMember]
        public string KOJI_NAME1 { get { return this._koji_name1; } set { if (value != this._koji_name1) { this._koji_name1 = value; this.OnPropertyChanged(nameof(KOJI_NAME1)); } } } private string _koji_name1;

        /// <summary>
        /// 工事名称CD1
        /// </summary>
        [DataMember]
        public string KOJI_NAME_CD1 { get { return this._koji_name_cd1; } set { if (value != this._koji_name_cd1) { this._koji_name_cd1 = value; this.OnPropertyChanged(nameof(KOJI_NAME_CD1)); } } } private string _koji_name_cd1;

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get { return this._koji_shubetsu_nm; } set { if (value != this._koji_shubetsu_nm) { this._koji_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOJI_SHUBETSU_NM)); } } } private string _koji_shubetsu_nm;

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_NEN { get { return this._koki_kikan_nen; } set { if (value != this._koki_kikan_nen) { this._koki_kikan_nen = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NEN)); } } } private int? _koki_kikan_nen;

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_TSUKI { get { return this._koki_kikan_tsuki; } set { if (value != this._koki_kikan_tsuki) { this._koki_kikan_tsuki = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_TSUKI)); } } } private int? _koki_kikan_tsuki;

        /// <summary>
        /// KOZO名称1
        /// </summary>
        [DataMember]
        public string KOZO_NM_1 { get { return this._kozo_nm_1; } set { if (value != this._kozo_nm_1) { this._kozo_nm_1 = value; this.OnPropertyChanged(nameof(KOZO_NM_1)); } } } private string _kozo_nm_1;

        /// <summary>
        /// KOZO名称2
        /// </summary>
        [DataMember]
        public string KOZO_NM_2 { get { return this._kozo_nm_2; } set { if (value != this._kozo_nm_2) { this._kozo_nm_2 = value; this.OnPropertyChanged(nameof(KOZO_NM_2)); } } } private string _kozo_nm_2;

        /// <summary>
        /// KOZO名称3
        /// </summary>
        [DataMember]
        public string KOZO_NM_3 { get { return this._kozo_nm_3; } set { if (value != this._kozo_nm_3) { this._kozo_nm_3 = value; this.OnPropertyChanged(nameof(KOZO_NM_3)); } } } private string _kozo_nm_3;

        /// <summary>
        /// KUCHOTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_LOGIN_ID { get { return this._kucho_tanto_login_id; } set { if (value != this._kucho_tanto_login_id) { this._kucho_tanto_login_id = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_LOGIN_ID)); } } } private string _kucho_tanto_login_id;

        /// <summary>
        /// KUCHOTANTO名称
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_NM { get { return this._kucho_tanto_nm; } set { if (value != this._kucho_tanto_nm) { this._kucho_tanto_nm = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_NM)); } } } private string _kucho_tanto_nm;

        /// <summary>
        /// KUIKO種別名称
        /// </summary>
        [DataMember]
        public string KUIKO_SHUBETSU_NM { get { return this._kuiko_shubetsu_nm; } set { if (value != this._kuiko_shubetsu_nm) { this._kuiko_shubetsu_nm = value; this.OnPropertyChanged(nameof(KUIKO_SHUBETSU_NM)); } } } private string _kuiko_shubetsu_nm;

        /// <summary>
        /// KYODOKIGYOTAI名称
        /// </summary>
        [DataMember]
        public string KYODO_KIGYOTAI_NM { get { return this._kyodo_kigyotai_nm; } set { if (value != this._kyodo_kigyotai_nm) { this._kyodo_kigyotai_nm = value; this.OnPropertyChanged(nameof(KYODO_KIGYOTAI_NM)); } } } private string _kyodo_kigyotai_nm;

        /// <summary>
        /// KYODOKIGYOTAINo
        /// </summary>
        [DataMember]
        public object KYODO_KIGYOTAI_NO { get { return this._kyodo_kigyotai_no; } set { if (value != this._kyodo_kigyotai_no) { this._kyodo_kigyotai_no = value; this.OnPropertyChanged(nameof(KYODO_KIGYOTAI_NO)); } } } private object _kyodo_kigyotai_no;

        /// <summary>
        /// LASTUPDATE日付
        /// </summary>
        [DataMember]
        public string LAST_UPDATE_DATE { get { return this._last_update_date; } set { if (value != this._last_update_date) { this._last_update_date = value; this.OnPropertyChanged(nameof(LAST_UPDATE_DATE)); } } } private string _last_update_date;

        /// <summary>
        /// MISUMORIARI
        /// </summary>
        [DataMember]
        public string MISUMORI_ARI { get { return this._misumori_ari; } set { if (value != this._misumori_ari) { this._misumori_ari = value; this.OnPropertyChanged(nameof(MISUMORI_ARI)); } } } private string _misumori_ari;

        /// <summary>
        /// MITSUMORICODETXT
        /// </summary>
        [DataMember]
        public string MITSUMORICODE_TXT { get { return this._mitsumoricode_txt; } set { if (value != this._mitsumoricode_txt) { this._mitsumoricode_txt = value; this.OnPropertyChanged(nameof(MITSUMORICODE_TXT)); } } } private string _mitsumoricode_txt;

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get { return this._mitsumoriki_kbn; } set { if (value != this._mitsumoriki_kbn) { this._mitsumoriki_kbn = value; this.OnPropertyChanged(nameof(MITSUMORIKI_KBN)); } } } private int? _mitsumoriki_kbn;

        /// <summary>
        /// MITSUMORIKI名称
        /// </summary>
        [DataMember]
        public string MITSUMORIKI_NM { get { return this._mitsumoriki_nm; } set { if (value != this._mitsumoriki_nm) { this._mitsumoriki_nm = value; this.OnPropertyChanged(nameof(MITSUMORIKI_NM)); } } } private string _mitsumoriki_nm;

        /// <summary>
        /// 見積KIJUN
        /// </summary>
        [DataMember]
        public string MITSUMORI_KIJUN { get { return this._mitsumori_kijun; } set { if (value != this._mitsumori_kijun) { this._mitsumori_kijun = value; this.OnPropertyChanged(nameof(MITSUMORI_KIJUN)); } } } private string _mitsumori_kijun;

        /// <summary>
        /// 見積SAKIコード
        /// </summary>
        [DataMember]
        public string MITSUMORI_SAKI_CD { get { return this._mitsumori_saki_cd; } set { if (value != this._mitsumori_saki_cd) { this._mitsumori_saki_cd = value; this.OnPropertyChanged(nameof(MITSUMORI_SAKI_CD)); } } } private string _mitsumori_saki_cd;

        /// <summary>
        /// MODNo
        /// </summary>
        [DataMember]
        public int? MOD_NO { get { return this._mod_no; } set { if (value != this._mod_no) { this._mod_no = value; this.OnPropertyChanged(nameof(MOD_NO)); } } } private int? _mod_no;

        /// <summary>
        /// MOTOKG
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG { get { return this._moto_kg; } set { if (value != this._moto_kg) { this._moto_kg = value; this.OnPropertyChanged(nameof(MOTO_KG)); } } } private decimal? _moto_kg;

        /// <summary>
        /// MOTOKG税KOMI
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG_ZEI_KOMI { get { return this._moto_kg_zei_komi; } set { if (value != this._moto_kg_zei_komi) { this._moto_kg_zei_komi = value; this.OnPropertyChanged(nameof(MOTO_KG_ZEI_KOMI)); } } } private decimal? _moto_kg_zei_komi;

        /// <summary>
        /// MOTOTSUBO単価
        /// </summary>
        [DataMember]
        public decimal? MOTO_TSUBO_TANKA { get { return this._moto_tsubo_tanka; } set { if (value != this._moto_tsubo_tanka) { this._moto_tsubo_tanka = value; this.OnPropertyChanged(nameof(MOTO_TSUBO_TANKA)); } } } private decimal? _moto_tsubo_tanka;

        /// <summary>
        /// MSPKCODE
        /// </summary>
        [DataMember]
        public string MSP_KCODE { get { return this._msp_kcode; } set { if (value != this._msp_kcode) { this._msp_kcode = value; this.OnPropertyChanged(nameof(MSP_KCODE)); } } } private string _msp_kcode;

        /// <summary>
        /// NAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string NAIBU_GRADE_NM { get { return this._naibu_grade_nm; } set { if (value != this._naibu_grade_nm) { this._naibu_grade_nm = value; this.OnPropertyChanged(nameof(NAIBU_GRADE_NM)); } } } private string _naibu_grade_nm;

        /// <summary>
        /// NENGAPI1
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1 { get { return this._nengapi_1; } set { if (value != this._nengapi_1) { this._nengapi_1 = value; this.OnPropertyChanged(nameof(NENGAPI_1)); } } } private DateTime? _nengapi_1;

        /// <summary>
        /// NENGAPI2
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2 { get { return this._nengapi_2; } set { if (value != this._nengapi_2) { this._nengapi_2 = value; this.OnPropertyChanged(nameof(NENGAPI_2)); } } } private DateTime? _nengapi_2;

        /// <summary>
        /// NENGAPI3
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_3 { get { return this._nengapi_3; } set { if (value != this._nengapi_3) { this._nengapi_3 = value; this.OnPropertyChanged(nameof(NENGAPI_3)); } } } private DateTime? _nengapi_3;

        /// <summary>
        /// NENGAPI4
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_4 { get { return this._nengapi_4; } set { if (value != this._nengapi_4) { this._nengapi_4 = value; this.OnPropertyChanged(nameof(NENGAPI_4)); } } } private DateTime? _nengapi_4;

        /// <summary>
        /// NOBEYOSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYOSEKI { get { return this._nobeyoseki; } set { if (value != this._nobeyoseki) { this._nobeyoseki = value; this.OnPropertyChanged(nameof(NOBEYOSEKI)); } } } private decimal? _nobeyoseki;

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get { return this._nobeyuka_menseki; } set { if (value != this._nobeyuka_menseki) { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); } } } private decimal? _nobeyuka_menseki;

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public decimal? NOKIDAKA { get { return this._nokidaka; } set { if (value != this._nokidaka) { this._nokidaka = value; this.OnPropertyChanged(nameof(NOKIDAKA)); } } } private decimal? _nokidaka;

        /// <summary>
        /// NYUSATSUHOUHOU名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_HOUHOU_NM { get { return this._nyusatsu_houhou_nm; } set { if (value != this._nyusatsu_houhou_nm) { this._nyusatsu_houhou_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_HOUHOU_NM)); } } } private string _nyusatsu_houhou_nm;

        /// <summary>
        /// NYUSATSUINF名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_INF_NM { get { return this._nyusatsu_inf_nm; } set { if (value != this._nyusatsu_inf_nm) { this._nyusatsu_inf_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_INF_NM)); } } } private string _nyusatsu_inf_nm;

        /// <summary>
        /// OBJECTコード
        /// </summary>
        [DataMember]
        public string OBJECT_CD { get { return this._object_cd; } set { if (value != this._object_cd) { this._object_cd = value; this.OnPropertyChanged(nameof(OBJECT_CD)); } } } private string _object_cd;

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG { get { return this._oya_buken_flg; } set { if (value != this._oya_buken_flg) { this._oya_buken_flg = value; this.OnPropertyChanged(nameof(OYA_BUKEN_FLG)); } } } private bool? _oya_buken_flg;

        /// <summary>
        /// 親プロジェクト名称
        /// </summary>
        [DataMember]
        public string OYA_PROJECT_NM { get { return this._oya_project_nm; } set { if (value != this._oya_project_nm) { this._oya_project_nm = value; this.OnPropertyChanged(nameof(OYA_PROJECT_NM)); } } } private string _oya_project_nm;

        /// <summary>
        /// 親プロジェクトNo
        /// </summary>
        [DataMember]
        public int? OYA_PROJECT_NO { get { return this._oya_project_no; } set { if (value != this._oya_project_no) { this._oya_project_no = value; this.OnPropertyChanged(nameof(OYA_PROJECT_NO)); } } } private int? _oya_project_no;

        /// <summary>
        /// PJコード
        /// </summary>
        [DataMember]
        public string PJ_CD { get { return this._pj_cd; } set { if (value != this._pj_cd) { this._pj_cd = value; this.OnPropertyChanged(nameof(PJ_CD)); } } } private string _pj_cd;

        /// <summary>
        /// PROJECTCODETXT
        /// </summary>
        [DataMember]
        public string PROJECTCODE_TXT { get { return this._projectcode_txt; } set { if (value != this._projectcode_txt) { this._projectcode_txt = value; this.OnPropertyChanged(nameof(PROJECTCODE_TXT)); } } } private string _projectcode_txt;

        /// <summary>
        /// プロジェクト物件コード
        /// </summary>
        [DataMember]
        public string PROJECT_BUKEN_CD { get { return this._project_buken_cd; } set { if (value != this._project_buken_cd) { this._project_buken_cd = value; this.OnPropertyChanged(nameof(PROJECT_BUKEN_CD)); } } } private string _project_buken_cd;

        /// <summary>
        /// プロジェクトID
        /// </summary>
        [DataMember]
        public string PROJECT_ID { get { return this._project_id; } set { if (value != this._project_id) { this._project_id = value; this.OnPropertyChanged(nameof(PROJECT_ID)); } } } private string _project_id;

        /// <summary>
        /// プロジェクトLEV
        /// </summary>
        [DataMember]
        public string PROJECT_LEV { get { return this._project_lev; } set { if (value != this._project_lev) { this._project_lev = value; this.OnPropertyChanged(nameof(PROJECT_LEV)); } } } private string _project_lev;

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        [DataMember]
        public string PROJECT_NM { get { return this._project_nm; } set { if (value != this._project_nm) { this._project_nm = value; this.OnPropertyChanged(nameof(PROJECT_NM)); } } } private string _project_nm;

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get { return this._project_no; } set { if (value != this._project_no) { this._project_no = value; this.OnPropertyChanged(nameof(PROJECT_NO)); } } } private int? _project_no;

        /// <summary>
        /// Printレベル
        /// </summary>
        [DataMember]
        public decimal? PrintLevel { get { return this._printLevel; } set { if (value != this._printLevel) { this._printLevel = value; this.OnPropertyChanged(nameof(PrintLevel)); } } } private decimal? _printLevel;

        /// <summary>
        /// RENNUM
        /// </summary>
        [DataMember]
        public int? RENNUM { get { return this._rennum; } set { if (value != this._rennum) { this._rennum = value; this.OnPropertyChanged(nameof(RENNUM)); } } } private int? _rennum;

        /// <summary>
        /// SAGYOJOKYO名称
        /// </summary>
        [DataMember]
        public string SAGYOJOKYO_NM { get { return this._sagyojokyo_nm; } set { if (value != this._sagyojokyo_nm) { this._sagyojokyo_nm = value; this.OnPropertyChanged(nameof(SAGYOJOKYO_NM)); } } } private string _sagyojokyo_nm;

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public string SEDAI { get { return this._sedai; } set { if (value != this._sedai) { this._sedai = value; this.OnPropertyChanged(nameof(SEDAI)); } } } private string _sedai;

        /// <summary>
        /// 世代管理名称
        /// </summary>
        [DataMember]
        public string SEDAI_KANRI_NM { get { return this._sedai_kanri_nm; } set { if (value != this._sedai_kanri_nm) { this._sedai_kanri_nm = value; this.OnPropertyChanged(nameof(SEDAI_KANRI_NM)); } } } private string _sedai_kanri_nm;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get { return this._sedai_kanri_no; } set { if (value != this._sedai_kanri_no) { this._sedai_kanri_no = value; this.OnPropertyChanged(nameof(SEDAI_KANRI_NO)); } } } private int? _sedai_kanri_no;

        /// <summary>
        /// SEIGAISAN名称
        /// </summary>
        [DataMember]
        public string SEIGAISAN_NM { get { return this._seigaisan_nm; } set { if (value != this._seigaisan_nm) { this._seigaisan_nm = value; this.OnPropertyChanged(nameof(SEIGAISAN_NM)); } } } private string _seigaisan_nm;

        /// <summary>
        /// SEIKYUSAKIコード
        /// </summary>
        [DataMember]
        public string SEIKYUSAKI_CD { get { return this._seikyusaki_cd; } set { if (value != this._seikyusaki_cd) { this._seikyusaki_cd = value; this.OnPropertyChanged(nameof(SEIKYUSAKI_CD)); } } } private string _seikyusaki_cd;

        /// <summary>
        /// SEKEIJIMUSHO名称
        /// </summary>
        [DataMember]
        public string SEKEI_JIMUSHO_NM { get { return this._sekei_jimusho_nm; } set { if (value != this._sekei_jimusho_nm) { this._sekei_jimusho_nm = value; this.OnPropertyChanged(nameof(SEKEI_JIMUSHO_NM)); } } } private string _sekei_jimusho_nm;

        /// <summary>
        /// SEKEI名称
        /// </summary>
        [DataMember]
        public string SEKEI_NM { get { return this._sekei_nm; } set { if (value != this._sekei_nm) { this._sekei_nm = value; this.OnPropertyChanged(nameof(SEKEI_NM)); } } } private string _sekei_nm;

        /// <summary>
        /// SEKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SEKO_MENSEKI { get { return this._seko_menseki; } set { if (value != this._seko_menseki) { this._seko_menseki = value; this.OnPropertyChanged(nameof(SEKO_MENSEKI)); } } } private decimal? _seko_menseki;

        /// <summary>
        /// SETSUBI工事名称
        /// </summary>
        [DataMember]
        public string SETSUBI_KOJI_NM { get { return this._setsubi_koji_nm; } set { if (value != this._setsubi_koji_nm) { this._setsubi_koji_nm = value; this.OnPropertyChanged(nameof(SETSUBI_KOJI_NM)); } } } private string _setsubi_koji_nm;

        /// <summary>
        /// SETSUKEIID
        /// </summary>
        [DataMember]
        public string SETSUKEI_ID { get { return this._setsukei_id; } set { if (value != this._setsukei_id) { this._setsukei_id = value; this.OnPropertyChanged(nameof(SETSUKEI_ID)); } } } private string _setsukei_id;

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get { return this._shikichi_menseki; } set { if (value != this._shikichi_menseki) { this._shikichi_menseki = value; this.OnPropertyChanged(nameof(SHIKICHI_MENSEKI)); } } } private decimal? _shikichi_menseki;

        /// <summary>
        /// SHISETSUコード
        /// </summary>
        [DataMember]
        public string SHISETSU_CD { get { return this._shisetsu_cd; } set { if (value != this._shisetsu_cd) { this._shisetsu_cd = value; this.OnPropertyChanged(nameof(SHISETSU_CD)); } } } private string _shisetsu_cd;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get { return this._shiten_nm; } set { if (value != this._shiten_nm) { this._shiten_nm = value; this.OnPropertyChanged(nameof(SHITEN_NM)); } } } private string _shiten_nm;

        /// <summary>
        /// SOKATSUARARINYURYOKUZUMIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_ARARI_NYURYOKUZUMI_FLG { get { return this._sokatsu_arari_nyuryokuzumi_flg; } set { if (value != this._sokatsu_arari_nyuryokuzumi_flg) { this._sokatsu_arari_nyuryokuzumi_flg = value; this.OnPropertyChanged(nameof(SOKATSU_ARARI_NYURYOKUZUMI_FLG)); } } } private bool? _sokatsu_arari_nyuryokuzumi_flg;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chijo_concrete_permenseki_1; } set { if (value != this._sokatsu_chijo_concrete_permenseki_1) { this._sokatsu_chijo_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chijo_concrete_permenseki_2; } set { if (value != this._sokatsu_chijo_concrete_permenseki_2) { this._sokatsu_chijo_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chijo_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_1) { this._sokatsu_chijo_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chijo_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_2) { this._sokatsu_chijo_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chijo_katawaku_permenseki_1; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_1) { this._sokatsu_chijo_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chijo_katawaku_permenseki_2; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_2) { this._sokatsu_chijo_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_1 { get { return this._sokatsu_chijo_suryo_concrete_1; } set { if (value != this._sokatsu_chijo_suryo_concrete_1) { this._sokatsu_chijo_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chijo_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_2 { get { return this._sokatsu_chijo_suryo_concrete_2; } set { if (value != this._sokatsu_chijo_suryo_concrete_2) { this._sokatsu_chijo_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_chijo_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_1 { get { return this._sokatsu_chijo_suryo_katawaku_1; } set { if (value != this._sokatsu_chijo_suryo_katawaku_1) { this._sokatsu_chijo_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chijo_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_2 { get { return this._sokatsu_chijo_suryo_katawaku_2; } set { if (value != this._sokatsu_chijo_suryo_katawaku_2) { this._sokatsu_chijo_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_chijo_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_1 { get { return this._sokatsu_chijo_suryo_tekin_1; } set { if (value != this._sokatsu_chijo_suryo_tekin_1) { this._sokatsu_chijo_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chijo_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_2 { get { return this._sokatsu_chijo_suryo_tekin_2; } set { if (value != this._sokatsu_chijo_suryo_tekin_2) { this._sokatsu_chijo_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_chijo_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_1 { get { return this._sokatsu_chijo_suryo_tekotsu_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_1) { this._sokatsu_chijo_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_2 { get { return this._sokatsu_chijo_suryo_tekotsu_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_2) { this._sokatsu_chijo_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekin_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_1) { this._sokatsu_chijo_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekin_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_2) { this._sokatsu_chijo_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekin_permenseki_1; } set { if (value != this._sokatsu_chijo_tekin_permenseki_1) { this._sokatsu_chijo_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekin_permenseki_2; } set { if (value != this._sokatsu_chijo_tekin_permenseki_2) { this._sokatsu_chijo_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_1) { this._sokatsu_chijo_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_2) { this._sokatsu_chijo_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_1) { this._sokatsu_chijo_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_2) { this._sokatsu_chijo_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chika_concrete_permenseki_1; } set { if (value != this._sokatsu_chika_concrete_permenseki_1) { this._sokatsu_chika_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chika_concrete_permenseki_2; } set { if (value != this._sokatsu_chika_concrete_permenseki_2) { this._sokatsu_chika_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chika_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_1) { this._sokatsu_chika_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chika_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_2) { this._sokatsu_chika_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chika_katawaku_permenseki_1; } set { if (value != this._sokatsu_chika_katawaku_permenseki_1) { this._sokatsu_chika_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chika_katawaku_permenseki_2; } set { if (value != this._sokatsu_chika_katawaku_permenseki_2) { this._sokatsu_chika_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_MENSEKI { get { return this._sokatsu_chika_menseki; } set { if (value != this._sokatsu_chika_menseki) { this._sokatsu_chika_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_MENSEKI)); } } } private decimal? _sokatsu_chika_menseki;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_1 { get { return this._sokatsu_chika_suryo_concrete_1; } set { if (value != this._sokatsu_chika_suryo_concrete_1) { this._sokatsu_chika_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chika_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_2 { get { return this._sokatsu_chika_suryo_concrete_2; } set { if (value != this._sokatsu_chika_suryo_concrete_2) { this._sokatsu_chika_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_chika_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_1 { get { return this._sokatsu_chika_suryo_katawaku_1; } set { if (value != this._sokatsu_chika_suryo_katawaku_1) { this._sokatsu_chika_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chika_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_2 { get { return this._sokatsu_chika_suryo_katawaku_2; } set { if (value != this._sokatsu_chika_suryo_katawaku_2) { this._sokatsu_chika_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_chika_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_1 { get { return this._sokatsu_chika_suryo_tekin_1; } set { if (value != this._sokatsu_chika_suryo_tekin_1) { this._sokatsu_chika_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chika_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_2 { get { return this._sokatsu_chika_suryo_tekin_2; } set { if (value != this._sokatsu_chika_suryo_tekin_2) { this._sokatsu_chika_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_chika_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_1 { get { return this._sokatsu_chika_suryo_tekotsu_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_1) { this._sokatsu_chika_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_2 { get { return this._sokatsu_chika_suryo_tekotsu_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_2) { this._sokatsu_chika_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chika_tekin_perconcrete_1; } set { if (value != this._sokatsu_chika_tekin_perconcrete_1) { this._sokatsu_chika_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chika_tekin_perconcrete_2; } set { if (value != this._sokatsu_chika_tekin_perconcrete_2) { this._sokatsu_chika_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chika_tekin_permenseki_1; } set { if (value != this._sokatsu_chika_tekin_permenseki_1) { this._sokatsu_chika_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chika_tekin_permenseki_2; } set { if (value != this._sokatsu_chika_tekin_permenseki_2) { this._sokatsu_chika_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chika_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_1) { this._sokatsu_chika_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chika_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_2) { this._sokatsu_chika_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chika_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_1) { this._sokatsu_chika_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chika_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_2) { this._sokatsu_chika_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHOSAKIJUNKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHOSAKIJUNKAKAKU_KG { get { return this._sokatsu_chosakijunkakaku_kg; } set { if (value != this._sokatsu_chosakijunkakaku_kg) { this._sokatsu_chosakijunkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_CHOSAKIJUNKAKAKU_KG)); } } } private decimal? _sokatsu_chosakijunkakaku_kg;

        /// <summary>
        /// SOKATSUCONCRETE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_1 { get { return this._sokatsu_concrete_tanka_1; } set { if (value != this._sokatsu_concrete_tanka_1) { this._sokatsu_concrete_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_1)); } } } private decimal? _sokatsu_concrete_tanka_1;

        /// <summary>
        /// SOKATSUCONCRETE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_2 { get { return this._sokatsu_concrete_tanka_2; } set { if (value != this._sokatsu_concrete_tanka_2) { this._sokatsu_concrete_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_2)); } } } private decimal? _sokatsu_concrete_tanka_2;

        /// <summary>
        /// SOKATSUGAIHEKI単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_1 { get { return this._sokatsu_gaiheki_tanka_1; } set { if (value != this._sokatsu_gaiheki_tanka_1) { this._sokatsu_gaiheki_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_1)); } } } private decimal? _sokatsu_gaiheki_tanka_1;

        /// <summary>
        /// SOKATSUGAIHEKI単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_2 { get { return this._sokatsu_gaiheki_tanka_2; } set { if (value != this._sokatsu_gaiheki_tanka_2) { this._sokatsu_gaiheki_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_2)); } } } private decimal? _sokatsu_gaiheki_tanka_2;

        /// <summary>
        /// SOKATSUGAIKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIKO_MENSEKI { get { return this._sokatsu_gaiko_menseki; } set { if (value != this._sokatsu_gaiko_menseki) { this._sokatsu_gaiko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_GAIKO_MENSEKI)); } } } private decimal? _sokatsu_gaiko_menseki;

        /// <summary>
        /// SOKATSUHARISHITAMAX
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_HARISHITA_MAX { get { return this._sokatsu_harishita_max; } set { if (value != this._sokatsu_harishita_max) { this._sokatsu_harishita_max = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MAX)); } } } private decimal? _sokatsu_harishita_max;

        /// <summary>
        /// SOKATSUHARISHITAMIN
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_HARISHITA_MIN { get { return this._sokatsu_harishita_min; } set { if (value != this._sokatsu_harishita_min) { this._sokatsu_harishita_min = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MIN)); } } } private decimal? _sokatsu_harishita_min;

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUBENJO_MENSEKI { get { return this._sokatsu_jimubenjo_menseki; } set { if (value != this._sokatsu_jimubenjo_menseki) { this._sokatsu_jimubenjo_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUBENJO_MENSEKI)); } } } private decimal? _sokatsu_jimubenjo_menseki;

        /// <summary>
        /// SOKATSUJIMUSOKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUSOKO_RT { get { return this._sokatsu_jimusoko_rt; } set { if (value != this._sokatsu_jimusoko_rt) { this._sokatsu_jimusoko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUSOKO_RT)); } } } private decimal? _sokatsu_jimusoko_rt;

        /// <summary>
        /// SOKATSUJVRT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JV_RT { get { return this._sokatsu_jv_rt; } set { if (value != this._sokatsu_jv_rt) { this._sokatsu_jv_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JV_RT)); } } } private decimal? _sokatsu_jv_rt;

        /// <summary>
        /// SOKATSUKAISHUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAISHU_MENSEKI { get { return this._sokatsu_kaishu_menseki; } set { if (value != this._sokatsu_kaishu_menseki) { this._sokatsu_kaishu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAISHU_MENSEKI)); } } } private decimal? _sokatsu_kaishu_menseki;

        /// <summary>
        /// SOKATSUKAITAIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAITAI_MENSEKI { get { return this._sokatsu_kaitai_menseki; } set { if (value != this._sokatsu_kaitai_menseki) { this._sokatsu_kaitai_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAITAI_MENSEKI)); } } } private decimal? _sokatsu_kaitai_menseki;

        /// <summary>
        /// SOKATSUKASHIYUKAYUKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKAYUKO_RT { get { return this._sokatsu_kashiyukayuko_rt; } set { if (value != this._sokatsu_kashiyukayuko_rt) { this._sokatsu_kashiyukayuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKAYUKO_RT)); } } } private decimal? _sokatsu_kashiyukayuko_rt;

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKA_MENSEKI { get { return this._sokatsu_kashiyuka_menseki; } set { if (value != this._sokatsu_kashiyuka_menseki) { this._sokatsu_kashiyuka_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKA_MENSEKI)); } } } private decimal? _sokatsu_kashiyuka_menseki;

        /// <summary>
        /// SOKATSUKATAWAKU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_1 { get { return this._sokatsu_katawaku_tanka_1; } set { if (value != this._sokatsu_katawaku_tanka_1) { this._sokatsu_katawaku_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_1)); } } } private decimal? _sokatsu_katawaku_tanka_1;

        /// <summary>
        /// SOKATSUKATAWAKU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_2 { get { return this._sokatsu_katawaku_tanka_2; } set { if (value != this._sokatsu_katawaku_tanka_2) { this._sokatsu_katawaku_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_2)); } } } private decimal? _sokatsu_katawaku_tanka_2;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_1 { get { return this._sokatsu_keisanchijomenseki_1; } set { if (value != this._sokatsu_keisanchijomenseki_1) { this._sokatsu_keisanchijomenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_1)); } } } private decimal? _sokatsu_keisanchijomenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_2 { get { return this._sokatsu_keisanchijomenseki_2; } set { if (value != this._sokatsu_keisanchijomenseki_2) { this._sokatsu_keisanchijomenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_2)); } } } private decimal? _sokatsu_keisanchijomenseki_2;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_1 { get { return this._sokatsu_keisanchikamenseki_1; } set { if (value != this._sokatsu_keisanchikamenseki_1) { this._sokatsu_keisanchikamenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_1)); } } } private decimal? _sokatsu_keisanchikamenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_2 { get { return this._sokatsu_keisanchikamenseki_2; } set { if (value != this._sokatsu_keisanchikamenseki_2) { this._sokatsu_keisanchikamenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_2)); } } } private decimal? _sokatsu_keisanchikamenseki_2;

        /// <summary>
        /// SOKATSUKEISANMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_1 { get { return this._sokatsu_keisanmenseki_1; } set { if (value != this._sokatsu_keisanmenseki_1) { this._sokatsu_keisanmenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_1)); } } } private decimal? _sokatsu_keisanmenseki_1;

        /// <summary>
        /// SOKATSUKEISANMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_2 { get { return this._sokatsu_keisanmenseki_2; } set { if (value != this._sokatsu_keisanmenseki_2) { this._sokatsu_keisanmenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_2)); } } } private decimal? _sokatsu_keisanmenseki_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_1 { get { return this._sokatsu_keisanyobimenseki_value_1; } set { if (value != this._sokatsu_keisanyobimenseki_value_1) { this._sokatsu_keisanyobimenseki_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_1)); } } } private decimal? _sokatsu_keisanyobimenseki_value_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_2 { get { return this._sokatsu_keisanyobimenseki_value_2; } set { if (value != this._sokatsu_keisanyobimenseki_value_2) { this._sokatsu_keisanyobimenseki_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_2)); } } } private decimal? _sokatsu_keisanyobimenseki_value_2;

        /// <summary>
        /// SOKATSUKENCHIKURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKURAMP_MENSEKI { get { return this._sokatsu_kenchikuramp_menseki; } set { if (value != this._sokatsu_kenchikuramp_menseki) { this._sokatsu_kenchikuramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKURAMP_MENSEKI)); } } } private decimal? _sokatsu_kenchikuramp_menseki;

        /// <summary>
        /// SOKATSUKENCHIKUSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKUSOKO_MENSEKI { get { return this._sokatsu_kenchikusoko_menseki; } set { if (value != this._sokatsu_kenchikusoko_menseki) { this._sokatsu_kenchikusoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKUSOKO_MENSEKI)); } } } private decimal? _sokatsu_kenchikusoko_menseki;

        /// <summary>
        /// SOKATSUKIKAICHUSHAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KIKAICHUSHA_MENSEKI { get { return this._sokatsu_kikaichusha_menseki; } set { if (value != this._sokatsu_kikaichusha_menseki) { this._sokatsu_kikaichusha_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KIKAICHUSHA_MENSEKI)); } } } private decimal? _sokatsu_kikaichusha_menseki;

        /// <summary>
        /// SOKATSUKOKIKIKANTSUKIDEC
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOKI_KIKAN_TSUKI_DEC { get { return this._sokatsu_koki_kikan_tsuki_dec; } set { if (value != this._sokatsu_koki_kikan_tsuki_dec) { this._sokatsu_koki_kikan_tsuki_dec = value; this.OnPropertyChanged(nameof(SOKATSU_KOKI_KIKAN_TSUKI_DEC)); } } } private decimal? _sokatsu_koki_kikan_tsuki_dec;

        /// <summary>
        /// SOKATSUKUIFUKASAFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIFUKASA_FROM { get { return this._sokatsu_kuifukasa_from; } set { if (value != this._sokatsu_kuifukasa_from) { this._sokatsu_kuifukasa_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_FROM)); } } } private decimal? _sokatsu_kuifukasa_from;

        /// <summary>
        /// SOKATSUKUIFUKASATO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIFUKASA_TO { get { return this._sokatsu_kuifukasa_to; } set { if (value != this._sokatsu_kuifukasa_to) { this._sokatsu_kuifukasa_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_TO)); } } } private decimal? _sokatsu_kuifukasa_to;

        /// <summary>
        /// SOKATSUKUIKEIFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIKEI_FROM { get { return this._sokatsu_kuikei_from; } set { if (value != this._sokatsu_kuikei_from) { this._sokatsu_kuikei_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_FROM)); } } } private decimal? _sokatsu_kuikei_from;

        /// <summary>
        /// SOKATSUKUIKEITO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIKEI_TO { get { return this._sokatsu_kuikei_to; } set { if (value != this._sokatsu_kuikei_to) { this._sokatsu_kuikei_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_TO)); } } } private decimal? _sokatsu_kuikei_to;

        /// <summary>
        /// SOKATSUMAXSPANFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MAXSPAN_FROM { get { return this._sokatsu_maxspan_from; } set { if (value != this._sokatsu_maxspan_from) { this._sokatsu_maxspan_from = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_FROM)); } } } private decimal? _sokatsu_maxspan_from;

        /// <summary>
        /// SOKATSUMAXSPANTO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MAXSPAN_TO { get { return this._sokatsu_maxspan_to; } set { if (value != this._sokatsu_maxspan_to) { this._sokatsu_maxspan_to = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_TO)); } } } private decimal? _sokatsu_maxspan_to;

        /// <summary>
        /// SOKATSUモード区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_MODE_KBN { get { return this._sokatsu_mode_kbn; } set { if (value != this._sokatsu_mode_kbn) { this._sokatsu_mode_kbn = value; this.OnPropertyChanged(nameof(SOKATSU_MODE_KBN)); } } } private int? _sokatsu_mode_kbn;

        /// <summary>
        /// SOKATSUMOKUHYOARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_KG { get { return this._sokatsu_mokuhyoarari_kg; } set { if (value != this._sokatsu_mokuhyoarari_kg) { this._sokatsu_mokuhyoarari_kg = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_KG)); } } } private decimal? _sokatsu_mokuhyoarari_kg;

        /// <summary>
        /// SOKATSUMOKUHYOARARIRT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_RT { get { return this._sokatsu_mokuhyoarari_rt; } set { if (value != this._sokatsu_mokuhyoarari_rt) { this._sokatsu_mokuhyoarari_rt = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_RT)); } } } private decimal? _sokatsu_mokuhyoarari_rt;

        /// <summary>
        /// SOKATSUNOBEYUKASOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NOBEYUKASOKO_MENSEKI { get { return this._sokatsu_nobeyukasoko_menseki; } set { if (value != this._sokatsu_nobeyukasoko_menseki) { this._sokatsu_nobeyukasoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_NOBEYUKASOKO_MENSEKI)); } } } private decimal? _sokatsu_nobeyukasoko_menseki;

        /// <summary>
        /// SOKATSUNOTXT
        /// </summary>
        [DataMember]
        public string SOKATSU_NOTXT { get { return this._sokatsu_notxt; } set { if (value != this._sokatsu_notxt) { this._sokatsu_notxt = value; this.OnPropertyChanged(nameof(SOKATSU_NOTXT)); } } } private string _sokatsu_notxt;

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_OOHISASHI_MENSEKI { get { return this._sokatsu_oohisashi_menseki; } set { if (value != this._sokatsu_oohisashi_menseki) { this._sokatsu_oohisashi_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_OOHISASHI_MENSEKI)); } } } private decimal? _sokatsu_oohisashi_menseki;

        /// <summary>
        /// SOKATSURAKUSATSUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAKUSATSU_KG { get { return this._sokatsu_rakusatsu_kg; } set { if (value != this._sokatsu_rakusatsu_kg) { this._sokatsu_rakusatsu_kg = value; this.OnPropertyChanged(nameof(SOKATSU_RAKUSATSU_KG)); } } } private decimal? _sokatsu_rakusatsu_kg;

        /// <summary>
        /// SOKATSURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAMP_MENSEKI { get { return this._sokatsu_ramp_menseki; } set { if (value != this._sokatsu_ramp_menseki) { this._sokatsu_ramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_MENSEKI)); } } } private decimal? _sokatsu_ramp_menseki;

        /// <summary>
        /// SOKATSUSAITEISEIGENKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SAITEISEIGENKAKAKU_KG { get { return this._sokatsu_saiteiseigenkakaku_kg; } set { if (value != this._sokatsu_saiteiseigenkakaku_kg) { this._sokatsu_saiteiseigenkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_SAITEISEIGENKAKAKU_KG)); } } } private decimal? _sokatsu_saiteiseigenkakaku_kg;

        /// <summary>
        /// SOKATSU作成DT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_SAKUSEI_DT { get { return this._sokatsu_sakusei_dt; } set { if (value != this._sokatsu_sakusei_dt) { this._sokatsu_sakusei_dt = value; this.OnPropertyChanged(nameof(SOKATSU_SAKUSEI_DT)); } } } private DateTime? _sokatsu_sakusei_dt;

        /// <summary>
        /// SOKATSUSEKOSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SEKOSOKO_MENSEKI { get { return this._sokatsu_sekosoko_menseki; } set { if (value != this._sokatsu_sekosoko_menseki) { this._sokatsu_sekosoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SEKOSOKO_MENSEKI)); } } } private decimal? _sokatsu_sekosoko_menseki;

        /// <summary>
        /// SOKATSUSENYUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SENYU_MENSEKI { get { return this._sokatsu_senyu_menseki; } set { if (value != this._sokatsu_senyu_menseki) { this._sokatsu_senyu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SENYU_MENSEKI)); } } } private decimal? _sokatsu_senyu_menseki;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_1 { get { return this._sokatsu_sonota_yobi_midashi_1; } set { if (value != this._sokatsu_sonota_yobi_midashi_1) { this._sokatsu_sonota_yobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_1)); } } } private string _sokatsu_sonota_yobi_midashi_1;

        /// <summary>
        /// SOKATSUSPANFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SPAN_FROM { get { return this._sokatsu_span_from; } set { if (value != this._sokatsu_span_from) { this._sokatsu_span_from = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_FROM)); } } } private decimal? _sokatsu_span_from;

        /// <summary>
        /// SOKATSUSPANTO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SPAN_TO { get { return this._sokatsu_span_to; } set { if (value != this._sokatsu_span_to) { this._sokatsu_span_to = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_TO)); } } } private decimal? _sokatsu_span_to;

        /// <summary>
        /// SOKATSUTATEGU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_1 { get { return this._sokatsu_tategu_tanka_1; } set { if (value != this._sokatsu_tategu_tanka_1) { this._sokatsu_tategu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_1)); } } } private decimal? _sokatsu_tategu_tanka_1;

        /// <summary>
        /// SOKATSUTATEGU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_2 { get { return this._sokatsu_tategu_tanka_2; } set { if (value != this._sokatsu_tategu_tanka_2) { this._sokatsu_tategu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_2)); } } } private decimal? _sokatsu_tategu_tanka_2;

        /// <summary>
        /// SOKATSUTEISHUTSUDT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_DT { get { return this._sokatsu_teishutsu_dt; } set { if (value != this._sokatsu_teishutsu_dt) { this._sokatsu_teishutsu_dt = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_DT)); } } } private DateTime? _sokatsu_teishutsu_dt;

        /// <summary>
        /// SOKATSUTEISHUTSUTM
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_TM { get { return this._sokatsu_teishutsu_tm; } set { if (value != this._sokatsu_teishutsu_tm) { this._sokatsu_teishutsu_tm = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_TM)); } } } private DateTime? _sokatsu_teishutsu_tm;

        /// <summary>
        /// SOKATSUTEKIN単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_1 { get { return this._sokatsu_tekin_tanka_1; } set { if (value != this._sokatsu_tekin_tanka_1) { this._sokatsu_tekin_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_1)); } } } private decimal? _sokatsu_tekin_tanka_1;

        /// <summary>
        /// SOKATSUTEKIN単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_2 { get { return this._sokatsu_tekin_tanka_2; } set { if (value != this._sokatsu_tekin_tanka_2) { this._sokatsu_tekin_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_2)); } } } private decimal? _sokatsu_tekin_tanka_2;

        /// <summary>
        /// SOKATSUTEKOTSU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_1 { get { return this._sokatsu_tekotsu_tanka_1; } set { if (value != this._sokatsu_tekotsu_tanka_1) { this._sokatsu_tekotsu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_1)); } } } private decimal? _sokatsu_tekotsu_tanka_1;

        /// <summary>
        /// SOKATSUTEKOTSU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_2 { get { return this._sokatsu_tekotsu_tanka_2; } set { if (value != this._sokatsu_tekotsu_tanka_2) { this._sokatsu_tekotsu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_2)); } } } private decimal? _sokatsu_tekotsu_tanka_2;

        /// <summary>
        /// SOKATSUTOBETSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool SOKATSU_TOBETSU_ARARI_FLG { get { return this._sokatsu_tobetsu_arari_flg; } set { if (value != this._sokatsu_tobetsu_arari_flg) { this._sokatsu_tobetsu_arari_flg = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_ARARI_FLG)); } } } private bool _sokatsu_tobetsu_arari_flg;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_1 { get { return this._sokatsu_tobetsu_kenchiku_1; } set { if (value != this._sokatsu_tobetsu_kenchiku_1) { this._sokatsu_tobetsu_kenchiku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_1)); } } } private decimal? _sokatsu_tobetsu_kenchiku_1;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_10 { get { return this._sokatsu_tobetsu_kenchiku_10; } set { if (value != this._sokatsu_tobetsu_kenchiku_10) { this._sokatsu_tobetsu_kenchiku_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_10)); } } } private decimal? _sokatsu_tobetsu_kenchiku_10;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_2 { get { return this._sokatsu_tobetsu_kenchiku_2; } set { if (value != this._sokatsu_tobetsu_kenchiku_2) { this._sokatsu_tobetsu_kenchiku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_2)); } } } private decimal? _sokatsu_tobetsu_kenchiku_2;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_3 { get { return this._sokatsu_tobetsu_kenchiku_3; } set { if (value != this._sokatsu_tobetsu_kenchiku_3) { this._sokatsu_tobetsu_kenchiku_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_3)); } } } private decimal? _sokatsu_tobetsu_kenchiku_3;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_4 { get { return this._sokatsu_tobetsu_kenchiku_4; } set { if (value != this._sokatsu_tobetsu_kenchiku_4) { this._sokatsu_tobetsu_kenchiku_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_4)); } } } private decimal? _sokatsu_tobetsu_kenchiku_4;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_5 { get { return this._sokatsu_tobetsu_kenchiku_5; } set { if (value != this._sokatsu_tobetsu_kenchiku_5) { this._sokatsu_tobetsu_kenchiku_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_5)); } } } private decimal? _sokatsu_tobetsu_kenchiku_5;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_6 { get { return this._sokatsu_tobetsu_kenchiku_6; } set { if (value != this._sokatsu_tobetsu_kenchiku_6) { this._sokatsu_tobetsu_kenchiku_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_6)); } } } private decimal? _sokatsu_tobetsu_kenchiku_6;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_7 { get { return this._sokatsu_tobetsu_kenchiku_7; } set { if (value != this._sokatsu_tobetsu_kenchiku_7) { this._sokatsu_tobetsu_kenchiku_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_7)); } } } private decimal? _sokatsu_tobetsu_kenchiku_7;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_8 { get { return this._sokatsu_tobetsu_kenchiku_8; } set { if (value != this._sokatsu_tobetsu_kenchiku_8) { this._sokatsu_tobetsu_kenchiku_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_8)); } } } private decimal? _sokatsu_tobetsu_kenchiku_8;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_9 { get { return this._sokatsu_tobetsu_kenchiku_9; } set { if (value != this._sokatsu_tobetsu_kenchiku_9) { this._sokatsu_tobetsu_kenchiku_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_9)); } } } private decimal? _sokatsu_tobetsu_kenchiku_9;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_1 { get { return this._sokatsu_tobetsu_nobeyuka_1; } set { if (value != this._sokatsu_tobetsu_nobeyuka_1) { this._sokatsu_tobetsu_nobeyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_1)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_10 { get { return this._sokatsu_tobetsu_nobeyuka_10; } set { if (value != this._sokatsu_tobetsu_nobeyuka_10) { this._sokatsu_tobetsu_nobeyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_10)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_2 { get { return this._sokatsu_tobetsu_nobeyuka_2; } set { if (value != this._sokatsu_tobetsu_nobeyuka_2) { this._sokatsu_tobetsu_nobeyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_2)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_3 { get { return this._sokatsu_tobetsu_nobeyuka_3; } set { if (value != this._sokatsu_tobetsu_nobeyuka_3) { this._sokatsu_tobetsu_nobeyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_3)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_4 { get { return this._sokatsu_tobetsu_nobeyuka_4; } set { if (value != this._sokatsu_tobetsu_nobeyuka_4) { this._sokatsu_tobetsu_nobeyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_4)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_5 { get { return this._sokatsu_tobetsu_nobeyuka_5; } set { if (value != this._sokatsu_tobetsu_nobeyuka_5) { this._sokatsu_tobetsu_nobeyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_5)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_6 { get { return this._sokatsu_tobetsu_nobeyuka_6; } set { if (value != this._sokatsu_tobetsu_nobeyuka_6) { this._sokatsu_tobetsu_nobeyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_6)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_7 { get { return this._sokatsu_tobetsu_nobeyuka_7; } set { if (value != this._sokatsu_tobetsu_nobeyuka_7) { this._sokatsu_tobetsu_nobeyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_7)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_8 { get { return this._sokatsu_tobetsu_nobeyuka_8; } set { if (value != this._sokatsu_tobetsu_nobeyuka_8) { this._sokatsu_tobetsu_nobeyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_8)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_9 { get { return this._sokatsu_tobetsu_nobeyuka_9; } set { if (value != this._sokatsu_tobetsu_nobeyuka_9) { this._sokatsu_tobetsu_nobeyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_9)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_9;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_1 { get { return this._sokatsu_tobetsu_sekoyuka_1; } set { if (value != this._sokatsu_tobetsu_sekoyuka_1) { this._sokatsu_tobetsu_sekoyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_1)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_10 { get { return this._sokatsu_tobetsu_sekoyuka_10; } set { if (value != this._sokatsu_tobetsu_sekoyuka_10) { this._sokatsu_tobetsu_sekoyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_10)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_2 { get { return this._sokatsu_tobetsu_sekoyuka_2; } set { if (value != this._sokatsu_tobetsu_sekoyuka_2) { this._sokatsu_tobetsu_sekoyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_2)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_3 { get { return this._sokatsu_tobetsu_sekoyuka_3; } set { if (value != this._sokatsu_tobetsu_sekoyuka_3) { this._sokatsu_tobetsu_sekoyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_3)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_4 { get { return this._sokatsu_tobetsu_sekoyuka_4; } set { if (value != this._sokatsu_tobetsu_sekoyuka_4) { this._sokatsu_tobetsu_sekoyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_4)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_5 { get { return this._sokatsu_tobetsu_sekoyuka_5; } set { if (value != this._sokatsu_tobetsu_sekoyuka_5) { this._sokatsu_tobetsu_sekoyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_5)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_6 { get { return this._sokatsu_tobetsu_sekoyuka_6; } set { if (value != this._sokatsu_tobetsu_sekoyuka_6) { this._sokatsu_tobetsu_sekoyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_6)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_7 { get { return this._sokatsu_tobetsu_sekoyuka_7; } set { if (value != this._sokatsu_tobetsu_sekoyuka_7) { this._sokatsu_tobetsu_sekoyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_7)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_8 { get { return this._sokatsu_tobetsu_sekoyuka_8; } set { if (value != this._sokatsu_tobetsu_sekoyuka_8) { this._sokatsu_tobetsu_sekoyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_8)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_9 { get { return this._sokatsu_tobetsu_sekoyuka_9; } set { if (value != this._sokatsu_tobetsu_sekoyuka_9) { this._sokatsu_tobetsu_sekoyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_9)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_9;

        /// <summary>
        /// SOKATSUTOJOHI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOJOHI { get { return this._sokatsu_tojohi; } set { if (value != this._sokatsu_tojohi) { this._sokatsu_tojohi = value; this.OnPropertyChanged(nameof(SOKATSU_TOJOHI)); } } } private decimal? _sokatsu_tojohi;

        /// <summary>
        /// SOKATSUYAMADOME単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_1 { get { return this._sokatsu_yamadome_tanka_1; } set { if (value != this._sokatsu_yamadome_tanka_1) { this._sokatsu_yamadome_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_1)); } } } private decimal? _sokatsu_yamadome_tanka_1;

        /// <summary>
        /// SOKATSUYAMADOME単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_2 { get { return this._sokatsu_yamadome_tanka_2; } set { if (value != this._sokatsu_yamadome_tanka_2) { this._sokatsu_yamadome_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_2)); } } } private decimal? _sokatsu_yamadome_tanka_2;

        /// <summary>
        /// SOKATSUYANE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_1 { get { return this._sokatsu_yane_tanka_1; } set { if (value != this._sokatsu_yane_tanka_1) { this._sokatsu_yane_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_1)); } } } private decimal? _sokatsu_yane_tanka_1;

        /// <summary>
        /// SOKATSUYANE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_2 { get { return this._sokatsu_yane_tanka_2; } set { if (value != this._sokatsu_yane_tanka_2) { this._sokatsu_yane_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_2)); } } } private decimal? _sokatsu_yane_tanka_2;

        /// <summary>
        /// SOKATSUYOTEIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YOTEIKAKAKU_KG { get { return this._sokatsu_yoteikakaku_kg; } set { if (value != this._sokatsu_yoteikakaku_kg) { this._sokatsu_yoteikakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_YOTEIKAKAKU_KG)); } } } private decimal? _sokatsu_yoteikakaku_kg;

        /// <summary>
        /// SOKATSUYUKAKAJUSHAROVALUE
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJUSHARO_VALUE { get { return this._sokatsu_yukakajusharo_value; } set { if (value != this._sokatsu_yukakajusharo_value) { this._sokatsu_yukakajusharo_value = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJUSHARO_VALUE)); } } } private decimal? _sokatsu_yukakajusharo_value;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_1 { get { return this._sokatsu_yukakaju_value_1; } set { if (value != this._sokatsu_yukakaju_value_1) { this._sokatsu_yukakaju_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_1)); } } } private decimal? _sokatsu_yukakaju_value_1;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_2 { get { return this._sokatsu_yukakaju_value_2; } set { if (value != this._sokatsu_yukakaju_value_2) { this._sokatsu_yukakaju_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_2)); } } } private decimal? _sokatsu_yukakaju_value_2;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_3 { get { return this._sokatsu_yukakaju_value_3; } set { if (value != this._sokatsu_yukakaju_value_3) { this._sokatsu_yukakaju_value_3 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_3)); } } } private decimal? _sokatsu_yukakaju_value_3;

        /// <summary>
        /// SOKATSUYUKOYUKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKOYUKO_RT { get { return this._sokatsu_yukoyuko_rt; } set { if (value != this._sokatsu_yukoyuko_rt) { this._sokatsu_yukoyuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_YUKOYUKO_RT)); } } } private decimal? _sokatsu_yukoyuko_rt;

        /// <summary>
        /// SOKATSUYUKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKO_MENSEKI { get { return this._sokatsu_yuko_menseki; } set { if (value != this._sokatsu_yuko_menseki) { this._sokatsu_yuko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_YUKO_MENSEKI)); } } } private decimal? _sokatsu_yuko_menseki;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_zentai_concrete_permenseki_1; } set { if (value != this._sokatsu_zentai_concrete_permenseki_1) { this._sokatsu_zentai_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_zentai_concrete_permenseki_2; } set { if (value != this._sokatsu_zentai_concrete_permenseki_2) { this._sokatsu_zentai_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_zentai_katawaku_perconcrete_1; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_1) { this._sokatsu_zentai_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_zentai_katawaku_perconcrete_2; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_2) { this._sokatsu_zentai_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_zentai_katawaku_permenseki_1; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_1) { this._sokatsu_zentai_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_zentai_katawaku_permenseki_2; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_2) { this._sokatsu_zentai_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_1 { get { return this._sokatsu_zentai_suryo_concrete_1; } set { if (value != this._sokatsu_zentai_suryo_concrete_1) { this._sokatsu_zentai_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_zentai_suryo_concrete_1;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_2 { get { return this._sokatsu_zentai_suryo_concrete_2; } set { if (value != this._sokatsu_zentai_suryo_concrete_2) { this._sokatsu_zentai_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_zentai_suryo_concrete_2;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_1 { get { return this._sokatsu_zentai_suryo_katawaku_1; } set { if (value != this._sokatsu_zentai_suryo_katawaku_1) { this._sokatsu_zentai_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_zentai_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_2 { get { return this._sokatsu_zentai_suryo_katawaku_2; } set { if (value != this._sokatsu_zentai_suryo_katawaku_2) { this._sokatsu_zentai_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_zentai_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_1 { get { return this._sokatsu_zentai_suryo_negiri_1; } set { if (value != this._sokatsu_zentai_suryo_negiri_1) { this._sokatsu_zentai_suryo_negiri_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_1)); } } } private decimal? _sokatsu_zentai_suryo_negiri_1;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_2 { get { return this._sokatsu_zentai_suryo_negiri_2; } set { if (value != this._sokatsu_zentai_suryo_negiri_2) { this._sokatsu_zentai_suryo_negiri_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_2)); } } } private decimal? _sokatsu_zentai_suryo_negiri_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_1 { get { return this._sokatsu_zentai_suryo_tekin_1; } set { if (value != this._sokatsu_zentai_suryo_tekin_1) { this._sokatsu_zentai_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_zentai_suryo_tekin_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_2 { get { return this._sokatsu_zentai_suryo_tekin_2; } set { if (value != this._sokatsu_zentai_suryo_tekin_2) { this._sokatsu_zentai_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_zentai_suryo_tekin_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_1 { get { return this._sokatsu_zentai_suryo_tekotsu_1; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_1) { this._sokatsu_zentai_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_zentai_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_2 { get { return this._sokatsu_zentai_suryo_tekotsu_2; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_2) { this._sokatsu_zentai_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_zentai_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekin_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_1) { this._sokatsu_zentai_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekin_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_2) { this._sokatsu_zentai_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekin_permenseki_1; } set { if (value != this._sokatsu_zentai_tekin_permenseki_1) { this._sokatsu_zentai_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekin_permenseki_2; } set { if (value != this._sokatsu_zentai_tekin_permenseki_2) { this._sokatsu_zentai_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_1) { this._sokatsu_zentai_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_2) { this._sokatsu_zentai_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekotsu_permenseki_1; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_1) { this._sokatsu_zentai_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekotsu_permenseki_2; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_2) { this._sokatsu_zentai_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_2;

        /// <summary>
        /// SONOTATANTOLOGINID
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_LOGIN_ID { get { return this._sonota_tanto_login_id; } set { if (value != this._sonota_tanto_login_id) { this._sonota_tanto_login_id = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_LOGIN_ID)); } } } private string _sonota_tanto_login_id;

        /// <summary>
        /// SONOTATANTO名称
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_NM { get { return this._sonota_tanto_nm; } set { if (value != this._sonota_tanto_nm) { this._sonota_tanto_nm = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_NM)); } } } private string _sonota_tanto_nm;

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public string STATUS { get { return this._status; } set { if (value != this._status) { this._status = value; this.OnPropertyChanged(nameof(STATUS)); } } } private string _status;

        /// <summary>
        /// TATEMONOYOUTO名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_1 { get { return this._tatemono_youto_nm_1; } set { if (value != this._tatemono_youto_nm_1) { this._tatemono_youto_nm_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOUTO_NM_1)); } } } private string _tatemono_youto_nm_1;

        /// <summary>
        /// TATEMONOYOUTO名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_2 { get { return this._tatemono_youto_nm_2; } set { if (value != this._tatemono_youto_nm_2) { this._tatemono_youto_nm_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOUTO_NM_2)); } } } private string _tatemono_youto_nm_2;

        /// <summary>
        /// TATEMONOYOUTO名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_3 { get { return this._tatemono_youto_nm_3; } set { if (value != this._tatemono_youto_nm_3) { this._tatemono_youto_nm_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOUTO_NM_3)); } } } private string _tatemono_youto_nm_3;

        /// <summary>
        /// TATOフラグ
        /// </summary>
        [DataMember]
        public int? TATO_FLG { get { return this._tato_flg; } set { if (value != this._tato_flg) { this._tato_flg = value; this.OnPropertyChanged(nameof(TATO_FLG)); } } } private int? _tato_flg;

        /// <summary>
        /// TEI掛率世代名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_SEDAI_NM { get { return this._tei_kakeritsu_sedai_nm; } set { if (value != this._tei_kakeritsu_sedai_nm) { this._tei_kakeritsu_sedai_nm = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_SEDAI_NM)); } } } private string _tei_kakeritsu_sedai_nm;

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get { return this._tei_kakeritsu_sedai_no; } set { if (value != this._tei_kakeritsu_sedai_no) { this._tei_kakeritsu_sedai_no = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_SEDAI_NO)); } } } private int? _tei_kakeritsu_sedai_no;

        /// <summary>
        /// TEIKAKEYOSO
        /// </summary>
        [DataMember]
        public string TEI_KAKE_YOSO { get { return this._tei_kake_yoso; } set { if (value != this._tei_kake_yoso) { this._tei_kake_yoso = value; this.OnPropertyChanged(nameof(TEI_KAKE_YOSO)); } } } private string _tei_kake_yoso;

        /// <summary>
        /// TEIKG
        /// </summary>
        [DataMember]
        public decimal? TEI_KG { get { return this._tei_kg; } set { if (value != this._tei_kg) { this._tei_kg = value; this.OnPropertyChanged(nameof(TEI_KG)); } } } private decimal? _tei_kg;

        /// <summary>
        /// TEIKG税KOMI
        /// </summary>
        [DataMember]
        public decimal? TEI_KG_ZEI_KOMI { get { return this._tei_kg_zei_komi; } set { if (value != this._tei_kg_zei_komi) { this._tei_kg_zei_komi = value; this.OnPropertyChanged(nameof(TEI_KG_ZEI_KOMI)); } } } private decimal? _tei_kg_zei_komi;

        /// <summary>
        /// TEITSUBO単価
        /// </summary>
        [DataMember]
        public decimal? TEI_TSUBO_TANKA { get { return this._tei_tsubo_tanka; } set { if (value != this._tei_tsubo_tanka) { this._tei_tsubo_tanka = value; this.OnPropertyChanged(nameof(TEI_TSUBO_TANKA)); } } } private decimal? _tei_tsubo_tanka;

        /// <summary>
        /// TOYAKAISU
        /// </summary>
        [DataMember]
        public decimal? TOYA_KAI_SU { get { return this._toya_kai_su; } set { if (value != this._toya_kai_su) { this._toya_kai_su = value; this.OnPropertyChanged(nameof(TOYA_KAI_SU)); } } } private decimal? _toya_kai_su;

        /// <summary>
        /// TOSU
        /// </summary>
        [DataMember]
        public decimal? TO_SU { get { return this._to_su; } set { if (value != this._to_su) { this._to_su = value; this.OnPropertyChanged(nameof(TO_SU)); } } } private decimal? _to_su;

        /// <summary>
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public string UPDATE_DATE { get { return this._update_date; } set { if (value != this._update_date) { this._update_date = value; this.OnPropertyChanged(nameof(UPDATE_DATE)); } } } private string _update_date;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime? _update_dt;

        /// <summary>
        /// ユーザー2SELECTコード
        /// </summary>
        [DataMember]
        public string USER_2_SELECT_CD { get { return this._user_2_select_cd; } set { if (value != this._user_2_select_cd) { this._user_2_select_cd = value; this.OnPropertyChanged(nameof(USER_2_SELECT_CD)); } } } private string _user_2_select_cd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOProjectBukenInf()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOProjectBukenInf(object source)
        {
            // When the source is null the copy is skipped, and the instance keeps its defaults:
            // null for reference and nullable members, false for the two plain bool flags. No
            // setter runs in that case, so no property-change notification is raised.
            if (source != null)
            {
                // This instance is the target and the source can be an object of any type. Which
                // fields end up filled, and which keep their defaults, is decided by
                // CopyProperties.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtIOProjectBukenInf GetCopy()
        {
            // MemberwiseClone copies every field of this instance, including fields held in the
            // base class, without running any constructor or setter, so the clone raises no
            // property-change notifications. The copy is shallow. Strings are immutable, so
            // changing a string property on one copy leaves the other unchanged. An object stored
            // in KYODO_KIGYOTAI_NO, however, is the same instance in both. The cast always
            // succeeds because MemberwiseClone creates an object of this instance's runtime type.
            // Called on a derived instance, it therefore returns that derived type.
            return (UdtIOProjectBukenInf)this.MemberwiseClone();
        }

        /// <summary>
        /// 同じ値を持つ一覧表示用の物件情報を返します。
        /// </summary>
        public UdtIOProjectBukenInf_List GetDownCast()
        {
            // A new UdtIOProjectBukenInf_List is created on every call and passed as the copy
            // target, with this instance as the source. Unlike GetCopy, this goes through
            // CopyProperties rather than cloning fields. The target's own constructor runs, and
            // its members decide what is filled. The value returned is whatever CopyProperties
            // gives back for that target.
            return DataObjectProperty.CopyProperties(this, new UdtIOProjectBukenInf_List());
        }
    }
}
