using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi設定Prm
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiSeteiPrm : KUserDataTypeBase
    {
        /// <summary>
        /// BUBUNICHICOLOR
        /// </summary>
        [DataMember]
        public int BUBUN_ICHI_COLOR { get { return this._bubun_ichi_color; } set { if (value != this._bubun_ichi_color) { this._bubun_ichi_color = value; this.OnPropertyChanged(nameof(BUBUN_ICHI_COLOR)); } } } private int _bubun_ichi_color;

        /// <summary>
        /// 部位フラグ
        /// </summary>
        [DataMember]
        public bool BUI_FLG { get { return this._bui_flg; } set { if (value != this._bui_flg) { this._bui_flg = value; this.OnPropertyChanged(nameof(BUI_FLG)); } } } private bool _bui_flg;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get { return this._buken_nm; } set { if (value != this._buken_nm) { this._buken_nm = value; this.OnPropertyChanged(nameof(BUKEN_NM)); } } } private string _buken_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CINETTORIKOMIJOKEN
        /// </summary>
        [DataMember]
        public int CINET_TORIKOMI_JOKEN { get { return this._cinet_torikomi_joken; } set { if (value != this._cinet_torikomi_joken) { this._cinet_torikomi_joken = value; this.OnPropertyChanged(nameof(CINET_TORIKOMI_JOKEN)); } } } private int _cinet_torikomi_joken;

        /// <summary>
        /// コードHENKANフラグ
        /// </summary>
        [DataMember]
        public bool CODE_HENKAN_FLG { get { return this._code_henkan_flg; } set { if (value != this._code_henkan_flg) { this._code_henkan_flg = value; this.OnPropertyChanged(nameof(CODE_HENKAN_FLG)); } } } private bool _code_henkan_flg;

        /// <summary>
        /// COMMENT2SONOTA1
        /// </summary>
        [DataMember]
        public bool COMMENT2_SONOTA1 { get { return this._comment2_sonota1; } set { if (value != this._comment2_sonota1) { this._comment2_sonota1 = value; this.OnPropertyChanged(nameof(COMMENT2_SONOTA1)); } } } private bool _comment2_sonota1;

        /// <summary>
        /// COMPASSTORIKOMIフラグ
        /// </summary>
        [DataMember]
        public bool COMPASS_TORIKOMI_FLG { get { return this._compass_torikomi_flg; } set { if (value != this._compass_torikomi_flg) { this._compass_torikomi_flg = value; this.OnPropertyChanged(nameof(COMPASS_TORIKOMI_FLG)); } } } private bool _compass_torikomi_flg;

        /// <summary>
        /// DATAKEISHIKI
        /// </summary>
        [DataMember]
        public int? DATA_KEISHIKI { get { return this._data_keishiki; } set { if (value != this._data_keishiki) { this._data_keishiki = value; this.OnPropertyChanged(nameof(DATA_KEISHIKI)); } } } private int? _data_keishiki;

        /// <summary>
        /// DIRECTORYPATH
        /// </summary>
        [DataMember]
        public string DIRECTORY_PATH { get { return this._directory_path; } set { if (value != this._directory_path) { this._directory_path = value; this.OnPropertyChanged(nameof(DIRECTORY_PATH)); } } } private string _directory_path;

        /// <summary>
        /// HON単位KANSAN
        /// </summary>
        [DataMember]
        public bool HON_TANI_KANSAN { get { return this._hon_tani_kansan; } set { if (value != this._hon_tani_kansan) { this._hon_tani_kansan = value; this.OnPropertyChanged(nameof(HON_TANI_KANSAN)); } } } private bool _hon_tani_kansan;

        /// <summary>
        /// 科目JOKEN
        /// </summary>
        [DataMember]
        public bool KAMOKU_JOKEN { get { return this._kamoku_joken; } set { if (value != this._kamoku_joken) { this._kamoku_joken = value; this.OnPropertyChanged(nameof(KAMOKU_JOKEN)); } } } private bool _kamoku_joken;

        /// <summary>
        /// KANZENICHICOLOR
        /// </summary>
        [DataMember]
        public int KANZEN_ICHI_COLOR { get { return this._kanzen_ichi_color; } set { if (value != this._kanzen_ichi_color) { this._kanzen_ichi_color = value; this.OnPropertyChanged(nameof(KANZEN_ICHI_COLOR)); } } } private int _kanzen_ichi_color;

        /// <summary>
        /// MEISAIGAKUSHUSHIYOフラグ
        /// </summary>
        [DataMember]
        public bool MEISAIGAKUSHU_SHIYO_FLG { get { return this._meisaigakushu_shiyo_flg; } set { if (value != this._meisaigakushu_shiyo_flg) { this._meisaigakushu_shiyo_flg = value; this.OnPropertyChanged(nameof(MEISAIGAKUSHU_SHIYO_FLG)); } } } private bool _meisaigakushu_shiyo_flg;

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int MEISAI_COMMENT_COLOR { get { return this._meisai_comment_color; } set { if (value != this._meisai_comment_color) { this._meisai_comment_color = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_COLOR)); } } } private int _meisai_comment_color;

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get { return this._mitsumoriki_kbn; } set { if (value != this._mitsumoriki_kbn) { this._mitsumoriki_kbn = value; this.OnPropertyChanged(nameof(MITSUMORIKI_KBN)); } } } private int? _mitsumoriki_kbn;

        /// <summary>
        /// MOJININSHIKISHIYOフラグ
        /// </summary>
        [DataMember]
        public bool MOJININSHIKI_SHIYO_FLG { get { return this._mojininshiki_shiyo_flg; } set { if (value != this._mojininshiki_shiyo_flg) { this._mojininshiki_shiyo_flg = value; this.OnPropertyChanged(nameof(MOJININSHIKI_SHIYO_FLG)); } } } private bool _mojininshiki_shiyo_flg;

        /// <summary>
        /// NAIGAI区分変更COMMENTJOKEN
        /// </summary>
        [DataMember]
        public bool NAIGAI_KBN_HENKO_COMMENT_JOKEN { get { return this._naigai_kbn_henko_comment_joken; } set { if (value != this._naigai_kbn_henko_comment_joken) { this._naigai_kbn_henko_comment_joken = value; this.OnPropertyChanged(nameof(NAIGAI_KBN_HENKO_COMMENT_JOKEN)); } } } private bool _naigai_kbn_henko_comment_joken;

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get { return this._project_no; } set { if (value != this._project_no) { this._project_no = value; this.OnPropertyChanged(nameof(PROJECT_NO)); } } } private int? _project_no;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get { return this._sedai_kanri_no; } set { if (value != this._sedai_kanri_no) { this._sedai_kanri_no = value; this.OnPropertyChanged(nameof(SEDAI_KANRI_NO)); } } } private int? _sedai_kanri_no;

        /// <summary>
        /// SHIAGE区分変更COMMENTJOKEN
        /// </summary>
        [DataMember]
        public bool SHIAGE_KBN_HENKO_COMMENT_JOKEN { get { return this._shiage_kbn_henko_comment_joken; } set { if (value != this._shiage_kbn_henko_comment_joken) { this._shiage_kbn_henko_comment_joken = value; this.OnPropertyChanged(nameof(SHIAGE_KBN_HENKO_COMMENT_JOKEN)); } } } private bool _shiage_kbn_henko_comment_joken;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// SYSTEMタイプ
        /// </summary>
        [DataMember]
        public int SYSTEM_TYPE { get { return this._system_type; } set { if (value != this._system_type) { this._system_type = value; this.OnPropertyChanged(nameof(SYSTEM_TYPE)); } } } private int _system_type;

        /// <summary>
        /// TORIKOMIJOKENフラグ
        /// </summary>
        [DataMember]
        public bool TORIKOMI_JOKEN_FLG { get { return this._torikomi_joken_flg; } set { if (value != this._torikomi_joken_flg) { this._torikomi_joken_flg = value; this.OnPropertyChanged(nameof(TORIKOMI_JOKEN_FLG)); } } } private bool _torikomi_joken_flg;

        /// <summary>
        /// 追加明細FUSENFUYO
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_FUSEN_FUYO { get { return this._tsuika_meisai_fusen_fuyo; } set { if (value != this._tsuika_meisai_fusen_fuyo) { this._tsuika_meisai_fusen_fuyo = value; this.OnPropertyChanged(nameof(TSUIKA_MEISAI_FUSEN_FUYO)); } } } private bool _tsuika_meisai_fusen_fuyo;

        /// <summary>
        /// 追加明細FUSENKAKIKAE
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_FUSEN_KAKIKAE { get { return this._tsuika_meisai_fusen_kakikae; } set { if (value != this._tsuika_meisai_fusen_kakikae) { this._tsuika_meisai_fusen_kakikae = value; this.OnPropertyChanged(nameof(TSUIKA_MEISAI_FUSEN_KAKIKAE)); } } } private bool _tsuika_meisai_fusen_kakikae;

        /// <summary>
        /// 追加明細NYURYOKUICHI
        /// </summary>
        [DataMember]
        public bool TSUIKA_MEISAI_NYURYOKU_ICHI { get { return this._tsuika_meisai_nyuryoku_ichi; } set { if (value != this._tsuika_meisai_nyuryoku_ichi) { this._tsuika_meisai_nyuryoku_ichi = value; this.OnPropertyChanged(nameof(TSUIKA_MEISAI_NYURYOKU_ICHI)); } } } private bool _tsuika_meisai_nyuryoku_ichi;

        /// <summary>
        /// VERSION
        /// </summary>
        [DataMember]
        public decimal? VERSION { get { return this._version; } set { if (value != this._version) { this._version = value; this.OnPropertyChanged(nameof(VERSION)); } } } private decimal? _version;
    }
}
