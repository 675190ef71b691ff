using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstDannetsuTosoB
    /// </summary>
    [DataContract]
    public partial class UdtMstDannetsuTosoB : KUserDataTypeBase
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
        /// DANETSUTOSO名称コード
        /// </summary>
        [DataMember]
        public string DANETSUTOSO_MEISHO_CD { get { return this._danetsutoso_meisho_cd; } set { if (value != this._danetsutoso_meisho_cd) { this._danetsutoso_meisho_cd = value; this.OnPropertyChanged(nameof(DANETSUTOSO_MEISHO_CD)); } } } private string _danetsutoso_meisho_cd;

        /// <summary>
        /// DANETSUTOSO摘要コード
        /// </summary>
        [DataMember]
        public string DANETSUTOSO_TEKIYO_CD { get { return this._danetsutoso_tekiyo_cd; } set { if (value != this._danetsutoso_tekiyo_cd) { this._danetsutoso_tekiyo_cd = value; this.OnPropertyChanged(nameof(DANETSUTOSO_TEKIYO_CD)); } } } private string _danetsutoso_tekiyo_cd;

        /// <summary>
        /// KANMIN区分
        /// </summary>
        [DataMember]
        public int? KANMIN_KBN { get { return this._kanmin_kbn; } set { if (value != this._kanmin_kbn) { this._kanmin_kbn = value; this.OnPropertyChanged(nameof(KANMIN_KBN)); } } } private int? _kanmin_kbn;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get { return this._seko_cd; } set { if (value != this._seko_cd) { this._seko_cd = value; this.OnPropertyChanged(nameof(SEKO_CD)); } } } private string _seko_cd;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// UCHIBARI区分
        /// </summary>
        [DataMember]
        public int? UCHIBARI_KBN { get { return this._uchibari_kbn; } set { if (value != this._uchibari_kbn) { this._uchibari_kbn = value; this.OnPropertyChanged(nameof(UCHIBARI_KBN)); } } } private int? _uchibari_kbn;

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
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get { return this._yoto_cd; } set { if (value != this._yoto_cd) { this._yoto_cd = value; this.OnPropertyChanged(nameof(YOTO_CD)); } } } private string _yoto_cd;
    }
}
