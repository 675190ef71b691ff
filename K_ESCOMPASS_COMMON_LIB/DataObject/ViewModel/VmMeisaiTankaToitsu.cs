using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細単価Toitsu (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmMeisaiTankaToitsu : KViewModelBase
    {
        private string _tEKIYO_NM;
        private string _tANI_NM;
        private decimal? _mEISAI_TN;
        private decimal? _mEISAI_SU;
        private string _mEISAI_NM;
        private decimal? _mEISAI_KG;
        private string _mEISAI_BIKO;
        private string _bUI_NM;

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM
        {
            get { return this._bUI_NM; }
            set { this._bUI_NM = value; this.OnPropertyChanged(nameof(BUI_NM)); }
        }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO
        {
            get { return this._mEISAI_BIKO; }
            set { this._mEISAI_BIKO = value; this.OnPropertyChanged(nameof(MEISAI_BIKO)); }
        }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG
        {
            get { return this._mEISAI_KG; }
            set { this._mEISAI_KG = value; this.OnPropertyChanged(nameof(MEISAI_KG)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM
        {
            get { return this._mEISAI_NM; }
            set { this._mEISAI_NM = value; this.OnPropertyChanged(nameof(MEISAI_NM)); }
        }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU
        {
            get { return this._mEISAI_SU; }
            set { this._mEISAI_SU = value; this.OnPropertyChanged(nameof(MEISAI_SU)); }
        }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN
        {
            get { return this._mEISAI_TN; }
            set { this._mEISAI_TN = value; this.OnPropertyChanged(nameof(MEISAI_TN)); }
        }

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
    }
}
