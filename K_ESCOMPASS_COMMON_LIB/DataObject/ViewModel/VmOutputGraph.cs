/*
 * Carries one building's figures for the graph output as serializable, bindable properties: a
 * check flag, BUKEN_NM_1, BUKEN_NO, NOBEYUKA_MENSEKI, a parent flag, the BUKEN_INF record, and
 * paired MOTO_ and TEI_ amounts with ZEI_KOMI variants and tsubo unit prices. Each setter stores
 * the value and calls the base OnPropertyChanged with its own name. No amount is computed from
 * another one or from BUKEN_INF. The MOTO_/TEI_ pairs and their tax-inclusive variants therefore
 * stay consistent only if the caller fills them together.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OutputGraph (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmOutputGraph : KViewModelBase
    {
        /// <summary>
        /// A plain bool, so a fresh instance starts false. OYA_BUKEN_FLG below is bool? and can
        /// also hold null.
        /// </summary>
        private bool _buken_chack;
        /// <summary>
        /// Typed as object, not string, so any value can be stored here. A text binding displays it
        /// through its ToString, and null shows as empty.
        /// </summary>
        private object _buken_nm_1;
        private int? _buken_no;
        /// <summary>
        /// The decimal? fields let "no value" (null) be told apart from an amount of 0, and a fresh
        /// instance starts with all of them null.
        /// </summary>
        private decimal? _nobeyuka_menseki;
        private bool? _oya_buken_flg;
        /// <summary>
        /// The setter keeps the reference it is given. Changes made later inside the record raise
        /// no notification through this view model.
        /// </summary>
        private UdtIOProjectBukenInf _buken_inf;
        private decimal? _moto_kg;
        /// <summary>
        /// TEI_KG and MOTO_KG are separate fields; neither is ever filled from the other.
        /// </summary>
        private decimal? _tei_kg;
        private decimal? _moto_kg_zei_komi;
        /// <summary>
        /// The tax-inclusive amount is stored as given and is not calculated from TEI_KG here, so
        /// changing TEI_KG alone leaves this value stale.
        /// </summary>
        private decimal? _tei_kg_zei_komi;
        private decimal? _moto_tsubo_tanka;
        /// <summary>
        /// Like the amounts, the tsubo unit price is stored as given and is not recomputed when
        /// NOBEYUKA_MENSEKI or an amount changes.
        /// </summary>
        private decimal? _tei_tsubo_tanka;

        /// <summary>
        /// 物件CHACK
        /// </summary>
        [DataMember]
        public bool BUKEN_CHACK
        {
            get { return this._buken_chack; }
            set { this._buken_chack = value; this.OnPropertyChanged(nameof(BUKEN_CHACK)); }
        }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public object BUKEN_NM_1
        {
            get { return this._buken_nm_1; }
            set { this._buken_nm_1 = value; this.OnPropertyChanged(nameof(BUKEN_NM_1)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI
        {
            get { return this._nobeyuka_menseki; }
            set { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); }
        }

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG
        {
            get { return this._oya_buken_flg; }
            set { this._oya_buken_flg = value; this.OnPropertyChanged(nameof(OYA_BUKEN_FLG)); }
        }

        /// <summary>
        /// 物件情報（鏡金額の取得に使う）
        /// </summary>
        [DataMember]
        public UdtIOProjectBukenInf BUKEN_INF
        {
            get { return this._buken_inf; }
            set { this._buken_inf = value; this.OnPropertyChanged(nameof(BUKEN_INF)); }
        }

        /// <summary>
        /// 元鏡金額
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG
        {
            get { return this._moto_kg; }
            set { this._moto_kg = value; this.OnPropertyChanged(nameof(MOTO_KG)); }
        }

        /// <summary>
        /// 訂鏡金額
        /// </summary>
        [DataMember]
        public decimal? TEI_KG
        {
            get { return this._tei_kg; }
            set { this._tei_kg = value; this.OnPropertyChanged(nameof(TEI_KG)); }
        }

        /// <summary>
        /// 元鏡金額（税込）
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG_ZEI_KOMI
        {
            get { return this._moto_kg_zei_komi; }
            set { this._moto_kg_zei_komi = value; this.OnPropertyChanged(nameof(MOTO_KG_ZEI_KOMI)); }
        }

        /// <summary>
        /// 訂鏡金額（税込）
        /// </summary>
        [DataMember]
        public decimal? TEI_KG_ZEI_KOMI
        {
            get { return this._tei_kg_zei_komi; }
            set { this._tei_kg_zei_komi = value; this.OnPropertyChanged(nameof(TEI_KG_ZEI_KOMI)); }
        }

        /// <summary>
        /// 元坪単価
        /// </summary>
        [DataMember]
        public decimal? MOTO_TSUBO_TANKA
        {
            get { return this._moto_tsubo_tanka; }
            set { this._moto_tsubo_tanka = value; this.OnPropertyChanged(nameof(MOTO_TSUBO_TANKA)); }
        }

        /// <summary>
        /// 訂坪単価
        /// </summary>
        [DataMember]
        public decimal? TEI_TSUBO_TANKA
        {
            get { return this._tei_tsubo_tanka; }
            set { this._tei_tsubo_tanka = value; this.OnPropertyChanged(nameof(TEI_TSUBO_TANKA)); }
        }
    }
}
