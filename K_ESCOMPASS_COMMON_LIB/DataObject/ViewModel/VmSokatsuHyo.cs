/*
 * Holds the state behind one summary-sheet screen as a bindable object: BukenInf and its setting
 * details, collections of Tou, Heiretsu and breakdown rows, a tree of breakdown entries, template
 * choices and the commands bound to the view. Each setter stores its field, then raises
 * OnPropertyChanged. ObservableCollection members also raise CollectionChanged on add and remove,
 * while the array, List and IEnumerable members notify only when the whole value is replaced. The
 * SokatsuHeiKg rows size their KingakuList from VmSokatsuHeiKg.Capacity when constructed, so
 * Capacity has to be set before those rows are created.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SokatsuHyo (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSokatsuHyo : KViewModelBase
    {
        /// <summary>
        /// BukenInf is replaced as a whole; edits made inside the object it holds are not reported
        /// by this class.
        /// </summary>
        private UdtBukenInf _bukenInf;
        /// <summary>
        /// An IEnumerable may be a lazy query; it is evaluated again every time it is enumerated,
        /// including by serialization, unless an already built list is assigned.
        /// </summary>
        private IEnumerable<UdtBukenSeteiDetail> _bukenSeteiDetailList;
        /// <summary>
        /// Starts at 0; the setter does no range check, so any position, including a negative one,
        /// is stored as given.
        /// </summary>
        private int _currentTouPosition;
        /// <summary>
        /// Holds whatever ICommand the screen assigns; replacing it notifies, so a bound control
        /// picks up the new command.
        /// </summary>
        private ICommand _deleteRow;
        private string _gokei_to_nm;
        /// <summary>
        /// Replacing the array notifies, but setting HasCheckedArari[i] in place does not, so a
        /// bound view sees element changes only when a new array is assigned.
        /// </summary>
        private bool[] _hasCheckedArari;
        /// <summary>
        /// Replacing this ObservableCollection raises PropertyChanged here, while Add, Remove and
        /// Clear raise CollectionChanged from the collection itself, so bindings follow both kinds
        /// of change.
        /// </summary>
        private ObservableCollection<UdtHanyoNameRet> _mototeiList;
        /// <summary>
        /// Unlike DeleteRow, the two move commands carry no DataMember attribute, so they are
        /// skipped on serialization and exist only on the live object.
        /// </summary>
        private ICommand _n030_MoveDown;
        private ICommand _n030_MoveUp;
        /// <summary>
        /// Typed as object arrays, so elements of any type can be stored; when serializing, the
        /// serializer must be able to resolve each element's runtime type.
        /// </summary>
        private object[] _sekouKadou;
        private string _selectedTempate;
        /// <summary>
        /// Plain bool, so it defaults to false with no unset state, unlike the nullable flags in
        /// the simulation views.
        /// </summary>
        private bool _setsubikojiFlgWelsavik;
        /// <summary>
        /// Defaults to 0 until assigned; the setter accepts any int.
        /// </summary>
        private int _setsubikojiMasterNo;
        /// <summary>
        /// Each VmSokatsuHeiKg added here gets a KingakuList whose length is
        /// VmSokatsuHeiKg.Capacity at the moment it is constructed, e.g. Capacity 5 gives five
        /// slots holding 0 per row.
        /// </summary>
        private ObservableCollection<VmSokatsuHeiKg> _sokatsuHeiKg;
        private ObservableCollection<UdtSokatsuHeiUchiKg> _sokatsuHeiUchiKgList;
        private ObservableCollection<UdtSokatsuHeiretsu> _sokatsuHeiretsuList;
        private object[] _sokatsuHyo;
        /// <summary>
        /// A single object of any type; replacing it notifies, but nothing here checks what type is
        /// stored.
        /// </summary>
        private object _sokatsuTouKg;
        private ObservableCollection<UdtSokatsuTou> _sokatsuTouList;
        private ObservableCollection<UdtSokatsuTouUchiKg> _sokatsuTouUchiKgList;
        private ObservableCollection<VmSokatsuTouUchiwake> _sokatsuTouUchiwakeList;
        private string _to_nm;
        private IEnumerable<string> _templateFileList;
        private bool _tobetsuSumColKeisanShikiFlg;
        /// <summary>
        /// List&lt;int?&gt; may hold null entries; changing elements in place raises no
        /// notification, only assigning a new list does.
        /// </summary>
        private List<int?> _touNoList;
        /// <summary>
        /// Each tree node wraps a UdtReadUchiwakeTreeRet; this property notifies when the root
        /// collection is swapped, and the collection itself reports root-level adds and removes.
        /// </summary>
        private ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> _treeData;
        /// <summary>
        /// Entries are long?, so null numbers can appear; like the other IEnumerable members, only
        /// replacement of the whole sequence is notified.
        /// </summary>
        private IEnumerable<long?> _uchiwakeNoList;

        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf
        {
            get { return this._bukenInf; }
            // Each setter writes the field before calling OnPropertyChanged, so handlers triggered
            // by the event read the new value; the event fires even if the same value is assigned
            // again.
            set { this._bukenInf = value; this.OnPropertyChanged(nameof(BukenInf)); }
        }

        /// <summary>
        /// 物件設定Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtBukenSeteiDetail> BukenSeteiDetailList
        {
            get { return this._bukenSeteiDetailList; }
            set { this._bukenSeteiDetailList = value; this.OnPropertyChanged(nameof(BukenSeteiDetailList)); }
        }

        /// <summary>
        /// CurrentTouPosition
        /// </summary>
        [DataMember]
        public int CurrentTouPosition
        {
            get { return this._currentTouPosition; }
            set { this._currentTouPosition = value; this.OnPropertyChanged(nameof(CurrentTouPosition)); }
        }

        /// <summary>
        /// Delete行
        /// </summary>
        [DataMember]
        public ICommand DeleteRow
        {
            get { return this._deleteRow; }
            set { this._deleteRow = value; this.OnPropertyChanged(nameof(DeleteRow)); }
        }

        /// <summary>
        /// 合計TO名称
        /// </summary>
        [DataMember]
        public string GOKEI_TO_NM
        {
            get { return this._gokei_to_nm; }
            set { this._gokei_to_nm = value; this.OnPropertyChanged(nameof(GOKEI_TO_NM)); }
        }

        /// <summary>
        /// HasCheckedArari
        /// </summary>
        [DataMember]
        public bool[] HasCheckedArari
        {
            get { return this._hasCheckedArari; }
            set { this._hasCheckedArari = value; this.OnPropertyChanged(nameof(HasCheckedArari)); }
        }

        /// <summary>
        /// Mototei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> MototeiList
        {
            get { return this._mototeiList; }
            set { this._mototeiList = value; this.OnPropertyChanged(nameof(MototeiList)); }
        }

        /// <summary>
        /// N030MoveDown
        /// </summary>
        public ICommand N030_MoveDown
        {
            get { return this._n030_MoveDown; }
            set { this._n030_MoveDown = value; this.OnPropertyChanged(nameof(N030_MoveDown)); }
        }

        /// <summary>
        /// N030MoveUp
        /// </summary>
        public ICommand N030_MoveUp
        {
            get { return this._n030_MoveUp; }
            set { this._n030_MoveUp = value; this.OnPropertyChanged(nameof(N030_MoveUp)); }
        }

        /// <summary>
        /// SekouKadou
        /// </summary>
        [DataMember]
        public object[] SekouKadou
        {
            get { return this._sekouKadou; }
            set { this._sekouKadou = value; this.OnPropertyChanged(nameof(SekouKadou)); }
        }

        /// <summary>
        /// SelectedTempate
        /// </summary>
        [DataMember]
        public string SelectedTempate
        {
            get { return this._selectedTempate; }
            // SelectedTempate is a free string; the setter does not check that it appears in
            // TemplateFileList.
            set { this._selectedTempate = value; this.OnPropertyChanged(nameof(SelectedTempate)); }
        }

        /// <summary>
        /// SetsubikojiフラグWelsavik
        /// </summary>
        [DataMember]
        public bool SetsubikojiFlgWelsavik
        {
            get { return this._setsubikojiFlgWelsavik; }
            set { this._setsubikojiFlgWelsavik = value; this.OnPropertyChanged(nameof(SetsubikojiFlgWelsavik)); }
        }

        /// <summary>
        /// SetsubikojiMasterNo
        /// </summary>
        [DataMember]
        public int SetsubikojiMasterNo
        {
            get { return this._setsubikojiMasterNo; }
            set { this._setsubikojiMasterNo = value; this.OnPropertyChanged(nameof(SetsubikojiMasterNo)); }
        }

        /// <summary>
        /// SokatsuHeiKg
        /// </summary>
        [DataMember]
        public ObservableCollection<VmSokatsuHeiKg> SokatsuHeiKg
        {
            get { return this._sokatsuHeiKg; }
            set { this._sokatsuHeiKg = value; this.OnPropertyChanged(nameof(SokatsuHeiKg)); }
        }

        /// <summary>
        /// SokatsuHeiUchiKg一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuHeiUchiKg> SokatsuHeiUchiKgList
        {
            get { return this._sokatsuHeiUchiKgList; }
            set { this._sokatsuHeiUchiKgList = value; this.OnPropertyChanged(nameof(SokatsuHeiUchiKgList)); }
        }

        /// <summary>
        /// SokatsuHeiretsu一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuHeiretsu> SokatsuHeiretsuList
        {
            get { return this._sokatsuHeiretsuList; }
            set { this._sokatsuHeiretsuList = value; this.OnPropertyChanged(nameof(SokatsuHeiretsuList)); }
        }

        /// <summary>
        /// SokatsuHyo
        /// </summary>
        [DataMember]
        public object[] SokatsuHyo
        {
            get { return this._sokatsuHyo; }
            set { this._sokatsuHyo = value; this.OnPropertyChanged(nameof(SokatsuHyo)); }
        }

        /// <summary>
        /// SokatsuTouKg
        /// </summary>
        [DataMember]
        public object SokatsuTouKg
        {
            get { return this._sokatsuTouKg; }
            set { this._sokatsuTouKg = value; this.OnPropertyChanged(nameof(SokatsuTouKg)); }
        }

        /// <summary>
        /// SokatsuTou一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuTou> SokatsuTouList
        {
            get { return this._sokatsuTouList; }
            set { this._sokatsuTouList = value; this.OnPropertyChanged(nameof(SokatsuTouList)); }
        }

        /// <summary>
        /// SokatsuTouUchiKg一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuTouUchiKg> SokatsuTouUchiKgList
        {
            get { return this._sokatsuTouUchiKgList; }
            set { this._sokatsuTouUchiKgList = value; this.OnPropertyChanged(nameof(SokatsuTouUchiKgList)); }
        }

        /// <summary>
        /// SokatsuTou内訳一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmSokatsuTouUchiwake> SokatsuTouUchiwakeList
        {
            get { return this._sokatsuTouUchiwakeList; }
            set { this._sokatsuTouUchiwakeList = value; this.OnPropertyChanged(nameof(SokatsuTouUchiwakeList)); }
        }

        /// <summary>
        /// TO名称
        /// </summary>
        [DataMember]
        public string TO_NM
        {
            get { return this._to_nm; }
            set { this._to_nm = value; this.OnPropertyChanged(nameof(TO_NM)); }
        }

        /// <summary>
        /// TemplateFile一覧
        /// </summary>
        [DataMember]
        public IEnumerable<string> TemplateFileList
        {
            get { return this._templateFileList; }
            set { this._templateFileList = value; this.OnPropertyChanged(nameof(TemplateFileList)); }
        }

        /// <summary>
        /// TobetsuSum列KeisanShikiフラグ
        /// </summary>
        [DataMember]
        public bool TobetsuSumColKeisanShikiFlg
        {
            get { return this._tobetsuSumColKeisanShikiFlg; }
            set { this._tobetsuSumColKeisanShikiFlg = value; this.OnPropertyChanged(nameof(TobetsuSumColKeisanShikiFlg)); }
        }

        /// <summary>
        /// TouNo一覧
        /// </summary>
        [DataMember]
        public List<int?> TouNoList
        {
            get { return this._touNoList; }
            set { this._touNoList = value; this.OnPropertyChanged(nameof(TouNoList)); }
        }

        /// <summary>
        /// TreeData
        /// </summary>
        [DataMember]
        public ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> TreeData
        {
            get { return this._treeData; }
            set { this._treeData = value; this.OnPropertyChanged(nameof(TreeData)); }
        }

        /// <summary>
        /// 内訳No一覧
        /// </summary>
        [DataMember]
        public IEnumerable<long?> UchiwakeNoList
        {
            get { return this._uchiwakeNoList; }
            set { this._uchiwakeNoList = value; this.OnPropertyChanged(nameof(UchiwakeNoList)); }
        }
    }
}
