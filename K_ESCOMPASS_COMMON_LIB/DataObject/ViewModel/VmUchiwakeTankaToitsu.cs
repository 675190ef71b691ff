/*
 * Holds one breakdown line for the unit price 統一 view: unit name, summary name, remarks, breakdown
 * name, and three nullable decimals. Each setter stores its value and raises a change notification
 * under its own name. Unlike the text columns of VmUchiwakeSearchRet, the numeric values stay as
 * raw decimals here, so any formatting for display happens wherever they are bound or read.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳単価Toitsu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeTankaToitsu : KViewModelBase
    {
        /// <summary>
        /// The text fields start out null and stay null until they are set, so readers must handle
        /// null.
        /// </summary>
        private string _tani_nm;
        private string _tekiyo_nm;
        private string _uchiwake_biko;
        /// <summary>
        /// UCHIWAKE_KG, UCHIWAKE_SU and UCHIWAKE_TN are nullable decimals, so a missing value stays
        /// null and is kept apart from zero; no step here relates one to the others.
        /// </summary>
        private decimal? _uchiwake_kg;
        private string _uchiwake_nm;
        private decimal? _uchiwake_su;
        private decimal? _uchiwake_tn;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM
        {
            // Assigns and then notifies under nameof(TANI_NM), so renaming the property keeps the
            // notification name matched.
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

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO
        {
            get { return this._uchiwake_biko; }
            set { this._uchiwake_biko = value; this.OnPropertyChanged(nameof(UCHIWAKE_BIKO)); }
        }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG
        {
            get { return this._uchiwake_kg; }
            set { this._uchiwake_kg = value; this.OnPropertyChanged(nameof(UCHIWAKE_KG)); }
        }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM
        {
            get { return this._uchiwake_nm; }
            set { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); }
        }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU
        {
            get { return this._uchiwake_su; }
            set { this._uchiwake_su = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU)); }
        }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN
        {
            get { return this._uchiwake_tn; }
            set { this._uchiwake_tn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN)); }
        }
    }
}
