using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaiyoBunsekiJoho
    /// </summary>
    [DataContract]
    public partial class UdtMstGaiyoBunsekiJoho : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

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
        /// GENTANIKEISANSHIKI
        /// </summary>
        [DataMember]
        public int GENTANI_KEISANSHIKI { get { return this._gentani_keisanshiki; } set { if (value != this._gentani_keisanshiki) { this._gentani_keisanshiki = value; this.OnPropertyChanged(nameof(GENTANI_KEISANSHIKI)); } } } private int _gentani_keisanshiki;

        /// <summary>
        /// GENTANISUTI
        /// </summary>
        [DataMember]
        public string GENTANI_SUTI { get { return this._gentani_suti; } set { if (value != this._gentani_suti) { this._gentani_suti = value; this.OnPropertyChanged(nameof(GENTANI_SUTI)); } } } private string _gentani_suti;

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get { return this._header_flg; } set { if (value != this._header_flg) { this._header_flg = value; this.OnPropertyChanged(nameof(HEADER_FLG)); } } } private bool _header_flg;

        /// <summary>
        /// JIDOSHUDO区分
        /// </summary>
        [DataMember]
        public int JIDO_SHUDO_KBN { get { return this._jido_shudo_kbn; } set { if (value != this._jido_shudo_kbn) { this._jido_shudo_kbn = value; this.OnPropertyChanged(nameof(JIDO_SHUDO_KBN)); } } } private int _jido_shudo_kbn;

        /// <summary>
        /// JIDOSHUDO区分名称
        /// </summary>
        [DataMember]
        public string JIDO_SHUDO_KBN_NM { get { return this._jido_shudo_kbn_nm; } set { if (value != this._jido_shudo_kbn_nm) { this._jido_shudo_kbn_nm = value; this.OnPropertyChanged(nameof(JIDO_SHUDO_KBN_NM)); } } } private string _jido_shudo_kbn_nm;

        /// <summary>
        /// 科目区分
        /// </summary>
        [DataMember]
        public int KAMOKU_KBN { get { return this._kamoku_kbn; } set { if (value != this._kamoku_kbn) { this._kamoku_kbn = value; this.OnPropertyChanged(nameof(KAMOKU_KBN)); } } } private int _kamoku_kbn;

        /// <summary>
        /// KG区分
        /// </summary>
        [DataMember]
        public int KG_KBN { get { return this._kg_kbn; } set { if (value != this._kg_kbn) { this._kg_kbn = value; this.OnPropertyChanged(nameof(KG_KBN)); } } } private int _kg_kbn;

        /// <summary>
        /// KGSU
        /// </summary>
        [DataMember]
        public string KG_SU { get { return this._kg_su; } set { if (value != this._kg_su) { this._kg_su = value; this.OnPropertyChanged(nameof(KG_SU)); } } } private string _kg_su;

        /// <summary>
        /// KGSU単位名称
        /// </summary>
        [DataMember]
        public string KG_SU_TANI_NM { get { return this._kg_su_tani_nm; } set { if (value != this._kg_su_tani_nm) { this._kg_su_tani_nm = value; this.OnPropertyChanged(nameof(KG_SU_TANI_NM)); } } } private string _kg_su_tani_nm;

        /// <summary>
        /// KOMOKUグループNo
        /// </summary>
        [DataMember]
        public int? KOMOKU_GROUP_NO { get { return this._komoku_group_no; } set { if (value != this._komoku_group_no) { this._komoku_group_no = value; this.OnPropertyChanged(nameof(KOMOKU_GROUP_NO)); } } } private int? _komoku_group_no;

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get { return this._komoku_nm; } set { if (value != this._komoku_nm) { this._komoku_nm = value; this.OnPropertyChanged(nameof(KOMOKU_NM)); } } } private object _komoku_nm;

        /// <summary>
        /// KOMOKUNo
        /// </summary>
        [DataMember]
        public int? KOMOKU_NO { get { return this._komoku_no; } set { if (value != this._komoku_no) { this._komoku_no = value; this.OnPropertyChanged(nameof(KOMOKU_NO)); } } } private int? _komoku_no;

        /// <summary>
        /// PARAMETER単価
        /// </summary>
        [DataMember]
        public decimal? PARAMETER_TANKA { get { return this._parameter_tanka; } set { if (value != this._parameter_tanka) { this._parameter_tanka = value; this.OnPropertyChanged(nameof(PARAMETER_TANKA)); } } } private decimal? _parameter_tanka;

        /// <summary>
        /// PARAMETER単価CAL区分
        /// </summary>
        [DataMember]
        public int PARAMETER_TANKA_CAL_KBN { get { return this._parameter_tanka_cal_kbn; } set { if (value != this._parameter_tanka_cal_kbn) { this._parameter_tanka_cal_kbn = value; this.OnPropertyChanged(nameof(PARAMETER_TANKA_CAL_KBN)); } } } private int _parameter_tanka_cal_kbn;

        /// <summary>
        /// PARAMETER単価KEISANSHIKI
        /// </summary>
        [DataMember]
        public int PARAMETER_TANKA_KEISANSHIKI { get { return this._parameter_tanka_keisanshiki; } set { if (value != this._parameter_tanka_keisanshiki) { this._parameter_tanka_keisanshiki = value; this.OnPropertyChanged(nameof(PARAMETER_TANKA_KEISANSHIKI)); } } } private int _parameter_tanka_keisanshiki;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// SAIYOSUTI
        /// </summary>
        [DataMember]
        public string SAIYO_SUTI { get { return this._saiyo_suti; } set { if (value != this._saiyo_suti) { this._saiyo_suti = value; this.OnPropertyChanged(nameof(SAIYO_SUTI)); } } } private string _saiyo_suti;

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get { return this._saiyo_tani_nm; } set { if (value != this._saiyo_tani_nm) { this._saiyo_tani_nm = value; this.OnPropertyChanged(nameof(SAIYO_TANI_NM)); } } } private object _saiyo_tani_nm;

        /// <summary>
        /// SANSHUTSUSUTI
        /// </summary>
        [DataMember]
        public string SANSHUTSU_SUTI { get { return this._sanshutsu_suti; } set { if (value != this._sanshutsu_suti) { this._sanshutsu_suti = value; this.OnPropertyChanged(nameof(SANSHUTSU_SUTI)); } } } private string _sanshutsu_suti;

        /// <summary>
        /// SANSHUTSU単位名称
        /// </summary>
        [DataMember]
        public string SANSHUTSU_TANI_NM { get { return this._sanshutsu_tani_nm; } set { if (value != this._sanshutsu_tani_nm) { this._sanshutsu_tani_nm = value; this.OnPropertyChanged(nameof(SANSHUTSU_TANI_NM)); } } } private string _sanshutsu_tani_nm;

        /// <summary>
        /// SHUKEI1FROM
        /// </summary>
        [DataMember]
        public string SHUKEI1_FROM { get { return this._shukei1_from; } set { if (value != this._shukei1_from) { this._shukei1_from = value; this.OnPropertyChanged(nameof(SHUKEI1_FROM)); } } } private string _shukei1_from;

        /// <summary>
        /// SHUKEI1区分
        /// </summary>
        [DataMember]
        public string SHUKEI1_KBN { get { return this._shukei1_kbn; } set { if (value != this._shukei1_kbn) { this._shukei1_kbn = value; this.OnPropertyChanged(nameof(SHUKEI1_KBN)); } } } private string _shukei1_kbn;

        /// <summary>
        /// SHUKEI1TO
        /// </summary>
        [DataMember]
        public string SHUKEI1_TO { get { return this._shukei1_to; } set { if (value != this._shukei1_to) { this._shukei1_to = value; this.OnPropertyChanged(nameof(SHUKEI1_TO)); } } } private string _shukei1_to;

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get { return this._tei_kakeritsu_sedai_no; } set { if (value != this._tei_kakeritsu_sedai_no) { this._tei_kakeritsu_sedai_no = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_SEDAI_NO)); } } } private int? _tei_kakeritsu_sedai_no;

        /// <summary>
        /// TENYURYOKU金額
        /// </summary>
        [DataMember]
        public decimal? TENYURYOKU_KINGAKU { get { return this._tenyuryoku_kingaku; } set { if (value != this._tenyuryoku_kingaku) { this._tenyuryoku_kingaku = value; this.OnPropertyChanged(nameof(TENYURYOKU_KINGAKU)); } } } private decimal? _tenyuryoku_kingaku;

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
