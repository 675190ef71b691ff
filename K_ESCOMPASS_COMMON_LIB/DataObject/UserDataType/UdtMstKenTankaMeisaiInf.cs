using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKen単価明細Inf
    /// </summary>
    [DataContract]
    public partial class UdtMstKenTankaMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get { return this._bui_cd; } set { if (value != this._bui_cd) { this._bui_cd = value; this.OnPropertyChanged(nameof(BUI_CD)); } } } private string _bui_cd;

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get { return this._bui_nm; } set { if (value != this._bui_nm) { this._bui_nm = value; this.OnPropertyChanged(nameof(BUI_NM)); } } } private string _bui_nm;

        /// <summary>
        /// CREATE日付
        /// </summary>
        [DataMember]
        public string CREATE_DATE { get { return this._create_date; } set { if (value != this._create_date) { this._create_date = value; this.OnPropertyChanged(nameof(CREATE_DATE)); } } } private string _create_date;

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
        /// CREATEユーザーID
        /// </summary>
        [DataMember]
        public string CREATE_USER_ID { get { return this._create_user_id; } set { if (value != this._create_user_id) { this._create_user_id = value; this.OnPropertyChanged(nameof(CREATE_USER_ID)); } } } private string _create_user_id;

        /// <summary>
        /// CreatDatetime
        /// </summary>
        [DataMember]
        public string CreatDatetime { get { return this._creatDatetime; } set { if (value != this._creatDatetime) { this._creatDatetime = value; this.OnPropertyChanged(nameof(CreatDatetime)); } } } private string _creatDatetime;

        /// <summary>
        /// CreatWindCtlNo
        /// </summary>
        [DataMember]
        public string CreatWindCtlNo { get { return this._creatWindCtlNo; } set { if (value != this._creatWindCtlNo) { this._creatWindCtlNo = value; this.OnPropertyChanged(nameof(CreatWindCtlNo)); } } } private string _creatWindCtlNo;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// KEN明細No
        /// </summary>
        [DataMember]
        public object KEN_MEISAI_NO { get { return this._ken_meisai_no; } set { if (value != this._ken_meisai_no) { this._ken_meisai_no = value; this.OnPropertyChanged(nameof(KEN_MEISAI_NO)); } } } private object _ken_meisai_no;

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get { return this._meisai_nm; } set { if (value != this._meisai_nm) { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); } } } private string _meisai_nm;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// PID
        /// </summary>
        [DataMember]
        public string PID { get { return this._pid; } set { if (value != this._pid) { this._pid = value; this.OnPropertyChanged(nameof(PID)); } } } private string _pid;

        /// <summary>
        /// RYAKU名称
        /// </summary>
        [DataMember]
        public string RYAKU_NAME { get { return this._ryaku_name; } set { if (value != this._ryaku_name) { this._ryaku_name = value; this.OnPropertyChanged(nameof(RYAKU_NAME)); } } } private string _ryaku_name;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int _sedai_no;

        /// <summary>
        /// SHINSAKOUMOKU名称
        /// </summary>
        [DataMember]
        public string SHINSA_KOUMOKU_NAME { get { return this._shinsa_koumoku_name; } set { if (value != this._shinsa_koumoku_name) { this._shinsa_koumoku_name = value; this.OnPropertyChanged(nameof(SHINSA_KOUMOKU_NAME)); } } } private string _shinsa_koumoku_name;

        /// <summary>
        /// SHINSAKOUMOKUNo
        /// </summary>
        [DataMember]
        public int? SHINSA_KOUMOKU_NO { get { return this._shinsa_koumoku_no; } set { if (value != this._shinsa_koumoku_no) { this._shinsa_koumoku_no = value; this.OnPropertyChanged(nameof(SHINSA_KOUMOKU_NO)); } } } private int? _shinsa_koumoku_no;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// 単価A
        /// </summary>
        [DataMember]
        public decimal? TANKA_A { get { return this._tanka_a; } set { if (value != this._tanka_a) { this._tanka_a = value; this.OnPropertyChanged(nameof(TANKA_A)); } } } private decimal? _tanka_a;

        /// <summary>
        /// 単価B
        /// </summary>
        [DataMember]
        public decimal? TANKA_B { get { return this._tanka_b; } set { if (value != this._tanka_b) { this._tanka_b = value; this.OnPropertyChanged(nameof(TANKA_B)); } } } private decimal? _tanka_b;

        /// <summary>
        /// 単価C
        /// </summary>
        [DataMember]
        public decimal? TANKA_C { get { return this._tanka_c; } set { if (value != this._tanka_c) { this._tanka_c = value; this.OnPropertyChanged(nameof(TANKA_C)); } } } private decimal? _tanka_c;

        /// <summary>
        /// 単価D
        /// </summary>
        [DataMember]
        public decimal? TANKA_D { get { return this._tanka_d; } set { if (value != this._tanka_d) { this._tanka_d = value; this.OnPropertyChanged(nameof(TANKA_D)); } } } private decimal? _tanka_d;

        /// <summary>
        /// 単価E
        /// </summary>
        [DataMember]
        public decimal? TANKA_E { get { return this._tanka_e; } set { if (value != this._tanka_e) { this._tanka_e = value; this.OnPropertyChanged(nameof(TANKA_E)); } } } private decimal? _tanka_e;

        /// <summary>
        /// 単価F
        /// </summary>
        [DataMember]
        public decimal? TANKA_F { get { return this._tanka_f; } set { if (value != this._tanka_f) { this._tanka_f = value; this.OnPropertyChanged(nameof(TANKA_F)); } } } private decimal? _tanka_f;

        /// <summary>
        /// 単価G
        /// </summary>
        [DataMember]
        public decimal? TANKA_G { get { return this._tanka_g; } set { if (value != this._tanka_g) { this._tanka_g = value; this.OnPropertyChanged(nameof(TANKA_G)); } } } private decimal? _tanka_g;

        /// <summary>
        /// 単価H
        /// </summary>
        [DataMember]
        public decimal? TANKA_H { get { return this._tanka_h; } set { if (value != this._tanka_h) { this._tanka_h = value; this.OnPropertyChanged(nameof(TANKA_H)); } } } private decimal? _tanka_h;

        /// <summary>
        /// 単価I
        /// </summary>
        [DataMember]
        public decimal? TANKA_I { get { return this._tanka_i; } set { if (value != this._tanka_i) { this._tanka_i = value; this.OnPropertyChanged(nameof(TANKA_I)); } } } private decimal? _tanka_i;

        /// <summary>
        /// 単価J
        /// </summary>
        [DataMember]
        public decimal? TANKA_J { get { return this._tanka_j; } set { if (value != this._tanka_j) { this._tanka_j = value; this.OnPropertyChanged(nameof(TANKA_J)); } } } private decimal? _tanka_j;

        /// <summary>
        /// TANKARINASIフラグ
        /// </summary>
        [DataMember]
        public string TANK_ARI_NASI_FLG { get { return this._tank_ari_nasi_flg; } set { if (value != this._tank_ari_nasi_flg) { this._tank_ari_nasi_flg = value; this.OnPropertyChanged(nameof(TANK_ARI_NASI_FLG)); } } } private string _tank_ari_nasi_flg;

        /// <summary>
        /// TANLYL5管理KBN1
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN1 { get { return this._tanlyl5_kanri_kbn1; } set { if (value != this._tanlyl5_kanri_kbn1) { this._tanlyl5_kanri_kbn1 = value; this.OnPropertyChanged(nameof(TANLYL5_KANRI_KBN1)); } } } private string _tanlyl5_kanri_kbn1;

        /// <summary>
        /// TANLYL5管理KBN2
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN2 { get { return this._tanlyl5_kanri_kbn2; } set { if (value != this._tanlyl5_kanri_kbn2) { this._tanlyl5_kanri_kbn2 = value; this.OnPropertyChanged(nameof(TANLYL5_KANRI_KBN2)); } } } private string _tanlyl5_kanri_kbn2;

        /// <summary>
        /// TANLYL5管理KBN3
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN3 { get { return this._tanlyl5_kanri_kbn3; } set { if (value != this._tanlyl5_kanri_kbn3) { this._tanlyl5_kanri_kbn3 = value; this.OnPropertyChanged(nameof(TANLYL5_KANRI_KBN3)); } } } private string _tanlyl5_kanri_kbn3;

        /// <summary>
        /// TANLYL5管理KBN4
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN4 { get { return this._tanlyl5_kanri_kbn4; } set { if (value != this._tanlyl5_kanri_kbn4) { this._tanlyl5_kanri_kbn4 = value; this.OnPropertyChanged(nameof(TANLYL5_KANRI_KBN4)); } } } private string _tanlyl5_kanri_kbn4;

        /// <summary>
        /// TANLYL5管理KBN5
        /// </summary>
        [DataMember]
        public string TANLYL5_KANRI_KBN5 { get { return this._tanlyl5_kanri_kbn5; } set { if (value != this._tanlyl5_kanri_kbn5) { this._tanlyl5_kanri_kbn5 = value; this.OnPropertyChanged(nameof(TANLYL5_KANRI_KBN5)); } } } private string _tanlyl5_kanri_kbn5;

        /// <summary>
        /// TANLYL6管理KBN1
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN1 { get { return this._tanlyl6_kanri_kbn1; } set { if (value != this._tanlyl6_kanri_kbn1) { this._tanlyl6_kanri_kbn1 = value; this.OnPropertyChanged(nameof(TANLYL6_KANRI_KBN1)); } } } private string _tanlyl6_kanri_kbn1;

        /// <summary>
        /// TANLYL6管理KBN2
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN2 { get { return this._tanlyl6_kanri_kbn2; } set { if (value != this._tanlyl6_kanri_kbn2) { this._tanlyl6_kanri_kbn2 = value; this.OnPropertyChanged(nameof(TANLYL6_KANRI_KBN2)); } } } private string _tanlyl6_kanri_kbn2;

        /// <summary>
        /// TANLYL6管理KBN3
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN3 { get { return this._tanlyl6_kanri_kbn3; } set { if (value != this._tanlyl6_kanri_kbn3) { this._tanlyl6_kanri_kbn3 = value; this.OnPropertyChanged(nameof(TANLYL6_KANRI_KBN3)); } } } private string _tanlyl6_kanri_kbn3;

        /// <summary>
        /// TANLYL6管理KBN4
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN4 { get { return this._tanlyl6_kanri_kbn4; } set { if (value != this._tanlyl6_kanri_kbn4) { this._tanlyl6_kanri_kbn4 = value; this.OnPropertyChanged(nameof(TANLYL6_KANRI_KBN4)); } } } private string _tanlyl6_kanri_kbn4;

        /// <summary>
        /// TANLYL6管理KBN5
        /// </summary>
        [DataMember]
        public string TANLYL6_KANRI_KBN5 { get { return this._tanlyl6_kanri_kbn5; } set { if (value != this._tanlyl6_kanri_kbn5) { this._tanlyl6_kanri_kbn5 = value; this.OnPropertyChanged(nameof(TANLYL6_KANRI_KBN5)); } } } private string _tanlyl6_kanri_kbn5;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get { return this._tekiyo_nm; } set { if (value != this._tekiyo_nm) { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); } } } private string _tekiyo_nm;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public string UPDATE_DATE { get { return this._update_date; } set { if (value != this._update_date) { this._update_date = value; this.OnPropertyChanged(nameof(UPDATE_DATE)); } } } private string _update_date;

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
        /// UPDATEユーザーID
        /// </summary>
        [DataMember]
        public string UPDATE_USER_ID { get { return this._update_user_id; } set { if (value != this._update_user_id) { this._update_user_id = value; this.OnPropertyChanged(nameof(UPDATE_USER_ID)); } } } private string _update_user_id;

        /// <summary>
        /// UpdateCount
        /// </summary>
        [DataMember]
        public int? UpdateCount { get { return this._updateCount; } set { if (value != this._updateCount) { this._updateCount = value; this.OnPropertyChanged(nameof(UpdateCount)); } } } private int? _updateCount;

        /// <summary>
        /// UpdateDatetime
        /// </summary>
        [DataMember]
        public string UpdateDatetime { get { return this._updateDatetime; } set { if (value != this._updateDatetime) { this._updateDatetime = value; this.OnPropertyChanged(nameof(UpdateDatetime)); } } } private string _updateDatetime;

        /// <summary>
        /// UpdateWindCtlNo
        /// </summary>
        [DataMember]
        public string UpdateWindCtlNo { get { return this._updateWindCtlNo; } set { if (value != this._updateWindCtlNo) { this._updateWindCtlNo = value; this.OnPropertyChanged(nameof(UpdateWindCtlNo)); } } } private string _updateWindCtlNo;
    }
}
