/*
 * Groups two lists of VmExcelKakoCheckList rows, CheckList and CheckOnOffList, with an int
 * ShoriType; each setter stores the value and then calls OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelKakoShori (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelKakoShori : KViewModelBase
    {
        private ObservableCollection<VmExcelKakoCheckList> _checkList;
        /// <summary>
        /// The two lists are separate references, but putting one row object in both means a flag
        /// set through either list shows in the other.
        /// </summary>
        private ObservableCollection<VmExcelKakoCheckList> _checkOnOffList;
        /// <summary>
        /// ShoriType has no range check here; any int is stored, and it reads 0 before assignment.
        /// </summary>
        private int _shoriType;

        /// <summary>
        /// Check一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmExcelKakoCheckList> CheckList
        {
            get { return this._checkList; }
            set { this._checkList = value; this.OnPropertyChanged(nameof(CheckList)); }
        }

        /// <summary>
        /// CheckOnOff一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmExcelKakoCheckList> CheckOnOffList
        {
            get { return this._checkOnOffList; }
            set { this._checkOnOffList = value; this.OnPropertyChanged(nameof(CheckOnOffList)); }
        }

        /// <summary>
        /// Shoriタイプ
        /// </summary>
        [DataMember]
        public int ShoriType
        {
            get { return this._shoriType; }
            set { this._shoriType = value; this.OnPropertyChanged(nameof(ShoriType)); }
        }
    }
}
