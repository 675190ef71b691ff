using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳単価Toitsu (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmUchiwakeTankaToitsu : KViewModelBase
    {
        private decimal? _uCHIWAKE_TN;
        private decimal? _uCHIWAKE_SU;
        private string _uCHIWAKE_NM;
        private decimal? _uCHIWAKE_KG;
        private string _uCHIWAKE_BIKO;
        private string _tEKIYO_NM;
        private string _tANI_NM;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM
        {
            get { return this._tANI_NM; }
            set { this._tANI_NM = value; this.OnPropertyChanged(nameof(TANI_NM)); }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM
        {
            get { return this._tEKIYO_NM; }
            set { this._tEKIYO_NM = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); }
        }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO
        {
            get { return this._uCHIWAKE_BIKO; }
            set { this._uCHIWAKE_BIKO = value; this.OnPropertyChanged(nameof(UCHIWAKE_BIKO)); }
        }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG
        {
            get { return this._uCHIWAKE_KG; }
            set { this._uCHIWAKE_KG = value; this.OnPropertyChanged(nameof(UCHIWAKE_KG)); }
        }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM
        {
            get { return this._uCHIWAKE_NM; }
            set { this._uCHIWAKE_NM = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); }
        }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU
        {
            get { return this._uCHIWAKE_SU; }
            set { this._uCHIWAKE_SU = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU)); }
        }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN
        {
            get { return this._uCHIWAKE_TN; }
            set { this._uCHIWAKE_TN = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN)); }
        }
    }
}
