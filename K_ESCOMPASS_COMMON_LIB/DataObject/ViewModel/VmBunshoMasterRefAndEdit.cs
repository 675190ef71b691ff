/*
 * Holds the state of one view over UdtHanyoBunshoRet items: a full list, a displayed collection,
 * an appended collection and a sequence for a combo, along with bool flags, a nullable selection,
 * an int kind value and three strings. Every property stores its value and then calls
 * OnPropertyChanged with its own name, and every property is a DataMember. No property is derived
 * from another. Any code that filters HanyoBunshoRetAll into HanyoBunshoDisp or fills
 * AppendHanyoBunsho must do so explicitly, either by reassigning the target or by mutating it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// BunshoMasterRefAndEdit (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBunshoMasterRefAndEdit : KViewModelBase
    {
        /// <summary>
        /// The bool flags default to false, so a new instance has AppendFlg, DefaultCombo2 and
        /// RefFlg all off until they are assigned.
        /// </summary>
        private bool _appendFlg;
        /// <summary>
        /// ObservableCollection raises CollectionChanged on Add or Remove, so items added to
        /// AppendHanyoBunsho or HanyoBunshoDisp notify listeners without reassigning the property.
        /// </summary>
        private ObservableCollection<UdtHanyoBunshoRet> _appendHanyoBunsho;
        private IEnumerable<UdtHanyoBunshoRet> _bunshoBunshoPatternCombo;
        private bool _defaultCombo2;
        private ObservableCollection<UdtHanyoBunshoRet> _hanyoBunshoDisp;
        /// <summary>
        /// HanyoBunshoRetAll is a plain List, which raises no event when items are added or
        /// removed. Only assigning a new list through the property notifies listeners.
        /// </summary>
        private List<UdtHanyoBunshoRet> _hanyoBunshoRetAll;
        /// <summary>
        /// JoinStr, SelectStr and WindowTitle start null. In C#, concatenating a null string yields
        /// empty text, but calling a method on null throws.
        /// </summary>
        private string _joinStr;
        private bool _refFlg;
        /// <summary>
        /// SelectBunshoPattern is int?, so null is distinct from 0, and a test such as
        /// SelectBunshoPattern == 0 is false while it holds null.
        /// </summary>
        private int? _selectBunshoPattern;
        private string _selectStr;
        /// <summary>
        /// TargetBunshoShubetsuKbn is a non-nullable int, so it reads 0 until assigned.
        /// </summary>
        private int _targetBunshoShubetsuKbn;
        private string _windowTitle;

        /// <summary>
        /// Appendフラグ
        /// </summary>
        [DataMember]
        public bool AppendFlg
        {
            get { return this._appendFlg; }
            set { this._appendFlg = value; this.OnPropertyChanged(nameof(AppendFlg)); }
        }

        /// <summary>
        /// Append汎用Bunsho
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoBunshoRet> AppendHanyoBunsho
        {
            get { return this._appendHanyoBunsho; }
            set { this._appendHanyoBunsho = value; this.OnPropertyChanged(nameof(AppendHanyoBunsho)); }
        }

        /// <summary>
        /// BunshoBunshoPatternCombo
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoBunshoRet> BunshoBunshoPatternCombo
        {
            get { return this._bunshoBunshoPatternCombo; }
            // BunshoBunshoPatternCombo stores the sequence as given, so a deferred query assigned
            // here runs again on each enumeration.
            set { this._bunshoBunshoPatternCombo = value; this.OnPropertyChanged(nameof(BunshoBunshoPatternCombo)); }
        }

        /// <summary>
        /// DefaultCombo2
        /// </summary>
        [DataMember]
        public bool DefaultCombo2
        {
            get { return this._defaultCombo2; }
            set { this._defaultCombo2 = value; this.OnPropertyChanged(nameof(DefaultCombo2)); }
        }

        /// <summary>
        /// 汎用Bunsho表示
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoBunshoRet> HanyoBunshoDisp
        {
            get { return this._hanyoBunshoDisp; }
            set { this._hanyoBunshoDisp = value; this.OnPropertyChanged(nameof(HanyoBunshoDisp)); }
        }

        /// <summary>
        /// 汎用BunshoRetAll
        /// </summary>
        [DataMember]
        public List<UdtHanyoBunshoRet> HanyoBunshoRetAll
        {
            get { return this._hanyoBunshoRetAll; }
            // Reassigning HanyoBunshoRetAll does not rebuild HanyoBunshoDisp or
            // BunshoBunshoPatternCombo, so listeners that depend on both must react to this
            // notification themselves.
            set { this._hanyoBunshoRetAll = value; this.OnPropertyChanged(nameof(HanyoBunshoRetAll)); }
        }

        /// <summary>
        /// JoinStr
        /// </summary>
        [DataMember]
        public string JoinStr
        {
            get { return this._joinStr; }
            set { this._joinStr = value; this.OnPropertyChanged(nameof(JoinStr)); }
        }

        /// <summary>
        /// Refフラグ
        /// </summary>
        [DataMember]
        public bool RefFlg
        {
            get { return this._refFlg; }
            set { this._refFlg = value; this.OnPropertyChanged(nameof(RefFlg)); }
        }

        /// <summary>
        /// SelectBunshoPattern
        /// </summary>
        [DataMember]
        public int? SelectBunshoPattern
        {
            get { return this._selectBunshoPattern; }
            set { this._selectBunshoPattern = value; this.OnPropertyChanged(nameof(SelectBunshoPattern)); }
        }

        /// <summary>
        /// SelectStr
        /// </summary>
        [DataMember]
        public string SelectStr
        {
            get { return this._selectStr; }
            set { this._selectStr = value; this.OnPropertyChanged(nameof(SelectStr)); }
        }

        /// <summary>
        /// TargetBunsho種別区分
        /// </summary>
        [DataMember]
        public int TargetBunshoShubetsuKbn
        {
            get { return this._targetBunshoShubetsuKbn; }
            set { this._targetBunshoShubetsuKbn = value; this.OnPropertyChanged(nameof(TargetBunshoShubetsuKbn)); }
        }

        /// <summary>
        /// WindowTitle
        /// </summary>
        [DataMember]
        public string WindowTitle
        {
            get { return this._windowTitle; }
            set { this._windowTitle = value; this.OnPropertyChanged(nameof(WindowTitle)); }
        }
    }
}
