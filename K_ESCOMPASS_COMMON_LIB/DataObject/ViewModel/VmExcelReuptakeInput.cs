/*
 * Carries the values of one input form: the strings Title, Arrow, BukenName and SelectedNo, the
 * Content strings (ExcelContent, GaibuContent, SelectFileContent, CloseContent, TorikomigoContent,
 * Tanka1Content, Tanka2Content), the numbers Method, GaibuKbn, Tanka1 and Tanka2, and the lists
 * Tanka1MotoTeiList and Tanka2MotoTeiList of UdtHanyoNameRet items. Every property is a data
 * member whose setter stores the value and then calls OnPropertyChanged with its own name.
 * VmExcelReuptakeOutPut repeats several of these names and types, but the two classes share no
 * state, so a value set on one never appears on the other.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelReuptakeInput (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelReuptakeInput : KViewModelBase
    {
        /// <summary>
        /// The fields back the properties one to one; writing a field directly skips
        /// OnPropertyChanged, so changes made that way raise no notification.
        /// </summary>
        private string _arrow;
        private string _bukenName;
        private string _closeContent;
        private string _excelContent;
        private string _gaibuContent;
        /// <summary>
        /// GaibuKbn is int? but Method is a plain int, so GaibuKbn can be null while Method always
        /// holds a number, 0 until set.
        /// </summary>
        private int? _gaibuKbn;
        private int _method;
        private string _selectFileContent;
        /// <summary>
        /// SelectedNo is a string, so any numeric use needs parsing, and values such as "01" and
        /// "1" compare unequal.
        /// </summary>
        private string _selectedNo;
        /// <summary>
        /// Tanka1 and Tanka2 are int?, keeping null apart from 0; each has its own Content string
        /// and item list.
        /// </summary>
        private int? _tanka1;
        private string _tanka1Content;
        /// <summary>
        /// Assigning a new Tanka1MotoTeiList calls OnPropertyChanged; items added or removed inside
        /// it are reported only by the collection's own CollectionChanged event.
        /// </summary>
        private ObservableCollection<UdtHanyoNameRet> _tanka1MotoTeiList;
        private int? _tanka2;
        private string _tanka2Content;
        /// <summary>
        /// Tanka2MotoTeiList is a separate reference; assigning one instance to both lists makes an
        /// edit through either visible in the other.
        /// </summary>
        private ObservableCollection<UdtHanyoNameRet> _tanka2MotoTeiList;
        private string _title;
        private string _torikomigoContent;

        /// <summary>
        /// Arrow
        /// </summary>
        [DataMember]
        public string Arrow
        {
            get { return this._arrow; }
            set { this._arrow = value; this.OnPropertyChanged(nameof(Arrow)); }
        }

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BukenName
        {
            get { return this._bukenName; }
            set { this._bukenName = value; this.OnPropertyChanged(nameof(BukenName)); }
        }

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
        /// ExcelContent
        /// </summary>
        [DataMember]
        public string ExcelContent
        {
            get { return this._excelContent; }
            set { this._excelContent = value; this.OnPropertyChanged(nameof(ExcelContent)); }
        }

        /// <summary>
        /// GaibuContent
        /// </summary>
        [DataMember]
        public string GaibuContent
        {
            get { return this._gaibuContent; }
            set { this._gaibuContent = value; this.OnPropertyChanged(nameof(GaibuContent)); }
        }

        /// <summary>
        /// Gaibu区分
        /// </summary>
        [DataMember]
        public int? GaibuKbn
        {
            get { return this._gaibuKbn; }
            set { this._gaibuKbn = value; this.OnPropertyChanged(nameof(GaibuKbn)); }
        }

        /// <summary>
        /// Method
        /// </summary>
        [DataMember]
        public int Method
        {
            get { return this._method; }
            // Assigning Method its current value still calls OnPropertyChanged, since the setter
            // performs no equality check; the same holds for every setter in this class.
            set { this._method = value; this.OnPropertyChanged(nameof(Method)); }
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
        /// SelectedNo
        /// </summary>
        [DataMember]
        public string SelectedNo
        {
            get { return this._selectedNo; }
            set { this._selectedNo = value; this.OnPropertyChanged(nameof(SelectedNo)); }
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
        /// 単価2MotoTei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> Tanka2MotoTeiList
        {
            get { return this._tanka2MotoTeiList; }
            set { this._tanka2MotoTeiList = value; this.OnPropertyChanged(nameof(Tanka2MotoTeiList)); }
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
        /// TorikomigoContent
        /// </summary>
        [DataMember]
        public string TorikomigoContent
        {
            get { return this._torikomigoContent; }
            set { this._torikomigoContent = value; this.OnPropertyChanged(nameof(TorikomigoContent)); }
        }
    }
}
