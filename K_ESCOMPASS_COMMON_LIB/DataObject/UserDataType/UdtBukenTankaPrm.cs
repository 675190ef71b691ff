using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件単価Prm
    /// </summary>
    [DataContract]
    public partial class UdtBukenTankaPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get { return this._buken_nm; } set { if (value != this._buken_nm) { this._buken_nm = value; this.OnPropertyChanged(nameof(BUKEN_NM)); } } } private string _buken_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// TAISHOBUGAKARI
        /// </summary>
        [DataMember]
        public bool TAISHO_BUGAKARI { get { return this._taisho_bugakari; } set { if (value != this._taisho_bugakari) { this._taisho_bugakari = value; this.OnPropertyChanged(nameof(TAISHO_BUGAKARI)); } } } private bool _taisho_bugakari;

        /// <summary>
        /// TAISHOKIJUN単価
        /// </summary>
        [DataMember]
        public bool TAISHO_KIJUN_TANKA { get { return this._taisho_kijun_tanka; } set { if (value != this._taisho_kijun_tanka) { this._taisho_kijun_tanka = value; this.OnPropertyChanged(nameof(TAISHO_KIJUN_TANKA)); } } } private bool _taisho_kijun_tanka;

        /// <summary>
        /// TAISHOKOSU種別コード
        /// </summary>
        [DataMember]
        public bool TAISHO_KOSU_SHUBETSU_CD { get { return this._taisho_kosu_shubetsu_cd; } set { if (value != this._taisho_kosu_shubetsu_cd) { this._taisho_kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(TAISHO_KOSU_SHUBETSU_CD)); } } } private bool _taisho_kosu_shubetsu_cd;

        /// <summary>
        /// TAISHO名称
        /// </summary>
        [DataMember]
        public bool TAISHO_MEISHO { get { return this._taisho_meisho; } set { if (value != this._taisho_meisho) { this._taisho_meisho = value; this.OnPropertyChanged(nameof(TAISHO_MEISHO)); } } } private bool _taisho_meisho;

        /// <summary>
        /// TAISHO単位
        /// </summary>
        [DataMember]
        public bool TAISHO_TANI { get { return this._taisho_tani; } set { if (value != this._taisho_tani) { this._taisho_tani = value; this.OnPropertyChanged(nameof(TAISHO_TANI)); } } } private bool _taisho_tani;

        /// <summary>
        /// TAISHOTEIKA
        /// </summary>
        [DataMember]
        public bool TAISHO_TEIKA { get { return this._taisho_teika; } set { if (value != this._taisho_teika) { this._taisho_teika = value; this.OnPropertyChanged(nameof(TAISHO_TEIKA)); } } } private bool _taisho_teika;

        /// <summary>
        /// TAISHOTEI掛率コード
        /// </summary>
        [DataMember]
        public bool TAISHO_TEI_KAKERITSU_CD { get { return this._taisho_tei_kakeritsu_cd; } set { if (value != this._taisho_tei_kakeritsu_cd) { this._taisho_tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TAISHO_TEI_KAKERITSU_CD)); } } } private bool _taisho_tei_kakeritsu_cd;

        /// <summary>
        /// TAISHO摘要
        /// </summary>
        [DataMember]
        public bool TAISHO_TEKIYO { get { return this._taisho_tekiyo; } set { if (value != this._taisho_tekiyo) { this._taisho_tekiyo = value; this.OnPropertyChanged(nameof(TAISHO_TEKIYO)); } } } private bool _taisho_tekiyo;
    }
}
