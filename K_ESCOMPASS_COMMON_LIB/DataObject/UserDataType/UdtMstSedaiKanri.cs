using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst世代管理
    /// </summary>
    [DataContract]
    public partial class UdtMstSedaiKanri : KUserDataTypeBase
    {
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
        public bool? DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool? _delete_flg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get { return this._mitsumoriki_kbn; } set { if (value != this._mitsumoriki_kbn) { this._mitsumoriki_kbn = value; this.OnPropertyChanged(nameof(MITSUMORIKI_KBN)); } } } private int? _mitsumoriki_kbn;

        /// <summary>
        /// Mst世代管理世代一覧
        /// </summary>
        [DataMember]
        public string MstSedaiKanriSedaiList { get { return this._mstSedaiKanriSedaiList; } set { if (value != this._mstSedaiKanriSedaiList) { this._mstSedaiKanriSedaiList = value; this.OnPropertyChanged(nameof(MstSedaiKanriSedaiList)); } } } private string _mstSedaiKanriSedaiList;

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
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// 世代Info一覧
        /// </summary>
        [DataMember]
        public List<UdtMstSedaiKanriDetail> SedaiInfoList { get { return this._sedaiInfoList; } set { if (value != this._sedaiInfoList) { this._sedaiInfoList = value; this.OnPropertyChanged(nameof(SedaiInfoList)); } } } private List<UdtMstSedaiKanriDetail> _sedaiInfoList;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public string SedaiKanriNo { get { return this._sedaiKanriNo; } set { if (value != this._sedaiKanriNo) { this._sedaiKanriNo = value; this.OnPropertyChanged(nameof(SedaiKanriNo)); } } } private string _sedaiKanriNo;

        /// <summary>
        /// Shitenkeitou
        /// </summary>
        [DataMember]
        public int? Shitenkeitou { get { return this._shitenkeitou; } set { if (value != this._shitenkeitou) { this._shitenkeitou = value; this.OnPropertyChanged(nameof(Shitenkeitou)); } } } private int? _shitenkeitou;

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
    }
}
