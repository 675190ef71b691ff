/*
 * Holds two strings, BukenName and FileName, as data members; each setter stores the value and
 * then calls OnPropertyChanged, inherited from KViewModelBase, with the property's own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelKako物件選択 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelKakoBukenSentaku : KViewModelBase
    {
        private string _bukenName;
        private string _fileName;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BukenName
        {
            get { return this._bukenName; }
            // The setter makes no comparison, so assigning the same text again still calls
            // OnPropertyChanged.
            set { this._bukenName = value; this.OnPropertyChanged(nameof(BukenName)); }
        }

        /// <summary>
        /// File名称
        /// </summary>
        [DataMember]
        public string FileName
        {
            get { return this._fileName; }
            set { this._fileName = value; this.OnPropertyChanged(nameof(FileName)); }
        }
    }
}
