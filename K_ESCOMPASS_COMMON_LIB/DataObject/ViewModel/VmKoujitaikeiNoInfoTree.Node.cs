using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KoujitaikeiNoInfoTree：工事体系（内訳・明細）の節の選択と金額の状態
    /// </summary>
    public partial class VmKoujitaikeiNoInfoTree
    {
        /// <summary>選択されているか</summary>
        [DataMember]
        public bool? IS_SELECT { get { return this._is_select; } set { if (value != this._is_select) { this._is_select = value; this.OnPropertyChanged(nameof(IS_SELECT)); } } } private bool? _is_select;

        /// <summary>科目識別番号</summary>
        [DataMember]
        public int? KMK_IDN_SEQ { get { return this._kmk_idn_seq; } set { if (value != this._kmk_idn_seq) { this._kmk_idn_seq = value; this.OnPropertyChanged(nameof(KMK_IDN_SEQ)); } } } private int? _kmk_idn_seq;

        /// <summary>内訳か（false：明細）</summary>
        [DataMember]
        public bool? IS_UCHIWAKE { get { return this._is_uchiwake; } set { if (value != this._is_uchiwake) { this._is_uchiwake = value; this.OnPropertyChanged(nameof(IS_UCHIWAKE)); } } } private bool? _is_uchiwake;

        /// <summary>明細の金額</summary>
        [DataMember]
        public decimal? BI_KIN { get { return this._bi_kin; } set { if (value != this._bi_kin) { this._bi_kin = value; this.OnPropertyChanged(nameof(BI_KIN)); } } } private decimal? _bi_kin;

        /// <summary>明細の単価</summary>
        [DataMember]
        public decimal? BI_TNAK { get { return this._bi_tnak; } set { if (value != this._bi_tnak) { this._bi_tnak = value; this.OnPropertyChanged(nameof(BI_TNAK)); } } } private decimal? _bi_tnak;

        /// <summary>内訳の名称</summary>
        [DataMember]
        public string UCHIWK_MEISHO { get { return this._uchiwk_meisho; } set { if (value != this._uchiwk_meisho) { this._uchiwk_meisho = value; this.OnPropertyChanged(nameof(UCHIWK_MEISHO)); } } } private string _uchiwk_meisho;

        /// <summary>内訳の金額</summary>
        [DataMember]
        public decimal? UCHIWK_KINGAK { get { return this._uchiwk_kingak; } set { if (value != this._uchiwk_kingak) { this._uchiwk_kingak = value; this.OnPropertyChanged(nameof(UCHIWK_KINGAK)); } } } private decimal? _uchiwk_kingak;

        /// <summary>内訳の単価</summary>
        [DataMember]
        public decimal? UCHIWK_TANKA { get { return this._uchiwk_tanka; } set { if (value != this._uchiwk_tanka) { this._uchiwk_tanka = value; this.OnPropertyChanged(nameof(UCHIWK_TANKA)); } } } private decimal? _uchiwk_tanka;

        /// <summary>内訳の数量</summary>
        [DataMember]
        public decimal? UCHIWK_SUURYO { get { return this._uchiwk_suuryo; } set { if (value != this._uchiwk_suuryo) { this._uchiwk_suuryo = value; this.OnPropertyChanged(nameof(UCHIWK_SUURYO)); } } } private decimal? _uchiwk_suuryo;

        /// <summary>内訳の数量の計算式</summary>
        [DataMember]
        public string UCHIWK_SUURYOU_SIKI { get { return this._uchiwk_suuryou_siki; } set { if (value != this._uchiwk_suuryou_siki) { this._uchiwk_suuryou_siki = value; this.OnPropertyChanged(nameof(UCHIWK_SUURYOU_SIKI)); } } } private string _uchiwk_suuryou_siki;

        /// <summary>子の数</summary>
        [DataMember]
        public int CHILD_ITEM_COUNT { get { return this._child_item_count; } set { if (value != this._child_item_count) { this._child_item_count = value; this.OnPropertyChanged(nameof(CHILD_ITEM_COUNT)); } } } private int _child_item_count;

        /// <summary>金額の元（直接入力など）</summary>
        [DataMember]
        public string SRC_ARRAY { get { return this._src_array; } set { if (value != this._src_array) { this._src_array = value; this.OnPropertyChanged(nameof(SRC_ARRAY)); } } } private string _src_array;

        /// <summary>概算種別</summary>
        [DataMember]
        public int? GAISAN_SBT_SEQ { get { return this._gaisan_sbt_seq; } set { if (value != this._gaisan_sbt_seq) { this._gaisan_sbt_seq = value; this.OnPropertyChanged(nameof(GAISAN_SBT_SEQ)); } } } private int? _gaisan_sbt_seq;

        /// <summary>数量があるか</summary>
        [DataMember]
        public bool? SUURYOU_FLG { get { return this._suuryou_flg; } set { if (value != this._suuryou_flg) { this._suuryou_flg = value; this.OnPropertyChanged(nameof(SUURYOU_FLG)); } } } private bool? _suuryou_flg;

        /// <summary>単価なしか</summary>
        [DataMember]
        public bool? TANKA_NASI_FLG { get { return this._tanka_nasi_flg; } set { if (value != this._tanka_nasi_flg) { this._tanka_nasi_flg = value; this.OnPropertyChanged(nameof(TANKA_NASI_FLG)); } } } private bool? _tanka_nasi_flg;

        /// <summary>金額なしか</summary>
        [DataMember]
        public bool? KINGAK_NASI_FLG { get { return this._kingak_nasi_flg; } set { if (value != this._kingak_nasi_flg) { this._kingak_nasi_flg = value; this.OnPropertyChanged(nameof(KINGAK_NASI_FLG)); } } } private bool? _kingak_nasi_flg;
    }
}
