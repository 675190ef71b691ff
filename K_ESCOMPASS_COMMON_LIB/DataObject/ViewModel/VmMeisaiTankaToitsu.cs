/*
 * Holds one detail row's values for the unit price view: text fields for the names, remark and
 * unit, and nullable decimals for the three amounts. All eight values are serializable. Each
 * setter stores its value exactly as given, with no rounding, checks or conversion between the
 * fields, and then calls OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細単価Toitsu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiTankaToitsu : KViewModelBase
    {
        /// <summary>
        /// Text fields may hold null, and nothing here turns null into an empty string.
        /// </summary>
        private string _bui_nm;
        private string _meisai_biko;
        /// <summary>
        /// Nullable decimals, so a blank amount stays distinct from zero.
        /// </summary>
        private decimal? _meisai_kg;
        private string _meisai_nm;
        private decimal? _meisai_su;
        /// <summary>
        /// Kept independently of MEISAI_SU and MEISAI_KG. This class does not recompute any of the
        /// three from the others.
        /// </summary>
        private decimal? _meisai_tn;
        private string _tani_nm;
        private string _tekiyo_nm;

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM
        {
            get { return this._bui_nm; }
            set { this._bui_nm = value; this.OnPropertyChanged(nameof(BUI_NM)); }
        }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO
        {
            get { return this._meisai_biko; }
            set { this._meisai_biko = value; this.OnPropertyChanged(nameof(MEISAI_BIKO)); }
        }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG
        {
            get { return this._meisai_kg; }
            // The decimal keeps its full precision here. Any display rounding happens elsewhere.
            set { this._meisai_kg = value; this.OnPropertyChanged(nameof(MEISAI_KG)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM
        {
            get { return this._meisai_nm; }
            set { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); }
        }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU
        {
            get { return this._meisai_su; }
            set { this._meisai_su = value; this.OnPropertyChanged(nameof(MEISAI_SU)); }
        }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN
        {
            get { return this._meisai_tn; }
            // Assigning the same value again still calls OnPropertyChanged.
            set { this._meisai_tn = value; this.OnPropertyChanged(nameof(MEISAI_TN)); }
        }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM
        {
            get { return this._tani_nm; }
            set { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM
        {
            get { return this._tekiyo_nm; }
            set { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); }
        }
    }
}
