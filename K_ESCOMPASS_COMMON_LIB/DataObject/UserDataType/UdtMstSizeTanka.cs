using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSize単価
    /// </summary>
    [DataContract]
    public partial class UdtMstSizeTanka : KUserDataTypeBase
    {
        /// <summary>
        /// ADDフラグ
        /// </summary>
        [DataMember]
        public string ADD_FLG { get { return this._add_flg; } set { if (value != this._add_flg) { this._add_flg = value; this.OnPropertyChanged(nameof(ADD_FLG)); } } } private string _add_flg;

        /// <summary>
        /// 部材KB
        /// </summary>
        [DataMember]
        public string BUZAI_KB { get { return this._buzai_kb; } set { if (value != this._buzai_kb) { this._buzai_kb = value; this.OnPropertyChanged(nameof(BUZAI_KB)); } } } private string _buzai_kb;

        /// <summary>
        /// IsDeleted
        /// </summary>
        [DataMember]
        public bool IsDeleted { get { return this._isDeleted; } set { if (value != this._isDeleted) { this._isDeleted = value; this.OnPropertyChanged(nameof(IsDeleted)); } } } private bool _isDeleted;

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public string JURYO { get { return this._juryo; } set { if (value != this._juryo) { this._juryo = value; this.OnPropertyChanged(nameof(JURYO)); } } } private string _juryo;

        /// <summary>
        /// KETA
        /// </summary>
        [DataMember]
        public string KETA { get { return this._keta; } set { if (value != this._keta) { this._keta = value; this.OnPropertyChanged(nameof(KETA)); } } } private string _keta;

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public string KOKEI { get { return this._kokei; } set { if (value != this._kokei) { this._kokei = value; this.OnPropertyChanged(nameof(KOKEI)); } } } private string _kokei;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOTOTN
        /// </summary>
        [DataMember]
        public string MOTO_TN { get { return this._moto_tn; } set { if (value != this._moto_tn) { this._moto_tn = value; this.OnPropertyChanged(nameof(MOTO_TN)); } } } private string _moto_tn;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int? _sedai_no;

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public string SHUCHO { get { return this._shucho; } set { if (value != this._shucho) { this._shucho = value; this.OnPropertyChanged(nameof(SHUCHO)); } } } private string _shucho;

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public string SUNPO_1 { get { return this._sunpo_1; } set { if (value != this._sunpo_1) { this._sunpo_1 = value; this.OnPropertyChanged(nameof(SUNPO_1)); } } } private string _sunpo_1;

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public string SUNPO_2 { get { return this._sunpo_2; } set { if (value != this._sunpo_2) { this._sunpo_2 = value; this.OnPropertyChanged(nameof(SUNPO_2)); } } } private string _sunpo_2;

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public string SUNPO_3 { get { return this._sunpo_3; } set { if (value != this._sunpo_3) { this._sunpo_3 = value; this.OnPropertyChanged(nameof(SUNPO_3)); } } } private string _sunpo_3;

        /// <summary>
        /// 単価FROMKETAWARIFUTSU
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_FUTSU { get { return this._tanka_from_keta_wari_futsu; } set { if (value != this._tanka_from_keta_wari_futsu) { this._tanka_from_keta_wari_futsu = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_FUTSU)); } } } private decimal? _tanka_from_keta_wari_futsu;

        /// <summary>
        /// 単価FROMKETAWARIFUTSUSASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_FUTSU_SASHI { get { return this._tanka_from_keta_wari_futsu_sashi; } set { if (value != this._tanka_from_keta_wari_futsu_sashi) { this._tanka_from_keta_wari_futsu_sashi = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_FUTSU_SASHI)); } } } private decimal? _tanka_from_keta_wari_futsu_sashi;

        /// <summary>
        /// 単価FROMKETAWARI子
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_KO { get { return this._tanka_from_keta_wari_ko; } set { if (value != this._tanka_from_keta_wari_ko) { this._tanka_from_keta_wari_ko = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_KO)); } } } private decimal? _tanka_from_keta_wari_ko;

        /// <summary>
        /// 単価FROMKETAWARI子SASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_KO_SASHI { get { return this._tanka_from_keta_wari_ko_sashi; } set { if (value != this._tanka_from_keta_wari_ko_sashi) { this._tanka_from_keta_wari_ko_sashi = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_KO_SASHI)); } } } private decimal? _tanka_from_keta_wari_ko_sashi;

        /// <summary>
        /// 単価FROMKETAWARISASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SASHI { get { return this._tanka_from_keta_wari_sashi; } set { if (value != this._tanka_from_keta_wari_sashi) { this._tanka_from_keta_wari_sashi = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_SASHI)); } } } private decimal? _tanka_from_keta_wari_sashi;

        /// <summary>
        /// 単価FROMKETAWARISUPER子PAINT
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SUPER_KO_PAINT { get { return this._tanka_from_keta_wari_super_ko_paint; } set { if (value != this._tanka_from_keta_wari_super_ko_paint) { this._tanka_from_keta_wari_super_ko_paint = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_SUPER_KO_PAINT)); } } } private decimal? _tanka_from_keta_wari_super_ko_paint;

        /// <summary>
        /// 単価FROMKETAWARISUPER子PAINTSASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SUPER_KO_PAINT_SASHI { get { return this._tanka_from_keta_wari_super_ko_paint_sashi; } set { if (value != this._tanka_from_keta_wari_super_ko_paint_sashi) { this._tanka_from_keta_wari_super_ko_paint_sashi = value; this.OnPropertyChanged(nameof(TANKA_FROM_KETA_WARI_SUPER_KO_PAINT_SASHI)); } } } private decimal? _tanka_from_keta_wari_super_ko_paint_sashi;

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public string TEIKA_KG { get { return this._teika_kg; } set { if (value != this._teika_kg) { this._teika_kg = value; this.OnPropertyChanged(nameof(TEIKA_KG)); } } } private string _teika_kg;

        /// <summary>
        /// TEITN
        /// </summary>
        [DataMember]
        public string TEI_TN { get { return this._tei_tn; } set { if (value != this._tei_tn) { this._tei_tn = value; this.OnPropertyChanged(nameof(TEI_TN)); } } } private string _tei_tn;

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
    }
}
