using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材名称
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiMeisho : KUserDataTypeBase
    {
        /// <summary>
        /// BUNYAコード
        /// </summary>
        [DataMember]
        public string BUNYA_CD { get { return this._bunya_cd; } set { if (value != this._bunya_cd) { this._bunya_cd = value; this.OnPropertyChanged(nameof(BUNYA_CD)); } } } private string _bunya_cd;

        /// <summary>
        /// CHUBUNRUIコード
        /// </summary>
        [DataMember]
        public string CHUBUNRUI_CD { get { return this._chubunrui_cd; } set { if (value != this._chubunrui_cd) { this._chubunrui_cd = value; this.OnPropertyChanged(nameof(CHUBUNRUI_CD)); } } } private string _chubunrui_cd;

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
        /// DAIBUNRUIコード
        /// </summary>
        [DataMember]
        public string DAIBUNRUI_CD { get { return this._daibunrui_cd; } set { if (value != this._daibunrui_cd) { this._daibunrui_cd = value; this.OnPropertyChanged(nameof(DAIBUNRUI_CD)); } } } private string _daibunrui_cd;

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get { return this._del_flg; } set { if (value != this._del_flg) { this._del_flg = value; this.OnPropertyChanged(nameof(DEL_FLG)); } } } private string _del_flg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// DOKUJIAPRICOTコード
        /// </summary>
        [DataMember]
        public string DOKUJI_APRICOT_CD { get { return this._dokuji_apricot_cd; } set { if (value != this._dokuji_apricot_cd) { this._dokuji_apricot_cd = value; this.OnPropertyChanged(nameof(DOKUJI_APRICOT_CD)); } } } private string _dokuji_apricot_cd;

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public string KBN { get { return this._kbn; } set { if (value != this._kbn) { this._kbn = value; this.OnPropertyChanged(nameof(KBN)); } } } private string _kbn;

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get { return this._kobetu_kbn; } set { if (value != this._kobetu_kbn) { this._kobetu_kbn = value; this.OnPropertyChanged(nameof(KOBETU_KBN)); } } } private string _kobetu_kbn;

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get { return this._komoku_nm; } set { if (value != this._komoku_nm) { this._komoku_nm = value; this.OnPropertyChanged(nameof(KOMOKU_NM)); } } } private object _komoku_nm;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOTOLANG2名称
        /// </summary>
        [DataMember]
        public string MOTO_LANG2_NM { get { return this._moto_lang2_nm; } set { if (value != this._moto_lang2_nm) { this._moto_lang2_nm = value; this.OnPropertyChanged(nameof(MOTO_LANG2_NM)); } } } private string _moto_lang2_nm;

        /// <summary>
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get { return this._moto_nm; } set { if (value != this._moto_nm) { this._moto_nm = value; this.OnPropertyChanged(nameof(MOTO_NM)); } } } private string _moto_nm;

        /// <summary>
        /// SAIBUNRUIコード
        /// </summary>
        [DataMember]
        public string SAIBUNRUI_CD { get { return this._saibunrui_cd; } set { if (value != this._saibunrui_cd) { this._saibunrui_cd = value; this.OnPropertyChanged(nameof(SAIBUNRUI_CD)); } } } private string _saibunrui_cd;

        /// <summary>
        /// SHOBUNRUIコード
        /// </summary>
        [DataMember]
        public string SHOBUNRUI_CD { get { return this._shobunrui_cd; } set { if (value != this._shobunrui_cd) { this._shobunrui_cd = value; this.OnPropertyChanged(nameof(SHOBUNRUI_CD)); } } } private string _shobunrui_cd;

        /// <summary>
        /// SORTTYPE区分
        /// </summary>
        [DataMember]
        public int? SORTTYPE_KBN { get { return this._sorttype_kbn; } set { if (value != this._sorttype_kbn) { this._sorttype_kbn = value; this.OnPropertyChanged(nameof(SORTTYPE_KBN)); } } } private int? _sorttype_kbn;

        /// <summary>
        /// TEILANG2名称
        /// </summary>
        [DataMember]
        public string TEI_LANG2_NM { get { return this._tei_lang2_nm; } set { if (value != this._tei_lang2_nm) { this._tei_lang2_nm = value; this.OnPropertyChanged(nameof(TEI_LANG2_NM)); } } } private string _tei_lang2_nm;

        /// <summary>
        /// TEI名称
        /// </summary>
        [DataMember]
        public string TEI_NM { get { return this._tei_nm; } set { if (value != this._tei_nm) { this._tei_nm = value; this.OnPropertyChanged(nameof(TEI_NM)); } } } private string _tei_nm;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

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
        /// UPDCNT
        /// </summary>
        [DataMember]
        public int UPD_CNT { get { return this._upd_cnt; } set { if (value != this._upd_cnt) { this._upd_cnt = value; this.OnPropertyChanged(nameof(UPD_CNT)); } } } private int _upd_cnt;
    }
}
