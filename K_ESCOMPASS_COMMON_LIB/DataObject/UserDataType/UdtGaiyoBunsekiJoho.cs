using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// GaiyoBunsekiJoho
    /// </summary>
    [DataContract]
    public partial class UdtGaiyoBunsekiJoho : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool? HEADER_FLG { get { return this._header_flg; } set { if (value != this._header_flg) { this._header_flg = value; this.OnPropertyChanged(nameof(HEADER_FLG)); } } } private bool? _header_flg;

        /// <summary>
        /// JIDOSHUDO区分
        /// </summary>
        [DataMember]
        public int JIDO_SHUDO_KBN { get { return this._jido_shudo_kbn; } set { if (value != this._jido_shudo_kbn) { this._jido_shudo_kbn = value; this.OnPropertyChanged(nameof(JIDO_SHUDO_KBN)); } } } private int _jido_shudo_kbn;

        /// <summary>
        /// JIDOSHUDO区分名称
        /// </summary>
        [DataMember]
        public object JIDO_SHUDO_KBN_NM { get { return this._jido_shudo_kbn_nm; } set { if (value != this._jido_shudo_kbn_nm) { this._jido_shudo_kbn_nm = value; this.OnPropertyChanged(nameof(JIDO_SHUDO_KBN_NM)); } } } private object _jido_shudo_kbn_nm;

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
        public decimal? KG_SU { get { return this._kg_su; } set { if (value != this._kg_su) { this._kg_su = value; this.OnPropertyChanged(nameof(KG_SU)); } } } private decimal? _kg_su;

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
        /// SAIYOSUTI
        /// </summary>
        [DataMember]
        public decimal? SAIYO_SUTI { get { return this._saiyo_suti; } set { if (value != this._saiyo_suti) { this._saiyo_suti = value; this.OnPropertyChanged(nameof(SAIYO_SUTI)); } } } private decimal? _saiyo_suti;

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get { return this._saiyo_tani_nm; } set { if (value != this._saiyo_tani_nm) { this._saiyo_tani_nm = value; this.OnPropertyChanged(nameof(SAIYO_TANI_NM)); } } } private object _saiyo_tani_nm;

        /// <summary>
        /// SANSHUTSUSUTI
        /// </summary>
        [DataMember]
        public decimal? SANSHUTSU_SUTI { get { return this._sanshutsu_suti; } set { if (value != this._sanshutsu_suti) { this._sanshutsu_suti = value; this.OnPropertyChanged(nameof(SANSHUTSU_SUTI)); } } } private decimal? _sanshutsu_suti;

        /// <summary>
        /// SANSHUTSU単位名称
        /// </summary>
        [DataMember]
        public object SANSHUTSU_TANI_NM { get { return this._sanshutsu_tani_nm; } set { if (value != this._sanshutsu_tani_nm) { this._sanshutsu_tani_nm = value; this.OnPropertyChanged(nameof(SANSHUTSU_TANI_NM)); } } } private object _sanshutsu_tani_nm;

        /// <summary>
        /// SHUKEI1FROM
        /// </summary>
        [DataMember]
        public object SHUKEI1_FROM { get { return this._shukei1_from; } set { if (value != this._shukei1_from) { this._shukei1_from = value; this.OnPropertyChanged(nameof(SHUKEI1_FROM)); } } } private object _shukei1_from;

        /// <summary>
        /// SHUKEI1TO
        /// </summary>
        [DataMember]
        public object SHUKEI1_TO { get { return this._shukei1_to; } set { if (value != this._shukei1_to) { this._shukei1_to = value; this.OnPropertyChanged(nameof(SHUKEI1_TO)); } } } private object _shukei1_to;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
