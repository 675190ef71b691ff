using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// プロジェクト物件Spread (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmProjectBukenSpread : KViewModelBase
    {
        private int _sEDAI;
        private UdtIOProjectBukenInf _projectBuken;
        private string _jUCHU_KIGOHOKUTIARI;
        private string _jUCHU_KIGOHOKUSHAPE;
        private string _jUCHU_KIGOHOKUSARISU;
        private string _jUCHU_KIGOHOKUSARIARI;
        private string _jUCHU_KIGOHOKUKIKAKUARI;
        private string _jUCHU_KIGOHOKUKIKAKU;
        private bool _isSelected;

        /// <summary>
        /// IsSelected
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKU
        {
            get { return this._jUCHU_KIGOHOKUKIKAKU; }
            set { this._jUCHU_KIGOHOKUKIKAKU = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKU)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKUARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKUARI
        {
            get { return this._jUCHU_KIGOHOKUKIKAKUARI; }
            set { this._jUCHU_KIGOHOKUKIKAKUARI = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKUARI)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSARIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARIARI
        {
            get { return this._jUCHU_KIGOHOKUSARIARI; }
            set { this._jUCHU_KIGOHOKUSARIARI = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARIARI)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSARISU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARISU
        {
            get { return this._jUCHU_KIGOHOKUSARISU; }
            set { this._jUCHU_KIGOHOKUSARISU = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARISU)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSHAPE
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSHAPE
        {
            get { return this._jUCHU_KIGOHOKUSHAPE; }
            set { this._jUCHU_KIGOHOKUSHAPE = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSHAPE)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUTIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUTIARI
        {
            get { return this._jUCHU_KIGOHOKUTIARI; }
            set { this._jUCHU_KIGOHOKUTIARI = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUTIARI)); }
        }

        /// <summary>
        /// プロジェクト物件
        /// </summary>
        [DataMember]
        public UdtIOProjectBukenInf ProjectBuken
        {
            get { return this._projectBuken; }
            set { this._projectBuken = value; this.OnPropertyChanged(nameof(ProjectBuken)); }
        }

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public int SEDAI
        {
            get { return this._sEDAI; }
            set { this._sEDAI = value; this.OnPropertyChanged(nameof(SEDAI)); }
        }
    }
}
