/*
 * Pairs a BaseLineNo int with KaisoNo, an observable collection of nullable ints; both are data
 * members whose setters call OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelKakoKaisoShitei (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelKakoKaisoShitei : KViewModelBase
    {
        private int _baseLineNo;
        /// <summary>
        /// Entries may be null. Assigning a new collection notifies for KaisoNo, but adding or
        /// removing entries is reported only by the collection's own CollectionChanged event.
        /// </summary>
        private ObservableCollection<int?> _kaisoNo;

        /// <summary>
        /// BaseLineNo
        /// </summary>
        [DataMember]
        public int BaseLineNo
        {
            get { return this._baseLineNo; }
            set { this._baseLineNo = value; this.OnPropertyChanged(nameof(BaseLineNo)); }
        }

        /// <summary>
        /// KaisoNo
        /// </summary>
        [DataMember]
        public ObservableCollection<int?> KaisoNo
        {
            get { return this._kaisoNo; }
            set { this._kaisoNo = value; this.OnPropertyChanged(nameof(KaisoNo)); }
        }
    }
}
