using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst労務単価B
    /// </summary>
    [DataContract]
    public partial class UdtMstRomuTankaB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int _buken_no;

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
        /// GYOSHUコード
        /// </summary>
        [DataMember]
        public string GYOSHU_CD { get { return this._gyoshu_cd; } set { if (value != this._gyoshu_cd) { this._gyoshu_cd = value; this.OnPropertyChanged(nameof(GYOSHU_CD)); } } } private string _gyoshu_cd;

        /// <summary>
        /// HASEISAKI名称コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_MEISHO_CD { get { return this._haseisaki_meisho_cd; } set { if (value != this._haseisaki_meisho_cd) { this._haseisaki_meisho_cd = value; this.OnPropertyChanged(nameof(HASEISAKI_MEISHO_CD)); } } } private string _haseisaki_meisho_cd;

        /// <summary>
        /// HASEISAKI摘要コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_TEKIYO_CD { get { return this._haseisaki_tekiyo_cd; } set { if (value != this._haseisaki_tekiyo_cd) { this._haseisaki_tekiyo_cd = value; this.OnPropertyChanged(nameof(HASEISAKI_TEKIYO_CD)); } } } private string _haseisaki_tekiyo_cd;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// KOJコード
        /// </summary>
        [DataMember]
        public string KOJ_CD { get { return this._koj_cd; } set { if (value != this._koj_cd) { this._koj_cd = value; this.OnPropertyChanged(nameof(KOJ_CD)); } } } private string _koj_cd;

        /// <summary>
        /// KOJ名称
        /// </summary>
        [DataMember]
        public string KOJ_NM { get { return this._koj_nm; } set { if (value != this._koj_nm) { this._koj_nm = value; this.OnPropertyChanged(nameof(KOJ_NM)); } } } private string _koj_nm;

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get { return this._kosu_shubetsu_cd; } set { if (value != this._kosu_shubetsu_cd) { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); } } } private string _kosu_shubetsu_cd;

        /// <summary>
        /// MOTO労務TN
        /// </summary>
        [DataMember]
        public decimal? MOTO_ROMU_TN { get { return this._moto_romu_tn; } set { if (value != this._moto_romu_tn) { this._moto_romu_tn = value; this.OnPropertyChanged(nameof(MOTO_ROMU_TN)); } } } private decimal? _moto_romu_tn;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// TEI労務TN
        /// </summary>
        [DataMember]
        public decimal? TEI_ROMU_TN { get { return this._tei_romu_tn; } set { if (value != this._tei_romu_tn) { this._tei_romu_tn = value; this.OnPropertyChanged(nameof(TEI_ROMU_TN)); } } } private decimal? _tei_romu_tn;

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
        /// UPDモードINS
        /// </summary>
        [DataMember]
        public string UPD_MODE_INS { get { return this._upd_mode_ins; } set { if (value != this._upd_mode_ins) { this._upd_mode_ins = value; this.OnPropertyChanged(nameof(UPD_MODE_INS)); } } } private string _upd_mode_ins;

        /// <summary>
        /// UPDモードUPD
        /// </summary>
        [DataMember]
        public string UPD_MODE_UPD { get { return this._upd_mode_upd; } set { if (value != this._upd_mode_upd) { this._upd_mode_upd = value; this.OnPropertyChanged(nameof(UPD_MODE_UPD)); } } } private string _upd_mode_upd;
    }
}
