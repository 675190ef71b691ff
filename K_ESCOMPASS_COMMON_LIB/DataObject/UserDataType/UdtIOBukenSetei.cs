using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO物件設定
    /// </summary>
    [DataContract]
    public partial class UdtIOBukenSetei : KUserDataTypeBase
    {
        /// <summary>
        /// AMIKAKEPRINTCOMMENTフラグ
        /// </summary>
        [DataMember]
        public bool AMIKAKE_PRINT_COMMENT_FLG { get { return this._amikake_print_comment_flg; } set { if (value != this._amikake_print_comment_flg) { this._amikake_print_comment_flg = value; this.OnPropertyChanged(nameof(AMIKAKE_PRINT_COMMENT_FLG)); } } } private bool _amikake_print_comment_flg;

        /// <summary>
        /// AMIKAKEPRINTFUSENフラグ
        /// </summary>
        [DataMember]
        public bool AMIKAKE_PRINT_FUSEN_FLG { get { return this._amikake_print_fusen_flg; } set { if (value != this._amikake_print_fusen_flg) { this._amikake_print_fusen_flg = value; this.OnPropertyChanged(nameof(AMIKAKE_PRINT_FUSEN_FLG)); } } } private bool _amikake_print_fusen_flg;

        /// <summary>
        /// BESHI明細JIKOUSHITEIフラグ
        /// </summary>
        [DataMember]
        public string BESHI_MEISAI_JIKOU_SHITEI_FLG { get { return this._beshi_meisai_jikou_shitei_flg; } set { if (value != this._beshi_meisai_jikou_shitei_flg) { this._beshi_meisai_jikou_shitei_flg = value; this.OnPropertyChanged(nameof(BESHI_MEISAI_JIKOU_SHITEI_FLG)); } } } private string _beshi_meisai_jikou_shitei_flg;

        /// <summary>
        /// 物件COLOR
        /// </summary>
        [DataMember]
        public int BUKEN_COLOR { get { return this._buken_color; } set { if (value != this._buken_color) { this._buken_color = value; this.OnPropertyChanged(nameof(BUKEN_COLOR)); } } } private int _buken_color;

        /// <summary>
        /// 物件EDANo
        /// </summary>
        [DataMember]
        public int? BUKEN_EDA_NO { get { return this._buken_eda_no; } set { if (value != this._buken_eda_no) { this._buken_eda_no = value; this.OnPropertyChanged(nameof(BUKEN_EDA_NO)); } } } private int? _buken_eda_no;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CHUKEI名称
        /// </summary>
        [DataMember]
        public string CHUKEI_NM { get { return this._chukei_nm; } set { if (value != this._chukei_nm) { this._chukei_nm = value; this.OnPropertyChanged(nameof(CHUKEI_NM)); } } } private string _chukei_nm;

        /// <summary>
        /// コードKENSAKUJOKEN区分
        /// </summary>
        [DataMember]
        public int? CODE_KENSAKU_JOKEN_KBN { get { return this._code_kensaku_joken_kbn; } set { if (value != this._code_kensaku_joken_kbn) { this._code_kensaku_joken_kbn = value; this.OnPropertyChanged(nameof(CODE_KENSAKU_JOKEN_KBN)); } } } private int? _code_kensaku_joken_kbn;

        /// <summary>
        /// COMMENTPRINTフラグ
        /// </summary>
        [DataMember]
        public bool COMMENT_PRINT_FLG { get { return this._comment_print_flg; } set { if (value != this._comment_print_flg) { this._comment_print_flg = value; this.OnPropertyChanged(nameof(COMMENT_PRINT_FLG)); } } } private bool _comment_print_flg;

        /// <summary>
        /// DAIDAIKEI5名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI5_NM { get { return this._daidaikei5_nm; } set { if (value != this._daidaikei5_nm) { this._daidaikei5_nm = value; this.OnPropertyChanged(nameof(DAIDAIKEI5_NM)); } } } private string _daidaikei5_nm;

        /// <summary>
        /// DAIDAIKEI6名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI6_NM { get { return this._daidaikei6_nm; } set { if (value != this._daidaikei6_nm) { this._daidaikei6_nm = value; this.OnPropertyChanged(nameof(DAIDAIKEI6_NM)); } } } private string _daidaikei6_nm;

        /// <summary>
        /// DAIDAIKEI7名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI7_NM { get { return this._daidaikei7_nm; } set { if (value != this._daidaikei7_nm) { this._daidaikei7_nm = value; this.OnPropertyChanged(nameof(DAIDAIKEI7_NM)); } } } private string _daidaikei7_nm;

        /// <summary>
        /// DAIDAIKEI8名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI8_NM { get { return this._daidaikei8_nm; } set { if (value != this._daidaikei8_nm) { this._daidaikei8_nm = value; this.OnPropertyChanged(nameof(DAIDAIKEI8_NM)); } } } private string _daidaikei8_nm;

        /// <summary>
        /// DAIDAIKEI9名称
        /// </summary>
        [DataMember]
        public string DAIDAIKEI9_NM { get { return this._daidaikei9_nm; } set { if (value != this._daidaikei9_nm) { this._daidaikei9_nm = value; this.OnPropertyChanged(nameof(DAIDAIKEI9_NM)); } } } private string _daidaikei9_nm;

        /// <summary>
        /// DAIKEI名称
        /// </summary>
        [DataMember]
        public string DAIKEI_NM { get { return this._daikei_nm; } set { if (value != this._daikei_nm) { this._daikei_nm = value; this.OnPropertyChanged(nameof(DAIKEI_NM)); } } } private string _daikei_nm;

        /// <summary>
        /// DEFAULT端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_HASU_CHOSEI_CD { get { return this._default_hasu_chosei_cd; } set { if (value != this._default_hasu_chosei_cd) { this._default_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(DEFAULT_HASU_CHOSEI_CD)); } } } private string _default_hasu_chosei_cd;

        /// <summary>
        /// DEFAULTKIN端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_KIN_HASU_CHOSEI_CD { get { return this._default_kin_hasu_chosei_cd; } set { if (value != this._default_kin_hasu_chosei_cd) { this._default_kin_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(DEFAULT_KIN_HASU_CHOSEI_CD)); } } } private string _default_kin_hasu_chosei_cd;

        /// <summary>
        /// DEFAULTSATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string DEFAULT_SATEI_TN_HASU_CHOSEI_CD { get { return this._default_satei_tn_hasu_chosei_cd; } set { if (value != this._default_satei_tn_hasu_chosei_cd) { this._default_satei_tn_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(DEFAULT_SATEI_TN_HASU_CHOSEI_CD)); } } } private string _default_satei_tn_hasu_chosei_cd;

        /// <summary>
        /// DEFAULTSUMARUME区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MARUME_KBN { get { return this._default_su_marume_kbn; } set { if (value != this._default_su_marume_kbn) { this._default_su_marume_kbn = value; this.OnPropertyChanged(nameof(DEFAULT_SU_MARUME_KBN)); } } } private int? _default_su_marume_kbn;

        /// <summary>
        /// DEFAULTSUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MARUME_SHOSU_KETA_KBN { get { return this._default_su_marume_shosu_keta_kbn; } set { if (value != this._default_su_marume_shosu_keta_kbn) { this._default_su_marume_shosu_keta_kbn = value; this.OnPropertyChanged(nameof(DEFAULT_SU_MARUME_SHOSU_KETA_KBN)); } } } private int? _default_su_marume_shosu_keta_kbn;

        /// <summary>
        /// EXCEPTIONMSG
        /// </summary>
        [DataMember]
        public string EXCEPTION_MSG { get { return this._exception_msg; } set { if (value != this._exception_msg) { this._exception_msg = value; this.OnPropertyChanged(nameof(EXCEPTION_MSG)); } } } private string _exception_msg;

        /// <summary>
        /// ExceptionKindEnum
        /// </summary>
        [DataMember]
        public int? ExceptionKindEnum { get { return this._exceptionKindEnum; } set { if (value != this._exceptionKindEnum) { this._exceptionKindEnum = value; this.OnPropertyChanged(nameof(ExceptionKindEnum)); } } } private int? _exceptionKindEnum;

        /// <summary>
        /// GAIBUKEI名称
        /// </summary>
        [DataMember]
        public string GAIBUKEI_NM { get { return this._gaibukei_nm; } set { if (value != this._gaibukei_nm) { this._gaibukei_nm = value; this.OnPropertyChanged(nameof(GAIBUKEI_NM)); } } } private string _gaibukei_nm;

        /// <summary>
        /// GAKUSHUKAIHINo
        /// </summary>
        [DataMember]
        public decimal? GAKUSHU_KAIHI_NO { get { return this._gakushu_kaihi_no; } set { if (value != this._gakushu_kaihi_no) { this._gakushu_kaihi_no = value; this.OnPropertyChanged(nameof(GAKUSHU_KAIHI_NO)); } } } private decimal? _gakushu_kaihi_no;

        /// <summary>
        /// GAKUSHUKAIHINo単位
        /// </summary>
        [DataMember]
        public decimal? GAKUSHU_KAIHI_NO_TANI { get { return this._gakushu_kaihi_no_tani; } set { if (value != this._gakushu_kaihi_no_tani) { this._gakushu_kaihi_no_tani = value; this.OnPropertyChanged(nameof(GAKUSHU_KAIHI_NO_TANI)); } } } private decimal? _gakushu_kaihi_no_tani;

        /// <summary>
        /// 合計名称
        /// </summary>
        [DataMember]
        public string GOKEI_NM { get { return this._gokei_nm; } set { if (value != this._gokei_nm) { this._gokei_nm = value; this.OnPropertyChanged(nameof(GOKEI_NM)); } } } private string _gokei_nm;

        /// <summary>
        /// 表示GAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? HYOJI_GAKUSHU_KBN { get { return this._hyoji_gakushu_kbn; } set { if (value != this._hyoji_gakushu_kbn) { this._hyoji_gakushu_kbn = value; this.OnPropertyChanged(nameof(HYOJI_GAKUSHU_KBN)); } } } private decimal? _hyoji_gakushu_kbn;

        /// <summary>
        /// KAIKEI名称
        /// </summary>
        [DataMember]
        public string KAIKEI_NM { get { return this._kaikei_nm; } set { if (value != this._kaikei_nm) { this._kaikei_nm = value; this.OnPropertyChanged(nameof(KAIKEI_NM)); } } } private string _kaikei_nm;

        /// <summary>
        /// 科目明細UMU
        /// </summary>
        [DataMember]
        public uint KAMOKU_MEISAI_UMU { get { return this._kamoku_meisai_umu; } set { if (value != this._kamoku_meisai_umu) { this._kamoku_meisai_umu = value; this.OnPropertyChanged(nameof(KAMOKU_MEISAI_UMU)); } } } private uint _kamoku_meisai_umu;

        /// <summary>
        /// 計名称
        /// </summary>
        [DataMember]
        public string KEI_NM { get { return this._kei_nm; } set { if (value != this._kei_nm) { this._kei_nm = value; this.OnPropertyChanged(nameof(KEI_NM)); } } } private string _kei_nm;

        /// <summary>
        /// KETASUSEIRIフラグ
        /// </summary>
        [DataMember]
        public string KETASU_SEIRI_FLG { get { return this._ketasu_seiri_flg; } set { if (value != this._ketasu_seiri_flg) { this._ketasu_seiri_flg = value; this.OnPropertyChanged(nameof(KETASU_SEIRI_FLG)); } } } private string _ketasu_seiri_flg;

        /// <summary>
        /// 工事ED
        /// </summary>
        [DataMember]
        public string KOJI_ED { get { return this._koji_ed; } set { if (value != this._koji_ed) { this._koji_ed = value; this.OnPropertyChanged(nameof(KOJI_ED)); } } } private string _koji_ed;

        /// <summary>
        /// 工事STRecord
        /// </summary>
        [DataMember]
        public string KOJI_STRecord { get { return this._kOJI_STRecord; } set { if (value != this._kOJI_STRecord) { this._kOJI_STRecord = value; this.OnPropertyChanged(nameof(KOJI_STRecord)); } } } private string _kOJI_STRecord;

        /// <summary>
        /// KYOTSUGAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? KYOTSU_GAKUSHU_KBN { get { return this._kyotsu_gakushu_kbn; } set { if (value != this._kyotsu_gakushu_kbn) { this._kyotsu_gakushu_kbn = value; this.OnPropertyChanged(nameof(KYOTSU_GAKUSHU_KBN)); } } } private decimal? _kyotsu_gakushu_kbn;

        /// <summary>
        /// MARUME区分
        /// </summary>
        [DataMember]
        public int? MARUME_KBN { get { return this._marume_kbn; } set { if (value != this._marume_kbn) { this._marume_kbn = value; this.OnPropertyChanged(nameof(MARUME_KBN)); } } } private int? _marume_kbn;

        /// <summary>
        /// MARUMESHOSUKETA
        /// </summary>
        [DataMember]
        public int MARUME_SHOSU_KETA { get { return this._marume_shosu_keta; } set { if (value != this._marume_shosu_keta) { this._marume_shosu_keta = value; this.OnPropertyChanged(nameof(MARUME_SHOSU_KETA)); } } } private int _marume_shosu_keta;

        /// <summary>
        /// MARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? MARUME_SHOSU_KETA_KBN { get { return this._marume_shosu_keta_kbn; } set { if (value != this._marume_shosu_keta_kbn) { this._marume_shosu_keta_kbn = value; this.OnPropertyChanged(nameof(MARUME_SHOSU_KETA_KBN)); } } } private int? _marume_shosu_keta_kbn;

        /// <summary>
        /// MASTER単位SETフラグ
        /// </summary>
        [DataMember]
        public string MASTER_TANI_SET_FLG { get { return this._master_tani_set_flg; } set { if (value != this._master_tani_set_flg) { this._master_tani_set_flg = value; this.OnPropertyChanged(nameof(MASTER_TANI_SET_FLG)); } } } private string _master_tani_set_flg;

        /// <summary>
        /// 明細単価SETJOKEN区分
        /// </summary>
        [DataMember]
        public int? MEISAI_TANKA_SET_JOKEN_KBN { get { return this._meisai_tanka_set_joken_kbn; } set { if (value != this._meisai_tanka_set_joken_kbn) { this._meisai_tanka_set_joken_kbn = value; this.OnPropertyChanged(nameof(MEISAI_TANKA_SET_JOKEN_KBN)); } } } private int? _meisai_tanka_set_joken_kbn;

        /// <summary>
        /// 名称MOJISU区分
        /// </summary>
        [DataMember]
        public int? MEISHO_MOJISU_KBN { get { return this._meisho_mojisu_kbn; } set { if (value != this._meisho_mojisu_kbn) { this._meisho_mojisu_kbn = value; this.OnPropertyChanged(nameof(MEISHO_MOJISU_KBN)); } } } private int? _meisho_mojisu_kbn;

        /// <summary>
        /// MITOROKU単位TAISHOフラグ
        /// </summary>
        [DataMember]
        public bool MITOROKU_TANI_TAISHO_FLG { get { return this._mitoroku_tani_taisho_flg; } set { if (value != this._mitoroku_tani_taisho_flg) { this._mitoroku_tani_taisho_flg = value; this.OnPropertyChanged(nameof(MITOROKU_TANI_TAISHO_FLG)); } } } private bool _mitoroku_tani_taisho_flg;

        /// <summary>
        /// NAIBUKEI名称
        /// </summary>
        [DataMember]
        public string NAIBUKEI_NM { get { return this._naibukei_nm; } set { if (value != this._naibukei_nm) { this._naibukei_nm = value; this.OnPropertyChanged(nameof(NAIBUKEI_NM)); } } } private string _naibukei_nm;

        /// <summary>
        /// SAIYOTN区分
        /// </summary>
        [DataMember]
        public int? SAIYO_TN_KBN { get { return this._saiyo_tn_kbn; } set { if (value != this._saiyo_tn_kbn) { this._saiyo_tn_kbn = value; this.OnPropertyChanged(nameof(SAIYO_TN_KBN)); } } } private int? _saiyo_tn_kbn;

        /// <summary>
        /// SAIYOTNMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SAIYO_TN_MOTO_TEI_KBN { get { return this._saiyo_tn_moto_tei_kbn; } set { if (value != this._saiyo_tn_moto_tei_kbn) { this._saiyo_tn_moto_tei_kbn = value; this.OnPropertyChanged(nameof(SAIYO_TN_MOTO_TEI_KBN)); } } } private int? _saiyo_tn_moto_tei_kbn;

        /// <summary>
        /// SAIYOTNRT
        /// </summary>
        [DataMember]
        public decimal? SAIYO_TN_RT { get { return this._saiyo_tn_rt; } set { if (value != this._saiyo_tn_rt) { this._saiyo_tn_rt = value; this.OnPropertyChanged(nameof(SAIYO_TN_RT)); } } } private decimal? _saiyo_tn_rt;

        /// <summary>
        /// SANKOUKEI名称
        /// </summary>
        [DataMember]
        public string SANKOUKEI_NM { get { return this._sankoukei_nm; } set { if (value != this._sankoukei_nm) { this._sankoukei_nm = value; this.OnPropertyChanged(nameof(SANKOUKEI_NM)); } } } private string _sankoukei_nm;

        /// <summary>
        /// 設定掛率
        /// </summary>
        [DataMember]
        public decimal? SETEI_KAKERITSU { get { return this._setei_kakeritsu; } set { if (value != this._setei_kakeritsu) { this._setei_kakeritsu = value; this.OnPropertyChanged(nameof(SETEI_KAKERITSU)); } } } private decimal? _setei_kakeritsu;

        /// <summary>
        /// 設定掛率GAKUSHU区分
        /// </summary>
        [DataMember]
        public decimal? SETEI_KAKERITSU_GAKUSHU_KBN { get { return this._setei_kakeritsu_gakushu_kbn; } set { if (value != this._setei_kakeritsu_gakushu_kbn) { this._setei_kakeritsu_gakushu_kbn = value; this.OnPropertyChanged(nameof(SETEI_KAKERITSU_GAKUSHU_KBN)); } } } private decimal? _setei_kakeritsu_gakushu_kbn;

        /// <summary>
        /// SHIIRESAKI名称FILE区分
        /// </summary>
        [DataMember]
        public int SHIIRESAKI_NAME_FILE_KBN { get { return this._shiiresaki_name_file_kbn; } set { if (value != this._shiiresaki_name_file_kbn) { this._shiiresaki_name_file_kbn = value; this.OnPropertyChanged(nameof(SHIIRESAKI_NAME_FILE_KBN)); } } } private int _shiiresaki_name_file_kbn;

        /// <summary>
        /// SHITAMI端数調整コード
        /// </summary>
        [DataMember]
        public string SHITAMI_HASU_CHOSEI_CD { get { return this._shitami_hasu_chosei_cd; } set { if (value != this._shitami_hasu_chosei_cd) { this._shitami_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(SHITAMI_HASU_CHOSEI_CD)); } } } private string _shitami_hasu_chosei_cd;

        /// <summary>
        /// SHOHIZEIMARUME区分
        /// </summary>
        [DataMember]
        public int? SHOHIZEI_MARUME_KBN { get { return this._shohizei_marume_kbn; } set { if (value != this._shohizei_marume_kbn) { this._shohizei_marume_kbn = value; this.OnPropertyChanged(nameof(SHOHIZEI_MARUME_KBN)); } } } private int? _shohizei_marume_kbn;

        /// <summary>
        /// SHOHIZEI名称
        /// </summary>
        [DataMember]
        public string SHOHIZEI_NM { get { return this._shohizei_nm; } set { if (value != this._shohizei_nm) { this._shohizei_nm = value; this.OnPropertyChanged(nameof(SHOHIZEI_NM)); } } } private string _shohizei_nm;

        /// <summary>
        /// SHOHIZEIRT
        /// </summary>
        [DataMember]
        public decimal? SHOHIZEI_RT { get { return this._shohizei_rt; } set { if (value != this._shohizei_rt) { this._shohizei_rt = value; this.OnPropertyChanged(nameof(SHOHIZEI_RT)); } } } private decimal? _shohizei_rt;

        /// <summary>
        /// SHOKEI名称
        /// </summary>
        [DataMember]
        public string SHOKEI_NM { get { return this._shokei_nm; } set { if (value != this._shokei_nm) { this._shokei_nm = value; this.OnPropertyChanged(nameof(SHOKEI_NM)); } } } private string _shokei_nm;

        /// <summary>
        /// SHOSHOKEI名称
        /// </summary>
        [DataMember]
        public string SHOSHOKEI_NM { get { return this._shoshokei_nm; } set { if (value != this._shoshokei_nm) { this._shoshokei_nm = value; this.OnPropertyChanged(nameof(SHOSHOKEI_NM)); } } } private string _shoshokei_nm;

        /// <summary>
        /// SOKEI名称
        /// </summary>
        [DataMember]
        public string SOKEI_NM { get { return this._sokei_nm; } set { if (value != this._sokei_nm) { this._sokei_nm = value; this.OnPropertyChanged(nameof(SOKEI_NM)); } } } private string _sokei_nm;

        /// <summary>
        /// SUCOPYフラグ
        /// </summary>
        [DataMember]
        public bool SU_COPY_FLG { get { return this._su_copy_flg; } set { if (value != this._su_copy_flg) { this._su_copy_flg = value; this.OnPropertyChanged(nameof(SU_COPY_FLG)); } } } private bool _su_copy_flg;

        /// <summary>
        /// SYUKEIKANRISAKIHYOJINIHON
        /// </summary>
        [DataMember]
        public bool SYUKEIKANRISAKI_HYOJINIHON { get { return this._syukeikanrisaki_hyojinihon; } set { if (value != this._syukeikanrisaki_hyojinihon) { this._syukeikanrisaki_hyojinihon = value; this.OnPropertyChanged(nameof(SYUKEIKANRISAKI_HYOJINIHON)); } } } private bool _syukeikanrisaki_hyojinihon;

        /// <summary>
        /// SYUKEIKANRISAKI名称
        /// </summary>
        [DataMember]
        public string SYUKEIKANRISAKI_MEISHO { get { return this._syukeikanrisaki_meisho; } set { if (value != this._syukeikanrisaki_meisho) { this._syukeikanrisaki_meisho = value; this.OnPropertyChanged(nameof(SYUKEIKANRISAKI_MEISHO)); } } } private string _syukeikanrisaki_meisho;

        /// <summary>
        /// SYUKEIKANRISAKINo
        /// </summary>
        [DataMember]
        public int? SYUKEIKANRISAKI_NO { get { return this._syukeikanrisaki_no; } set { if (value != this._syukeikanrisaki_no) { this._syukeikanrisaki_no = value; this.OnPropertyChanged(nameof(SYUKEIKANRISAKI_NO)); } } } private int? _syukeikanrisaki_no;

        /// <summary>
        /// 単位COPYフラグ
        /// </summary>
        [DataMember]
        public bool TANI_COPY_FLG { get { return this._tani_copy_flg; } set { if (value != this._tani_copy_flg) { this._tani_copy_flg = value; this.OnPropertyChanged(nameof(TANI_COPY_FLG)); } } } private bool _tani_copy_flg;

        /// <summary>
        /// 単価COPYフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_COPY_FLG { get { return this._tanka_copy_flg; } set { if (value != this._tanka_copy_flg) { this._tanka_copy_flg = value; this.OnPropertyChanged(nameof(TANKA_COPY_FLG)); } } } private bool _tanka_copy_flg;

        /// <summary>
        /// 単価MARUME単位
        /// </summary>
        [DataMember]
        public decimal? TANKA_MARUME_TANI { get { return this._tanka_marume_tani; } set { if (value != this._tanka_marume_tani) { this._tanka_marume_tani = value; this.OnPropertyChanged(nameof(TANKA_MARUME_TANI)); } } } private decimal? _tanka_marume_tani;

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get { return this._tekiyo_kaishi_kbn; } set { if (value != this._tekiyo_kaishi_kbn) { this._tekiyo_kaishi_kbn = value; this.OnPropertyChanged(nameof(TEKIYO_KAISHI_KBN)); } } } private int? _tekiyo_kaishi_kbn;

        /// <summary>
        /// 摘要MOJISU区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_MOJISU_KBN { get { return this._tekiyo_mojisu_kbn; } set { if (value != this._tekiyo_mojisu_kbn) { this._tekiyo_mojisu_kbn = value; this.OnPropertyChanged(nameof(TEKIYO_MOJISU_KBN)); } } } private int? _tekiyo_mojisu_kbn;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// WARIKAKE端数調整コード
        /// </summary>
        [DataMember]
        public string WARIKAKE_HASU_CHOSEI_CD { get { return this._warikake_hasu_chosei_cd; } set { if (value != this._warikake_hasu_chosei_cd) { this._warikake_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(WARIKAKE_HASU_CHOSEI_CD)); } } } private string _warikake_hasu_chosei_cd;
    }
}
