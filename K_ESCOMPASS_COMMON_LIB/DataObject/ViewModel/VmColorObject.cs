/*
 * Represents one selectable entry with a name, an enabled flag and a WPF SolidColorBrush
 * background. Each is a data-contract property that stores the value and then calls
 * OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ColorObject (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmColorObject : KViewModelBase
    {
        /// <summary>
        /// Background starts null, and the setter stores the brush reference as given. Changing
        /// that brush's Color later therefore changes what this property returns without calling
        /// OnPropertyChanged.
        /// </summary>
        private SolidColorBrush _background;
        private bool _isEnabled;
        private bool _isSelected;
        private string _name;

        /// <summary>
        /// Background
        /// </summary>
        [DataMember]
        public SolidColorBrush Background
        {
            get { return this._background; }
            set { this._background = value; this.OnPropertyChanged(nameof(Background)); }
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
        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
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
