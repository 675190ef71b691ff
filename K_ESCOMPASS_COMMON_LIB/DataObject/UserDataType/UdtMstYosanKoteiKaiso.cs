using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst予算KoteiKaiso
    /// </summary>
    [DataContract]
    public partial class UdtMstYosanKoteiKaiso : KUserDataTypeBase
    {
        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private DateTime _create_dt;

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
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// KOTEIKAISO名称
        /// </summary>
        [DataMember]
        public string KOTEI_KAISO_NM { get { return this._kotei_kaiso_nm; } set { if (value != this._kotei_kaiso_nm) { this._kotei_kaiso_nm = value; this.OnPropertyChanged(nameof(KOTEI_KAISO_NM)); } } } private string _kotei_kaiso_nm;

        /// <summary>
        /// 明細TENKAIフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_TENKAI_FLG { get { return this._meisai_tenkai_flg; } set { if (value != this._meisai_tenkai_flg) { this._meisai_tenkai_flg = value; this.OnPropertyChanged(nameof(MEISAI_TENKAI_FLG)); } } } private bool _meisai_tenkai_flg;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime _update_dt;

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
        /// 予算コード
        /// </summary>
        [DataMember]
        public string YOSAN_CD { get { return this._yosan_cd; } set { if (value != this._yosan_cd) { this._yosan_cd = value; this.OnPropertyChanged(nameof(YOSAN_CD)); } } } private string _yosan_cd;

        /// <summary>
        /// 予算KAISO1
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_1 { get { return this._yosan_kaiso_1; } set { if (value != this._yosan_kaiso_1) { this._yosan_kaiso_1 = value; this.OnPropertyChanged(nameof(YOSAN_KAISO_1)); } } } private int? _yosan_kaiso_1;

        /// <summary>
        /// 予算KAISO2
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_2 { get { return this._yosan_kaiso_2; } set { if (value != this._yosan_kaiso_2) { this._yosan_kaiso_2 = value; this.OnPropertyChanged(nameof(YOSAN_KAISO_2)); } } } private int? _yosan_kaiso_2;

        /// <summary>
        /// 予算KAISO3
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_3 { get { return this._yosan_kaiso_3; } set { if (value != this._yosan_kaiso_3) { this._yosan_kaiso_3 = value; this.OnPropertyChanged(nameof(YOSAN_KAISO_3)); } } } private int? _yosan_kaiso_3;

        /// <summary>
        /// 予算KAISO4
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_4 { get { return this._yosan_kaiso_4; } set { if (value != this._yosan_kaiso_4) { this._yosan_kaiso_4 = value; this.OnPropertyChanged(nameof(YOSAN_KAISO_4)); } } } private int? _yosan_kaiso_4;
    }
}
