using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst単位
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtMstTani : KUserDataTypeBase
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
        /// KEN表示No
        /// </summary>
        [DataMember]
        public int? KEN_DISP_NO { get { return this._ken_disp_no; } set { if (value != this._ken_disp_no) { this._ken_disp_no = value; this.OnPropertyChanged(nameof(KEN_DISP_NO)); } } } private int? _ken_disp_no;

        /// <summary>
        /// KENSHOSUUMUフラグ
        /// </summary>
        [DataMember]
        public bool? KEN_SHOSU_UMU_FLG { get { return this._ken_shosu_umu_flg; } set { if (value != this._ken_shosu_umu_flg) { this._ken_shosu_umu_flg = value; this.OnPropertyChanged(nameof(KEN_SHOSU_UMU_FLG)); } } } private bool? _ken_shosu_umu_flg;

        /// <summary>
        /// SET表示No
        /// </summary>
        [DataMember]
        public int? SET_DISP_NO { get { return this._set_disp_no; } set { if (value != this._set_disp_no) { this._set_disp_no = value; this.OnPropertyChanged(nameof(SET_DISP_NO)); } } } private int? _set_disp_no;

        /// <summary>
        /// SETSHOSUUMUフラグ
        /// </summary>
        [DataMember]
        public bool? SET_SHOSU_UMU_FLG { get { return this._set_shosu_umu_flg; } set { if (value != this._set_shosu_umu_flg) { this._set_shosu_umu_flg = value; this.OnPropertyChanged(nameof(SET_SHOSU_UMU_FLG)); } } } private bool? _set_shosu_umu_flg;

        /// <summary>
        /// SIMSURTUMUフラグ
        /// </summary>
        [DataMember]
        public bool? SIM_SU_RT_UMU_FLG { get { return this._sim_su_rt_umu_flg; } set { if (value != this._sim_su_rt_umu_flg) { this._sim_su_rt_umu_flg = value; this.OnPropertyChanged(nameof(SIM_SU_RT_UMU_FLG)); } } } private bool? _sim_su_rt_umu_flg;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// 単位LANG2名称
        /// </summary>
        [DataMember]
        public string TANI_LANG2_NM { get { return this._tani_lang2_nm; } set { if (value != this._tani_lang2_nm) { this._tani_lang2_nm = value; this.OnPropertyChanged(nameof(TANI_LANG2_NM)); } } } private string _tani_lang2_nm;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// 単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_INJI_FLG { get { return this._tanka_inji_flg; } set { if (value != this._tanka_inji_flg) { this._tanka_inji_flg = value; this.OnPropertyChanged(nameof(TANKA_INJI_FLG)); } } } private bool? _tanka_inji_flg;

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
