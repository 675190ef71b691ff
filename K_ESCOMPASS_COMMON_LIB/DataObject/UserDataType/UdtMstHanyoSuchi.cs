using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst汎用Suchi
    /// </summary>
    [DataContract]
    public partial class UdtMstHanyoSuchi : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get { return this._category_no; } set { if (value != this._category_no) { this._category_no = value; this.OnPropertyChanged(nameof(CATEGORY_NO)); } } } private int? _category_no;

        /// <summary>
        /// DEFAULTフラグ
        /// </summary>
        [DataMember]
        public bool DEFAULT_FLG { get { return this._default_flg; } set { if (value != this._default_flg) { this._default_flg = value; this.OnPropertyChanged(nameof(DEFAULT_FLG)); } } } private bool _default_flg;

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool? _delete_flg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// 汎用MONGON1名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_1_NM { get { return this._hanyo_mongon_1_nm; } set { if (value != this._hanyo_mongon_1_nm) { this._hanyo_mongon_1_nm = value; this.OnPropertyChanged(nameof(HANYO_MONGON_1_NM)); } } } private string _hanyo_mongon_1_nm;

        /// <summary>
        /// 汎用MONGON2名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_2_NM { get { return this._hanyo_mongon_2_nm; } set { if (value != this._hanyo_mongon_2_nm) { this._hanyo_mongon_2_nm = value; this.OnPropertyChanged(nameof(HANYO_MONGON_2_NM)); } } } private string _hanyo_mongon_2_nm;

        /// <summary>
        /// 汎用MONGON3名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_3_NM { get { return this._hanyo_mongon_3_nm; } set { if (value != this._hanyo_mongon_3_nm) { this._hanyo_mongon_3_nm = value; this.OnPropertyChanged(nameof(HANYO_MONGON_3_NM)); } } } private string _hanyo_mongon_3_nm;

        /// <summary>
        /// 汎用MONGON4名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_4_NM { get { return this._hanyo_mongon_4_nm; } set { if (value != this._hanyo_mongon_4_nm) { this._hanyo_mongon_4_nm = value; this.OnPropertyChanged(nameof(HANYO_MONGON_4_NM)); } } } private string _hanyo_mongon_4_nm;

        /// <summary>
        /// 汎用MONGON5名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_5_NM { get { return this._hanyo_mongon_5_nm; } set { if (value != this._hanyo_mongon_5_nm) { this._hanyo_mongon_5_nm = value; this.OnPropertyChanged(nameof(HANYO_MONGON_5_NM)); } } } private string _hanyo_mongon_5_nm;

        /// <summary>
        /// 汎用SHUCHI1VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_1_VAL { get { return this._hanyo_shuchi_1_val; } set { if (value != this._hanyo_shuchi_1_val) { this._hanyo_shuchi_1_val = value; this.OnPropertyChanged(nameof(HANYO_SHUCHI_1_VAL)); } } } private decimal? _hanyo_shuchi_1_val;

        /// <summary>
        /// 汎用SHUCHI2VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_2_VAL { get { return this._hanyo_shuchi_2_val; } set { if (value != this._hanyo_shuchi_2_val) { this._hanyo_shuchi_2_val = value; this.OnPropertyChanged(nameof(HANYO_SHUCHI_2_VAL)); } } } private decimal? _hanyo_shuchi_2_val;

        /// <summary>
        /// 汎用SHUCHI3VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_3_VAL { get { return this._hanyo_shuchi_3_val; } set { if (value != this._hanyo_shuchi_3_val) { this._hanyo_shuchi_3_val = value; this.OnPropertyChanged(nameof(HANYO_SHUCHI_3_VAL)); } } } private decimal? _hanyo_shuchi_3_val;

        /// <summary>
        /// 汎用SHUCHI4VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_4_VAL { get { return this._hanyo_shuchi_4_val; } set { if (value != this._hanyo_shuchi_4_val) { this._hanyo_shuchi_4_val = value; this.OnPropertyChanged(nameof(HANYO_SHUCHI_4_VAL)); } } } private decimal? _hanyo_shuchi_4_val;

        /// <summary>
        /// 汎用SHUCHI5VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_5_VAL { get { return this._hanyo_shuchi_5_val; } set { if (value != this._hanyo_shuchi_5_val) { this._hanyo_shuchi_5_val = value; this.OnPropertyChanged(nameof(HANYO_SHUCHI_5_VAL)); } } } private decimal? _hanyo_shuchi_5_val;

        /// <summary>
        /// 汎用SUCHI区分
        /// </summary>
        [DataMember]
        public int? HANYO_SUCHI_KBN { get { return this._hanyo_suchi_kbn; } set { if (value != this._hanyo_suchi_kbn) { this._hanyo_suchi_kbn = value; this.OnPropertyChanged(nameof(HANYO_SUCHI_KBN)); } } } private int? _hanyo_suchi_kbn;

        /// <summary>
        /// 汎用SUCHI名称
        /// </summary>
        [DataMember]
        public string HANYO_SUCHI_NM { get { return this._hanyo_suchi_nm; } set { if (value != this._hanyo_suchi_nm) { this._hanyo_suchi_nm = value; this.OnPropertyChanged(nameof(HANYO_SUCHI_NM)); } } } private string _hanyo_suchi_nm;

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get { return this._header_flg; } set { if (value != this._header_flg) { this._header_flg = value; this.OnPropertyChanged(nameof(HEADER_FLG)); } } } private bool _header_flg;

        /// <summary>
        /// SYSTEMフラグ
        /// </summary>
        [DataMember]
        public bool SYSTEM_FLG { get { return this._system_flg; } set { if (value != this._system_flg) { this._system_flg = value; this.OnPropertyChanged(nameof(SYSTEM_FLG)); } } } private bool _system_flg;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
