/*
 * Holds Title, CloseContent, SelectFileContent, Tanka1 and Tanka2 with their Content strings,
 * Tanka1MotoTeiList, and excelReuptakeList, a sequence of UdtExcelReuptake rows. It shares several
 * names with VmExcelReuptakeInput but lacks a Tanka2MotoTeiList, and its row list is an
 * IEnumerable rather than an ObservableCollection. Each setter stores the value and then calls
 * OnPropertyChanged with the property's name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelReuptakeOutPut (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelReuptakeOutPut : KViewModelBase
    {
        private string _closeContent;
        private string _selectFileContent;
        /// <summary>
        /// Tanka1 and Tanka2 are int?, so null stays separate from 0.
        /// </summary>
        private int? _tanka1;
        private string _tanka1Content;
        /// <summary>
        /// Only Tanka1 has an item list here; a Tanka2 list from VmExcelReuptakeInput has nowhere
        /// to go in this class.
        /// </summary>
        private ObservableCollection<UdtHanyoNameRet> _tanka1MotoTeiList;
        private int? _tanka2;
        private string _tanka2Content;
        private string _title;
        /// <summary>
        /// As an IEnumerable the field can hold a deferred query that re-runs on each enumeration,
        /// and changing the rows raises no event; only assigning a new sequence calls
        /// OnPropertyChanged.
        /// </summary>
        private IEnumerable<UdtExcelReuptake> _excelReuptakeList;

        /// <summary>
        /// CloseContent
        /// </summary>
        [DataMember]
        public string CloseContent
        {
            get { return this._closeContent; }
            set { this._closeContent = value; this.OnPropertyChanged(nameof(CloseContent)); }
        }

        /// <summary>
        /// SelectFileContent
        /// </summary>
        [DataMember]
        public string SelectFileContent
        {
            get { return this._selectFileContent; }
            set { this._selectFileContent = value; this.OnPropertyChanged(nameof(SelectFileContent)); }
        }

        /// <summary>
        /// 単価1
        /// </summary>
        [DataMember]
        public int? Tanka1
        {
            get { return this._tanka1; }
            set { this._tanka1 = value; this.OnPropertyChanged(nameof(Tanka1)); }
        }

        /// <summary>
        /// 単価1Content
        /// </summary>
        [DataMember]
        public string Tanka1Content
        {
            get { return this._tanka1Content; }
            set { this._tanka1Content = value; this.OnPropertyChanged(nameof(Tanka1Content)); }
        }

        /// <summary>
        /// 単価1MotoTei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> Tanka1MotoTeiList
        {
            get { return this._tanka1MotoTeiList; }
            set { this._tanka1MotoTeiList = value; this.OnPropertyChanged(nameof(Tanka1MotoTeiList)); }
        }

        /// <summary>
        /// 単価2
        /// </summary>
        [DataMember]
        public int? Tanka2
        {
            get { return this._tanka2; }
            set { this._tanka2 = value; this.OnPropertyChanged(nameof(Tanka2)); }
        }

        /// <summary>
        /// 単価2Content
        /// </summary>
        [DataMember]
        public string Tanka2Content
        {
            get { return this._tanka2Content; }
            set { this._tanka2Content = value; this.OnPropertyChanged(nameof(Tanka2Content)); }
        }

        /// <summary>
        /// Title
        /// </summary>
        [DataMember]
        public string Title
        {
            get { return this._title; }
            set { this._title = value; this.OnPropertyChanged(nameof(Title)); }
        }

        /// <summary>
        /// excelReuptake一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtExcelReuptake> excelReuptakeList
        {
            // The name starts in lower case; nameof and the default DataMember name both use it as
            // written, so renaming it changes the notification name and the serialized member name
            // together.
            get { return this._excelReuptakeList; }
            set { this._excelReuptakeList = value; this.OnPropertyChanged(nameof(excelReuptakeList)); }
        }
    }
}
