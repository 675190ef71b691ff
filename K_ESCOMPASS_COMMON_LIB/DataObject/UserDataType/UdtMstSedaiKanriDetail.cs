using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst世代管理Detail
    /// </summary>
    [DataContract]
    public partial class UdtMstSedaiKanriDetail : KUserDataTypeBase
    {
        /// <summary>
        /// COMPANYコード
        /// </summary>
        [DataMember]
        public string COMPANY_CD { get { return this._company_cd; } set { if (value != this._company_cd) { this._company_cd = value; this.OnPropertyChanged(nameof(COMPANY_CD)); } } } private string _company_cd;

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
        /// HAIFUBUFLAG
        /// </summary>
        [DataMember]
        public string HAIFU_BU_FLAG { get { return this._haifu_bu_flag; } set { if (value != this._haifu_bu_flag) { this._haifu_bu_flag = value; this.OnPropertyChanged(nameof(HAIFU_BU_FLAG)); } } } private string _haifu_bu_flag;

        /// <summary>
        /// Insertコード
        /// </summary>
        [DataMember]
        public string InsertCD { get { return this._insertCD; } set { if (value != this._insertCD) { this._insertCD = value; this.OnPropertyChanged(nameof(InsertCD)); } } } private string _insertCD;

        /// <summary>
        /// Insert日付Time
        /// </summary>
        [DataMember]
        public string InsertDateTime { get { return this._insertDateTime; } set { if (value != this._insertDateTime) { this._insertDateTime = value; this.OnPropertyChanged(nameof(InsertDateTime)); } } } private string _insertDateTime;

        /// <summary>
        /// InsertProgram
        /// </summary>
        [DataMember]
        public string InsertProgram { get { return this._insertProgram; } set { if (value != this._insertProgram) { this._insertProgram = value; this.OnPropertyChanged(nameof(InsertProgram)); } } } private string _insertProgram;

        /// <summary>
        /// 管理種別
        /// </summary>
        [DataMember]
        public string KANRI_SHUBETSU { get { return this._kanri_shubetsu; } set { if (value != this._kanri_shubetsu) { this._kanri_shubetsu = value; this.OnPropertyChanged(nameof(KANRI_SHUBETSU)); } } } private string _kanri_shubetsu;

        /// <summary>
        /// MASTER区分
        /// </summary>
        [DataMember]
        public int? MASTER_KBN { get { return this._master_kbn; } set { if (value != this._master_kbn) { this._master_kbn = value; this.OnPropertyChanged(nameof(MASTER_KBN)); } } } private int? _master_kbn;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get { return this._sedai_kanri_no; } set { if (value != this._sedai_kanri_no) { this._sedai_kanri_no = value; this.OnPropertyChanged(nameof(SEDAI_KANRI_NO)); } } } private int? _sedai_kanri_no;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int? _sedai_no;

        /// <summary>
        /// 世代SHURUIコード
        /// </summary>
        [DataMember]
        public string SEDAI_SHURUI_CD { get { return this._sedai_shurui_cd; } set { if (value != this._sedai_shurui_cd) { this._sedai_shurui_cd = value; this.OnPropertyChanged(nameof(SEDAI_SHURUI_CD)); } } } private string _sedai_shurui_cd;

        /// <summary>
        /// SHIYO区分MUKO
        /// </summary>
        [DataMember]
        public string SHIYO_KBN_MUKO { get { return this._shiyo_kbn_muko; } set { if (value != this._shiyo_kbn_muko) { this._shiyo_kbn_muko = value; this.OnPropertyChanged(nameof(SHIYO_KBN_MUKO)); } } } private string _shiyo_kbn_muko;

        /// <summary>
        /// 世代管理名称
        /// </summary>
        [DataMember]
        public string SedaiKanriNm { get { return this._sedaiKanriNm; } set { if (value != this._sedaiKanriNm) { this._sedaiKanriNm = value; this.OnPropertyChanged(nameof(SedaiKanriNm)); } } } private string _sedaiKanriNm;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public string SedaiKanriNo { get { return this._sedaiKanriNo; } set { if (value != this._sedaiKanriNo) { this._sedaiKanriNo = value; this.OnPropertyChanged(nameof(SedaiKanriNo)); } } } private string _sedaiKanriNo;

        /// <summary>
        /// 世代名称
        /// </summary>
        [DataMember]
        public string SedaiNm { get { return this._sedaiNm; } set { if (value != this._sedaiNm) { this._sedaiNm = value; this.OnPropertyChanged(nameof(SedaiNm)); } } } private string _sedaiNm;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public string SedaiNo { get { return this._sedaiNo; } set { if (value != this._sedaiNo) { this._sedaiNo = value; this.OnPropertyChanged(nameof(SedaiNo)); } } } private string _sedaiNo;

        /// <summary>
        /// 世代YukoKikanFrom
        /// </summary>
        [DataMember]
        public string SedaiYukoKikanFrom { get { return this._sedaiYukoKikanFrom; } set { if (value != this._sedaiYukoKikanFrom) { this._sedaiYukoKikanFrom = value; this.OnPropertyChanged(nameof(SedaiYukoKikanFrom)); } } } private string _sedaiYukoKikanFrom;

        /// <summary>
        /// 世代YukoKikanTo
        /// </summary>
        [DataMember]
        public string SedaiYukoKikanTo { get { return this._sedaiYukoKikanTo; } set { if (value != this._sedaiYukoKikanTo) { this._sedaiYukoKikanTo = value; this.OnPropertyChanged(nameof(SedaiYukoKikanTo)); } } } private string _sedaiYukoKikanTo;

        /// <summary>
        /// 支店
        /// </summary>
        [DataMember]
        public string Shiten { get { return this._shiten; } set { if (value != this._shiten) { this._shiten = value; this.OnPropertyChanged(nameof(Shiten)); } } } private string _shiten;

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
        /// Updateコード
        /// </summary>
        [DataMember]
        public string UpdateCD { get { return this._updateCD; } set { if (value != this._updateCD) { this._updateCD = value; this.OnPropertyChanged(nameof(UpdateCD)); } } } private string _updateCD;

        /// <summary>
        /// Update日付Time
        /// </summary>
        [DataMember]
        public string UpdateDateTime { get { return this._updateDateTime; } set { if (value != this._updateDateTime) { this._updateDateTime = value; this.OnPropertyChanged(nameof(UpdateDateTime)); } } } private string _updateDateTime;

        /// <summary>
        /// UpdateProgram
        /// </summary>
        [DataMember]
        public string UpdateProgram { get { return this._updateProgram; } set { if (value != this._updateProgram) { this._updateProgram = value; this.OnPropertyChanged(nameof(UpdateProgram)); } } } private string _updateProgram;
    }
}
