/*
 * Represents one row with a name, a nullable kind code and three state flags, two of which are
 * nullable booleans. Each is a data-contract property that stores the value and then calls
 * OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CheckObject (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCheckObject : KViewModelBase
    {
        /// <summary>
        /// IsChecked and IsSelected are bool?, so each holds three states (true, false and null)
        /// and starts as null rather than false. IsEnabled is a plain bool that starts false, and
        /// Kbn starts null.
        /// </summary>
        private bool? _isChecked;
        private bool _isEnabled;
        private bool? _isSelected;
        private int? _kbn;
        private string _name;

        /// <summary>
        /// IsChecked
        /// </summary>
        [DataMember]
        public bool? IsChecked
        {
            get { return this._isChecked; }
            set { this._isChecked = value; this.OnPropertyChanged(nameof(IsChecked)); }
        }

        /// <summary>
        /// IsEnabled
        /// </summary>
        [DataMember]
        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set { this._isEnabled = value; this.OnPropertyChanged(nameof(IsEnabled)); }
        }

        /// <summary>
        /// IsSelected
        /// </summary>
        [DataMember]
        public bool? IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
        }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public int? Kbn
        {
            get { return this._kbn; }
            set { this._kbn = value; this.OnPropertyChanged(nameof(Kbn)); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return this._name; }
            set { this._name = value; this.OnPropertyChanged(nameof(Name)); }
        }
    }
}
