/*
 * Represents one row of a project/building grid: a selection flag, six JUCHU_ string columns, the
 * wrapped ProjectBuken record and a SEDAI number. Each setter stores the value and calls the base
 * OnPropertyChanged with its own name, so grid edits and code changes both notify the same way.
 * The JUCHU_ strings are held separately from ProjectBuken and are not read from it or written
 * back to it here.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// プロジェクト物件Spread (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmProjectBukenSpread : KViewModelBase
    {
        /// <summary>
        /// Starts false, so no row is selected until the grid or a caller sets it.
        /// </summary>
        private bool _isSelected;
        private string _juchu_kigohokukikaku;
        private string _juchu_kigohokukikakuari;
        private string _juchu_kigohokusariari;
        private string _juchu_kigohokusarisu;
        private string _juchu_kigohokushape;
        private string _juchu_kigohokutiari;
        /// <summary>
        /// The reference is stored as given. Edits to fields inside the record raise no
        /// notification through this row; only assigning a different record does.
        /// </summary>
        private UdtIOProjectBukenInf _projectBuken;
        /// <summary>
        /// A non-nullable int, so a row whose SEDAI was never assigned reads as 0, the same as a
        /// row given 0 explicitly.
        /// </summary>
        private int _sedai;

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
            get { return this._juchu_kigohokukikaku; }
            set { this._juchu_kigohokukikaku = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKU)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKUARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKUARI
        {
            get { return this._juchu_kigohokukikakuari; }
            set { this._juchu_kigohokukikakuari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUKIKAKUARI)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSARIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARIARI
        {
            get { return this._juchu_kigohokusariari; }
            set { this._juchu_kigohokusariari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARIARI)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSARISU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARISU
        {
            get { return this._juchu_kigohokusarisu; }
            set { this._juchu_kigohokusarisu = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSARISU)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUSHAPE
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSHAPE
        {
            get { return this._juchu_kigohokushape; }
            set { this._juchu_kigohokushape = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUSHAPE)); }
        }

        /// <summary>
        /// JUCHUKIGOHOKUTIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUTIARI
        {
            get { return this._juchu_kigohokutiari; }
            set { this._juchu_kigohokutiari = value; this.OnPropertyChanged(nameof(JUCHU_KIGOHOKUTIARI)); }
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
            get { return this._sedai; }
            set { this._sedai = value; this.OnPropertyChanged(nameof(SEDAI)); }
        }
    }
}
