/*
 * Represents one selectable row with a code, a name and an IsSelected flag. Each is stored and
 * then announced through OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Check一覧支店 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCheckListShiten : KViewModelBase
    {
        /// <summary>
        /// Code is typed object, so it accepts a value of any type and boxes value types. Comparing
        /// two codes with == compares references, so equal numbers in separate boxes are unequal
        /// that way, while Equals compares the boxed values.
        /// </summary>
        private object _code;
        private bool _isSelected;
        private string _name;

        /// <summary>
        /// コード
        /// </summary>
        [DataMember]
        public object Code
        {
            get { return this._code; }
            set { this._code = value; this.OnPropertyChanged(nameof(Code)); }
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
