/*
 * Describes one entry of the CheckList and CheckOnOffList collections in VmExcelKakoShori: an int
 * code HanyoMeishoKbn, a name HanyoName and three bool flags, IsEnabled, IsSelected and IsVisible.
 * All five are data members whose setters store the value and then call OnPropertyChanged with
 * their own name, with no comparison against the old value.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelKakoCheck一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelKakoCheckList : KViewModelBase
    {
        /// <summary>
        /// As a plain int, HanyoMeishoKbn reads 0 before assignment, so an unset code and a real 0
        /// look the same.
        /// </summary>
        private int _hanyoMeishoKbn;
        private string _hanyoName;
        private bool _isEnabled;
        /// <summary>
        /// The three flags are independent; nothing here stops a row from being selected while
        /// disabled or hidden.
        /// </summary>
        private bool _isSelected;
        private bool _isVisible;

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int HanyoMeishoKbn
        {
            get { return this._hanyoMeishoKbn; }
            set { this._hanyoMeishoKbn = value; this.OnPropertyChanged(nameof(HanyoMeishoKbn)); }
        }

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HanyoName
        {
            get { return this._hanyoName; }
            set { this._hanyoName = value; this.OnPropertyChanged(nameof(HanyoName)); }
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
        /// IsVisible
        /// </summary>
        [DataMember]
        public bool IsVisible
        {
            get { return this._isVisible; }
            set { this._isVisible = value; this.OnPropertyChanged(nameof(IsVisible)); }
        }
    }
}
