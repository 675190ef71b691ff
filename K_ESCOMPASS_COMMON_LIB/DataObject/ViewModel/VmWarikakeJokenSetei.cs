/*
 * Holds the state of the warikake condition dialog: the selected bukken and its settings,
 * captions, Enabled and Visibility switches, choice lists with their selected values, a kakeritsu
 * range, a progress value, and a command with copy, cut and paste parameters. Every setter stores
 * its value and then calls the base OnPropertyChanged with nameof that property, with no equality
 * check. Nothing here links one property to another, so the setter's caller keeps groups, switches
 * and selections consistent. All members are [DataMember]s, which DataContractSerializer reads
 * through these setters.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// WarikakeJoken設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmWarikakeJokenSetei : KViewModelBase
    {
        /// <summary>
        /// Before any setter runs, reference fields are null, bools are false, ints are 0 and
        /// nullable numbers are null. The same holds for any member missing from serialized data,
        /// because DataContractSerializer creates the object without running constructors or field
        /// initializers.
        /// </summary>
        private UdtIOBukenSetei _bukenSetei;
        private string _cancelButtonContent;
        private string _checkSuryoCopyContent;
        private bool _checkSuryoCopyEnabled;
        /// <summary>
        /// Visibility fields default to Visibility.Visible, the enum's zero value, while the
        /// matching Enabled flags default to false. A control bound to both is therefore shown but
        /// disabled until code sets them.
        /// </summary>
        private Visibility _checkSuryoCopyVisibility;
        private string _checkTaniCopyContent;
        private bool _checkTaniCopyEnabled;
        private Visibility _checkTaniCopyVisibility;
        private string _checkTankaCopyContent;
        private bool _checkTankaCopyEnabled;
        private Visibility _checkTankaCopyVisibility;
        private bool _checkWarikakeShoriTaishoEnabled;
        /// <summary>
        /// The ICommand below and the six object-typed Prm…TextBoxEdit values are independent
        /// members; nothing here hands a parameter to the command. Because they are [DataMember]s,
        /// any runtime type assigned to them must be one DataContractSerializer can resolve.
        /// </summary>
        private ICommand _cmdKakeritsuTextBoxEdit;
        private bool _hasuChoseiEnabled;
        private Visibility _hasuChoseiGrpVisibility;
        /// <summary>
        /// HasuChoseiKbnDetailList and HasuChoseiKbnList are separate sequences. Nothing here
        /// filters the details by an entry chosen from the other list, so each stays exactly as
        /// assigned.
        /// </summary>
        private IEnumerable<UdtMstHasuKbnDetail> _hasuChoseiKbnDetailList;
        private IEnumerable<UdtMstHasuKbn> _hasuChoseiKbnList;
        private bool _hasuChoseiSpreadEnabled;
        private string _hasuChoseiTitle;
        private Visibility _hasuChoseiVisibility;
        private string _hasuMarumeGrpHeader;
        private Visibility _hasuMarumeGrpVisibility;
        private string _headerCopy;
        private string _headerCut;
        private string _headerPaste;
        /// <summary>
        /// KakeritsuFrom and KakeritsuTo are nullable and unchecked. Nothing requires From to be at
        /// most To, so From 80 with To 50 is stored as given, and null means no value.
        /// </summary>
        private decimal? _kakeritsuFrom;
        private bool _kakeritsuFromEnabled;
        private Visibility _kakeritsuFromVisibility;
        private decimal? _kakeritsuTo;
        private bool _kakeritsuToEnabled;
        private Visibility _kakeritsuToVisibility;
        private string _keisanTaisyoGaiRaidoContent;
        private string _keisanTaisyoRaidoContent;
        private string _ketasuSeiriLabelContent;
        private bool _marumeKbnEnabled;
        private string _marumeKbnLabelContent;
        /// <summary>
        /// MarumeKbnList is a List&lt;T&gt;, while the other choice lists are IEnumerable&lt;T&gt;.
        /// In both cases only assigning a new reference notifies; adding to the existing List
        /// raises nothing.
        /// </summary>
        private List<UdtHanyoNameRet> _marumeKbnList;
        private Visibility _marumeKbnVisibility;
        private bool _marumeShosuKetaKbnEnabled;
        private string _marumeShosuKetaKbnLabelContent;
        private IEnumerable<UdtHanyoNameRet> _marumeShosuKetaKbnList;
        private Visibility _marumeShosuKetaKbnVisibility;
        private bool _motoTeiTaishoFromEnabled;
        private IEnumerable<UdtHanyoNameRet> _motoTeiTaishoFromList;
        /// <summary>
        /// Selected values are held apart from their lists, and nothing checks that a selection
        /// matches an entry. The MotoTeiTaisho and WarikakeShoriTaisho selections are int? and
        /// start null, while WarikakeShoriNaiyoSelectValue is a plain int and starts at 0.
        /// </summary>
        private int? _motoTeiTaishoFromSelectValue;
        private IEnumerable<UdtHanyoNameRet> _motoTeiTaishoToList;
        private int? _motoTeiTaishoToSelectValue;
        private string _okButtonContent;
        private object _prmKakeritsuFromTextBoxEditCopy;
        private object _prmKakeritsuFromTextBoxEditCut;
        private object _prmKakeritsuFromTextBoxEditPaste;
        private object _prmKakeritsuToTextBoxEditCopy;
        private object _prmKakeritsuToTextBoxEditCut;
        private object _prmKakeritsuToTextBoxEditPaste;
        /// <summary>
        /// ProgressValue is not clamped. Any int, negative or above a bar's maximum, is stored and
        /// notified as given.
        /// </summary>
        private int _progressValue;
        /// <summary>
        /// SelectBukken and BukenSetei are separate references. Setting one neither fills nor
        /// clears the other.
        /// </summary>
        private WsMit_Bukko_Ichiran_List _selectBukken;
        private string _suryoTaniCopyGrpHeader;
        private Visibility _suryoTaniCopyGrpVisibility;
        private string _taniMitourokuGrpHeader;
        private Visibility _taniMitourokuGrpVisibility;
        private string _tankaMatumrTaniGrpHeader;
        /// <summary>
        /// TargetText is stored as given, null or empty included, and starts null.
        /// </summary>
        private string _targetText;
        private string _targetTextGrpHeader;
        private Visibility _targetTextGrpVisibility;
        private Visibility _warikakeGridVisibility;
        private string _warikakeKakeritsuGrpHeader;
        private string _warikakeShoriGrpHeader;
        private string _warikakeShoriNaiyoGrpHeader;
        private IEnumerable<UdtHanyoNameRet> _warikakeShoriNaiyoItemList;
        private int _warikakeShoriNaiyoSelectValue;
        private string _warikakeShoriTaishoGrpHeader;
        private IEnumerable<UdtHanyoNameRet> _warikakeShoriTaishoItemList;
        private int? _warikakeShoriTaishoSelectValue;
        private string _warikakeTaishoFromGrpHeader;
        private string _warikakeTaishoToGrpHeader;
        /// <summary>
        /// The caption strings (WindowTitle, button contents, label contents and the …GrpHeader
        /// values) start null, so any bound text shows empty until code assigns it.
        /// </summary>
        private string _windowTitle;

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei
        {
            get { return this._bukenSetei; }
            // Assigning a new UdtIOBukenSetei notifies BukenSetei. Changes to members of the
            // object already held bypass this setter and raise nothing here.
            set { this._bukenSetei = value; this.OnPropertyChanged(nameof(BukenSetei)); }
        }

        /// <summary>
        /// CancelButtonContent
        /// </summary>
        [DataMember]
        public string CancelButtonContent
        {
            get { return this._cancelButtonContent; }
            // Caption setters notify even when the new text equals the old one, so refilling every
            // caption raises one notification per property.
            set { this._cancelButtonContent = value; this.OnPropertyChanged(nameof(CancelButtonContent)); }
        }

        /// <summary>
        /// Check数量CopyContent
        /// </summary>
        [DataMember]
        public string CheckSuryoCopyContent
        {
            get { return this._checkSuryoCopyContent; }
            // CheckSuryoCopyContent holds only the caption text; the check state of that control
            // is not stored in this class.
            set { this._checkSuryoCopyContent = value; this.OnPropertyChanged(nameof(CheckSuryoCopyContent)); }
        }

        /// <summary>
        /// Check数量CopyEnabled
        /// </summary>
        [DataMember]
        public bool CheckSuryoCopyEnabled
        {
            get { return this._checkSuryoCopyEnabled; }
            // CheckSuryoCopyEnabled and CheckSuryoCopyVisibility are independent. Hiding the
            // control leaves Enabled unchanged, and disabling it does not hide it.
            set { this._checkSuryoCopyEnabled = value; this.OnPropertyChanged(nameof(CheckSuryoCopyEnabled)); }
        }

        /// <summary>
        /// Check数量CopyVisibility
        /// </summary>
        [DataMember]
        public Visibility CheckSuryoCopyVisibility
        {
            get { return this._checkSuryoCopyVisibility; }
            // WPF Visibility has three values. Hidden keeps the control's layout space, while
            // Collapsed releases it; the setter accepts either.
            set { this._checkSuryoCopyVisibility = value; this.OnPropertyChanged(nameof(CheckSuryoCopyVisibility)); }
        }

        /// <summary>
        /// Check単位CopyContent
        /// </summary>
        [DataMember]
        public string CheckTaniCopyContent
        {
            get { return this._checkTaniCopyContent; }
            set { this._checkTaniCopyContent = value; this.OnPropertyChanged(nameof(CheckTaniCopyContent)); }
        }

        /// <summary>
        /// Check単位CopyEnabled
        /// </summary>
        [DataMember]
        public bool CheckTaniCopyEnabled
        {
            get { return this._checkTaniCopyEnabled; }
            // The Tani copy pair follows the same rule as the Suryo pair: Enabled and Visibility
            // are set separately and never derived from each other.
            set { this._checkTaniCopyEnabled = value; this.OnPropertyChanged(nameof(CheckTaniCopyEnabled)); }
        }

        /// <summary>
        /// Check単位CopyVisibility
        /// </summary>
        [DataMember]
        public Visibility CheckTaniCopyVisibility
        {
            get { return this._checkTaniCopyVisibility; }
            set { this._checkTaniCopyVisibility = value; this.OnPropertyChanged(nameof(CheckTaniCopyVisibility)); }
        }

        /// <summary>
        /// Check単価CopyContent
        /// </summary>
        [DataMember]
        public string CheckTankaCopyContent
        {
            get { return this._checkTankaCopyContent; }
            set { this._checkTankaCopyContent = value; this.OnPropertyChanged(nameof(CheckTankaCopyContent)); }
        }

        /// <summary>
        /// Check単価CopyEnabled
        /// </summary>
        [DataMember]
        public bool CheckTankaCopyEnabled
        {
            get { return this._checkTankaCopyEnabled; }
            // The Tanka copy switches are independent of the Suryo and Tani ones. Enabling one of
            // the three copy controls changes neither of the others.
            set { this._checkTankaCopyEnabled = value; this.OnPropertyChanged(nameof(CheckTankaCopyEnabled)); }
        }

        /// <summary>
        /// Check単価CopyVisibility
        /// </summary>
        [DataMember]
        public Visibility CheckTankaCopyVisibility
        {
            get { return this._checkTankaCopyVisibility; }
            set { this._checkTankaCopyVisibility = value; this.OnPropertyChanged(nameof(CheckTankaCopyVisibility)); }
        }

        /// <summary>
        /// CheckWarikakeShoriTaishoEnabled
        /// </summary>
        [DataMember]
        public bool CheckWarikakeShoriTaishoEnabled
        {
            get { return this._checkWarikakeShoriTaishoEnabled; }
            // CheckWarikakeShoriTaishoEnabled has no Visibility partner here, so it only switches
            // whether its control accepts input.
            set { this._checkWarikakeShoriTaishoEnabled = value; this.OnPropertyChanged(nameof(CheckWarikakeShoriTaishoEnabled)); }
        }

        /// <summary>
        /// Cmd掛率TextBoxEdit
        /// </summary>
        [DataMember]
        public ICommand CmdKakeritsuTextBoxEdit
        {
            get { return this._cmdKakeritsuTextBoxEdit; }
            // The command is replaced as a whole. A bound view picks up the new command only
            // through this notification.
            set { this._cmdKakeritsuTextBoxEdit = value; this.OnPropertyChanged(nameof(CmdKakeritsuTextBoxEdit)); }
        }

        /// <summary>
        /// 端数調整Enabled
        /// </summary>
        [DataMember]
        public bool HasuChoseiEnabled
        {
            get { return this._hasuChoseiEnabled; }
            // HasuChoseiEnabled, HasuChoseiSpreadEnabled, HasuChoseiVisibility and
            // HasuChoseiGrpVisibility are four separate switches. Setting any one leaves the other
            // three as they were.
            set { this._hasuChoseiEnabled = value; this.OnPropertyChanged(nameof(HasuChoseiEnabled)); }
        }

        /// <summary>
        /// 端数調整GrpVisibility
        /// </summary>
        [DataMember]
        public Visibility HasuChoseiGrpVisibility
        {
            get { return this._hasuChoseiGrpVisibility; }
            set { this._hasuChoseiGrpVisibility = value; this.OnPropertyChanged(nameof(HasuChoseiGrpVisibility)); }
        }

        /// <summary>
        /// 端数調整区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuChoseiKbnDetailList
        {
            get { return this._hasuChoseiKbnDetailList; }
            // Only a new sequence reference notifies. If a lazy query is assigned, it is
            // re-evaluated each time a reader enumerates it.
            set { this._hasuChoseiKbnDetailList = value; this.OnPropertyChanged(nameof(HasuChoseiKbnDetailList)); }
        }

        /// <summary>
        /// 端数調整区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuChoseiKbnList
        {
            get { return this._hasuChoseiKbnList; }
            // Replacing this list does not clear HasuChoseiKbnDetailList, so the two can describe
            // different sets until both are assigned.
            set { this._hasuChoseiKbnList = value; this.OnPropertyChanged(nameof(HasuChoseiKbnList)); }
        }

        /// <summary>
        /// 端数調整SpreadEnabled
        /// </summary>
        [DataMember]
        public bool HasuChoseiSpreadEnabled
        {
            get { return this._hasuChoseiSpreadEnabled; }
            set { this._hasuChoseiSpreadEnabled = value; this.OnPropertyChanged(nameof(HasuChoseiSpreadEnabled)); }
        }

        /// <summary>
        /// 端数調整Title
        /// </summary>
        [DataMember]
        public string HasuChoseiTitle
        {
            get { return this._hasuChoseiTitle; }
            // HasuChoseiTitle is a caption like the others and starts null.
            set { this._hasuChoseiTitle = value; this.OnPropertyChanged(nameof(HasuChoseiTitle)); }
        }

        /// <summary>
        /// 端数調整Visibility
        /// </summary>
        [DataMember]
        public Visibility HasuChoseiVisibility
        {
            get { return this._hasuChoseiVisibility; }
            set { this._hasuChoseiVisibility = value; this.OnPropertyChanged(nameof(HasuChoseiVisibility)); }
        }

        /// <summary>
        /// 端数MarumeGrpHeader
        /// </summary>
        [DataMember]
        public string HasuMarumeGrpHeader
        {
            get { return this._hasuMarumeGrpHeader; }
            // HasuMarumeGrpHeader and HasuMarumeGrpVisibility are separate, so a group can be
            // hidden while keeping its header text, ready to be shown again.
            set { this._hasuMarumeGrpHeader = value; this.OnPropertyChanged(nameof(HasuMarumeGrpHeader)); }
        }

        /// <summary>
        /// 端数MarumeGrpVisibility
        /// </summary>
        [DataMember]
        public Visibility HasuMarumeGrpVisibility
        {
            get { return this._hasuMarumeGrpVisibility; }
            set { this._hasuMarumeGrpVisibility = value; this.OnPropertyChanged(nameof(HasuMarumeGrpVisibility)); }
        }

        /// <summary>
        /// HeaderCopy
        /// </summary>
        [DataMember]
        public string HeaderCopy
        {
            get { return this._headerCopy; }
            // HeaderCopy, HeaderCut and HeaderPaste are captions only. Nothing here ties them to
            // CmdKakeritsuTextBoxEdit or to the Prm values.
            set { this._headerCopy = value; this.OnPropertyChanged(nameof(HeaderCopy)); }
        }

        /// <summary>
        /// HeaderCut
        /// </summary>
        [DataMember]
        public string HeaderCut
        {
            get { return this._headerCut; }
            set { this._headerCut = value; this.OnPropertyChanged(nameof(HeaderCut)); }
        }

        /// <summary>
        /// HeaderPaste
        /// </summary>
        [DataMember]
        public string HeaderPaste
        {
            get { return this._headerPaste; }
            set { this._headerPaste = value; this.OnPropertyChanged(nameof(HeaderPaste)); }
        }

        /// <summary>
        /// 掛率From
        /// </summary>
        [DataMember]
        public decimal? KakeritsuFrom
        {
            get { return this._kakeritsuFrom; }
            // Null and 0 are different here: null is no entry, while 0 is a stored rate of zero.
            set { this._kakeritsuFrom = value; this.OnPropertyChanged(nameof(KakeritsuFrom)); }
        }

        /// <summary>
        /// 掛率FromEnabled
        /// </summary>
        [DataMember]
        public bool KakeritsuFromEnabled
        {
            get { return this._kakeritsuFromEnabled; }
            // KakeritsuFromEnabled and KakeritsuFromVisibility do not alter KakeritsuFrom. A
            // disabled or hidden field keeps its last value.
            set { this._kakeritsuFromEnabled = value; this.OnPropertyChanged(nameof(KakeritsuFromEnabled)); }
        }

        /// <summary>
        /// 掛率FromVisibility
        /// </summary>
        [DataMember]
        public Visibility KakeritsuFromVisibility
        {
            get { return this._kakeritsuFromVisibility; }
            set { this._kakeritsuFromVisibility = value; this.OnPropertyChanged(nameof(KakeritsuFromVisibility)); }
        }

        /// <summary>
        /// 掛率To
        /// </summary>
        [DataMember]
        public decimal? KakeritsuTo
        {
            get { return this._kakeritsuTo; }
            // Assigning KakeritsuTo does not re-check KakeritsuFrom, so an inverted range remains
            // as set.
            set { this._kakeritsuTo = value; this.OnPropertyChanged(nameof(KakeritsuTo)); }
        }

        /// <summary>
        /// 掛率ToEnabled
        /// </summary>
        [DataMember]
        public bool KakeritsuToEnabled
        {
            get { return this._kakeritsuToEnabled; }
            set { this._kakeritsuToEnabled = value; this.OnPropertyChanged(nameof(KakeritsuToEnabled)); }
        }

        /// <summary>
        /// 掛率ToVisibility
        /// </summary>
        [DataMember]
        public Visibility KakeritsuToVisibility
        {
            get { return this._kakeritsuToVisibility; }
            // The To switches are separate from the From switches. Hiding one side leaves the
            // other shown unless it is set too.
            set { this._kakeritsuToVisibility = value; this.OnPropertyChanged(nameof(KakeritsuToVisibility)); }
        }

        /// <summary>
        /// KeisanTaisyoGaiRaidoContent
        /// </summary>
        [DataMember]
        public string KeisanTaisyoGaiRaidoContent
        {
            get { return this._keisanTaisyoGaiRaidoContent; }
            // KeisanTaisyoGaiRaidoContent and KeisanTaisyoRaidoContent are captions only. The
            // radio choice itself is not stored in this class.
            set { this._keisanTaisyoGaiRaidoContent = value; this.OnPropertyChanged(nameof(KeisanTaisyoGaiRaidoContent)); }
        }

        /// <summary>
        /// KeisanTaisyoRaidoContent
        /// </summary>
        [DataMember]
        public string KeisanTaisyoRaidoContent
        {
            get { return this._keisanTaisyoRaidoContent; }
            set { this._keisanTaisyoRaidoContent = value; this.OnPropertyChanged(nameof(KeisanTaisyoRaidoContent)); }
        }

        /// <summary>
        /// KetasuSeiriLabelContent
        /// </summary>
        [DataMember]
        public string KetasuSeiriLabelContent
        {
            get { return this._ketasuSeiriLabelContent; }
            // KetasuSeiriLabelContent is a label caption with no Enabled or Visibility partner
            // here.
            set { this._ketasuSeiriLabelContent = value; this.OnPropertyChanged(nameof(KetasuSeiriLabelContent)); }
        }

        /// <summary>
        /// Marume区分Enabled
        /// </summary>
        [DataMember]
        public bool MarumeKbnEnabled
        {
            get { return this._marumeKbnEnabled; }
            // MarumeKbnEnabled, MarumeKbnVisibility and MarumeKbnList are set separately. Clearing
            // the list does not disable or hide the control.
            set { this._marumeKbnEnabled = value; this.OnPropertyChanged(nameof(MarumeKbnEnabled)); }
        }

        /// <summary>
        /// Marume区分LabelContent
        /// </summary>
        [DataMember]
        public string MarumeKbnLabelContent
        {
            get { return this._marumeKbnLabelContent; }
            set { this._marumeKbnLabelContent = value; this.OnPropertyChanged(nameof(MarumeKbnLabelContent)); }
        }

        /// <summary>
        /// Marume区分一覧
        /// </summary>
        [DataMember]
        public List<UdtHanyoNameRet> MarumeKbnList
        {
            get { return this._marumeKbnList; }
            // Assigning a new List notifies, but calling Add or Clear on the current List raises
            // nothing.
            set { this._marumeKbnList = value; this.OnPropertyChanged(nameof(MarumeKbnList)); }
        }

        /// <summary>
        /// Marume区分Visibility
        /// </summary>
        [DataMember]
        public Visibility MarumeKbnVisibility
        {
            get { return this._marumeKbnVisibility; }
            set { this._marumeKbnVisibility = value; this.OnPropertyChanged(nameof(MarumeKbnVisibility)); }
        }

        /// <summary>
        /// MarumeShosuKeta区分Enabled
        /// </summary>
        [DataMember]
        public bool MarumeShosuKetaKbnEnabled
        {
            get { return this._marumeShosuKetaKbnEnabled; }
            // The MarumeShosuKetaKbn switches are independent of the MarumeKbn switches. Disabling
            // one group leaves the other as set.
            set { this._marumeShosuKetaKbnEnabled = value; this.OnPropertyChanged(nameof(MarumeShosuKetaKbnEnabled)); }
        }

        /// <summary>
        /// MarumeShosuKeta区分LabelContent
        /// </summary>
        [DataMember]
        public string MarumeShosuKetaKbnLabelContent
        {
            get { return this._marumeShosuKetaKbnLabelContent; }
            set { this._marumeShosuKetaKbnLabelContent = value; this.OnPropertyChanged(nameof(MarumeShosuKetaKbnLabelContent)); }
        }

        /// <summary>
        /// MarumeShosuKeta区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MarumeShosuKetaKbnList
        {
            get { return this._marumeShosuKetaKbnList; }
            // Its entries are UdtHanyoNameRet like the other choice lists, but nothing here stores
            // a selected value for it.
            set { this._marumeShosuKetaKbnList = value; this.OnPropertyChanged(nameof(MarumeShosuKetaKbnList)); }
        }

        /// <summary>
        /// MarumeShosuKeta区分Visibility
        /// </summary>
        [DataMember]
        public Visibility MarumeShosuKetaKbnVisibility
        {
            get { return this._marumeShosuKetaKbnVisibility; }
            set { this._marumeShosuKetaKbnVisibility = value; this.OnPropertyChanged(nameof(MarumeShosuKetaKbnVisibility)); }
        }

        /// <summary>
        /// MotoTeiTaishoFromEnabled
        /// </summary>
        [DataMember]
        public bool MotoTeiTaishoFromEnabled
        {
            get { return this._motoTeiTaishoFromEnabled; }
            // MotoTeiTaishoFrom has an Enabled flag, but MotoTeiTaishoTo has none. Only the From
            // side can be switched off through this class.
            set { this._motoTeiTaishoFromEnabled = value; this.OnPropertyChanged(nameof(MotoTeiTaishoFromEnabled)); }
        }

        /// <summary>
        /// MotoTeiTaishoFrom一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MotoTeiTaishoFromList
        {
            get { return this._motoTeiTaishoFromList; }
            set { this._motoTeiTaishoFromList = value; this.OnPropertyChanged(nameof(MotoTeiTaishoFromList)); }
        }

        /// <summary>
        /// MotoTeiTaishoFromSelectValue
        /// </summary>
        [DataMember]
        public int? MotoTeiTaishoFromSelectValue
        {
            get { return this._motoTeiTaishoFromSelectValue; }
            // A null value means nothing is selected. A number absent from MotoTeiTaishoFromList
            // is still stored as given.
            set { this._motoTeiTaishoFromSelectValue = value; this.OnPropertyChanged(nameof(MotoTeiTaishoFromSelectValue)); }
        }

        /// <summary>
        /// MotoTeiTaishoTo一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MotoTeiTaishoToList
        {
            get { return this._motoTeiTaishoToList; }
            set { this._motoTeiTaishoToList = value; this.OnPropertyChanged(nameof(MotoTeiTaishoToList)); }
        }

        /// <summary>
        /// MotoTeiTaishoToSelectValue
        /// </summary>
        [DataMember]
        public int? MotoTeiTaishoToSelectValue
        {
            get { return this._motoTeiTaishoToSelectValue; }
            // MotoTeiTaishoToSelectValue is not compared with the From selection, so any pair of
            // values is accepted.
            set { this._motoTeiTaishoToSelectValue = value; this.OnPropertyChanged(nameof(MotoTeiTaishoToSelectValue)); }
        }

        /// <summary>
        /// OkButtonContent
        /// </summary>
        [DataMember]
        public string OkButtonContent
        {
            get { return this._okButtonContent; }
            // OkButtonContent and CancelButtonContent hold captions only. Nothing here records
            // which button was pressed.
            set { this._okButtonContent = value; this.OnPropertyChanged(nameof(OkButtonContent)); }
        }

        /// <summary>
        /// Prm掛率FromTextBoxEditCopy
        /// </summary>
        [DataMember]
        public object PrmKakeritsuFromTextBoxEditCopy
        {
            get { return this._prmKakeritsuFromTextBoxEditCopy; }
            // Object-typed, so any value fits. A value whose runtime type DataContractSerializer
            // cannot resolve prevents serializing this object.
            set { this._prmKakeritsuFromTextBoxEditCopy = value; this.OnPropertyChanged(nameof(PrmKakeritsuFromTextBoxEditCopy)); }
        }

        /// <summary>
        /// Prm掛率FromTextBoxEditCut
        /// </summary>
        [DataMember]
        public object PrmKakeritsuFromTextBoxEditCut
        {
            get { return this._prmKakeritsuFromTextBoxEditCut; }
            set { this._prmKakeritsuFromTextBoxEditCut = value; this.OnPropertyChanged(nameof(PrmKakeritsuFromTextBoxEditCut)); }
        }

        /// <summary>
        /// Prm掛率FromTextBoxEditPaste
        /// </summary>
        [DataMember]
        public object PrmKakeritsuFromTextBoxEditPaste
        {
            get { return this._prmKakeritsuFromTextBoxEditPaste; }
            set { this._prmKakeritsuFromTextBoxEditPaste = value; this.OnPropertyChanged(nameof(PrmKakeritsuFromTextBoxEditPaste)); }
        }

        /// <summary>
        /// Prm掛率ToTextBoxEditCopy
        /// </summary>
        [DataMember]
        public object PrmKakeritsuToTextBoxEditCopy
        {
            get { return this._prmKakeritsuToTextBoxEditCopy; }
            // The To-side Prm values are separate from the From-side ones. Setting a From
            // parameter leaves its To counterpart unchanged.
            set { this._prmKakeritsuToTextBoxEditCopy = value; this.OnPropertyChanged(nameof(PrmKakeritsuToTextBoxEditCopy)); }
        }

        /// <summary>
        /// Prm掛率ToTextBoxEditCut
        /// </summary>
        [DataMember]
        public object PrmKakeritsuToTextBoxEditCut
        {
            get { return this._prmKakeritsuToTextBoxEditCut; }
            set { this._prmKakeritsuToTextBoxEditCut = value; this.OnPropertyChanged(nameof(PrmKakeritsuToTextBoxEditCut)); }
        }

        /// <summary>
        /// Prm掛率ToTextBoxEditPaste
        /// </summary>
        [DataMember]
        public object PrmKakeritsuToTextBoxEditPaste
        {
            get { return this._prmKakeritsuToTextBoxEditPaste; }
            set { this._prmKakeritsuToTextBoxEditPaste = value; this.OnPropertyChanged(nameof(PrmKakeritsuToTextBoxEditPaste)); }
        }

        /// <summary>
        /// ProgressValue
        /// </summary>
        [DataMember]
        public int ProgressValue
        {
            get { return this._progressValue; }
            // Each assignment notifies, so updating ProgressValue in a tight loop raises one
            // notification per step, for example 100 for steps 1 to 100.
            set { this._progressValue = value; this.OnPropertyChanged(nameof(ProgressValue)); }
        }

        /// <summary>
        /// SelectBukken
        /// </summary>
        [DataMember]
        public WsMit_Bukko_Ichiran_List SelectBukken
        {
            get { return this._selectBukken; }
            // Assigning a new WsMit_Bukko_Ichiran_List notifies. Edits inside the object already
            // held raise nothing here.
            set { this._selectBukken = value; this.OnPropertyChanged(nameof(SelectBukken)); }
        }

        /// <summary>
        /// 数量単位CopyGrpHeader
        /// </summary>
        [DataMember]
        public string SuryoTaniCopyGrpHeader
        {
            get { return this._suryoTaniCopyGrpHeader; }
            set { this._suryoTaniCopyGrpHeader = value; this.OnPropertyChanged(nameof(SuryoTaniCopyGrpHeader)); }
        }

        /// <summary>
        /// 数量単位CopyGrpVisibility
        /// </summary>
        [DataMember]
        public Visibility SuryoTaniCopyGrpVisibility
        {
            get { return this._suryoTaniCopyGrpVisibility; }
            // SuryoTaniCopyGrpVisibility hides or shows the group independently of the Suryo and
            // Tani Enabled flags inside it.
            set { this._suryoTaniCopyGrpVisibility = value; this.OnPropertyChanged(nameof(SuryoTaniCopyGrpVisibility)); }
        }

        /// <summary>
        /// 単位MitourokuGrpHeader
        /// </summary>
        [DataMember]
        public string TaniMitourokuGrpHeader
        {
            get { return this._taniMitourokuGrpHeader; }
            set { this._taniMitourokuGrpHeader = value; this.OnPropertyChanged(nameof(TaniMitourokuGrpHeader)); }
        }

        /// <summary>
        /// 単位MitourokuGrpVisibility
        /// </summary>
        [DataMember]
        public Visibility TaniMitourokuGrpVisibility
        {
            get { return this._taniMitourokuGrpVisibility; }
            // TaniMitourokuGrpVisibility is separate from its header, which keeps its text while
            // the group is hidden.
            set { this._taniMitourokuGrpVisibility = value; this.OnPropertyChanged(nameof(TaniMitourokuGrpVisibility)); }
        }

        /// <summary>
        /// 単価Matumr単位GrpHeader
        /// </summary>
        [DataMember]
        public string TankaMatumrTaniGrpHeader
        {
            get { return this._tankaMatumrTaniGrpHeader; }
            // TankaMatumrTaniGrpHeader has no Visibility partner here, so that group is shown or
            // hidden only by code outside this class.
            set { this._tankaMatumrTaniGrpHeader = value; this.OnPropertyChanged(nameof(TankaMatumrTaniGrpHeader)); }
        }

        /// <summary>
        /// TargetText
        /// </summary>
        [DataMember]
        public string TargetText
        {
            get { return this._targetText; }
            // Any text is accepted, and nothing here trims or validates it.
            set { this._targetText = value; this.OnPropertyChanged(nameof(TargetText)); }
        }

        /// <summary>
        /// TargetTextGrpHeader
        /// </summary>
        [DataMember]
        public string TargetTextGrpHeader
        {
            get { return this._targetTextGrpHeader; }
            set { this._targetTextGrpHeader = value; this.OnPropertyChanged(nameof(TargetTextGrpHeader)); }
        }

        /// <summary>
        /// TargetTextGrpVisibility
        /// </summary>
        [DataMember]
        public Visibility TargetTextGrpVisibility
        {
            get { return this._targetTextGrpVisibility; }
            // TargetTextGrpVisibility does not clear TargetText, so the text survives while the
            // group is hidden.
            set { this._targetTextGrpVisibility = value; this.OnPropertyChanged(nameof(TargetTextGrpVisibility)); }
        }

        /// <summary>
        /// WarikakeGridVisibility
        /// </summary>
        [DataMember]
        public Visibility WarikakeGridVisibility
        {
            get { return this._warikakeGridVisibility; }
            // WarikakeGridVisibility is independent of every group switch, so the grid and the
            // groups can be shown or hidden in any combination.
            set { this._warikakeGridVisibility = value; this.OnPropertyChanged(nameof(WarikakeGridVisibility)); }
        }

        /// <summary>
        /// Warikake掛率GrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeKakeritsuGrpHeader
        {
            get { return this._warikakeKakeritsuGrpHeader; }
            set { this._warikakeKakeritsuGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeKakeritsuGrpHeader)); }
        }

        /// <summary>
        /// WarikakeShoriGrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeShoriGrpHeader
        {
            get { return this._warikakeShoriGrpHeader; }
            set { this._warikakeShoriGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeShoriGrpHeader)); }
        }

        /// <summary>
        /// WarikakeShoriNaiyoGrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeShoriNaiyoGrpHeader
        {
            get { return this._warikakeShoriNaiyoGrpHeader; }
            set { this._warikakeShoriNaiyoGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeShoriNaiyoGrpHeader)); }
        }

        /// <summary>
        /// WarikakeShoriNaiyoItem一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> WarikakeShoriNaiyoItemList
        {
            get { return this._warikakeShoriNaiyoItemList; }
            // Replacing the list leaves WarikakeShoriNaiyoSelectValue as it was, even if the new
            // list has no matching entry.
            set { this._warikakeShoriNaiyoItemList = value; this.OnPropertyChanged(nameof(WarikakeShoriNaiyoItemList)); }
        }

        /// <summary>
        /// WarikakeShoriNaiyoSelectValue
        /// </summary>
        [DataMember]
        public int WarikakeShoriNaiyoSelectValue
        {
            get { return this._warikakeShoriNaiyoSelectValue; }
            // A plain int, so there is no no-selection state: it reads 0 until assigned, and 0 is
            // stored like any other value.
            set { this._warikakeShoriNaiyoSelectValue = value; this.OnPropertyChanged(nameof(WarikakeShoriNaiyoSelectValue)); }
        }

        /// <summary>
        /// WarikakeShoriTaishoGrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeShoriTaishoGrpHeader
        {
            get { return this._warikakeShoriTaishoGrpHeader; }
            set { this._warikakeShoriTaishoGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeShoriTaishoGrpHeader)); }
        }

        /// <summary>
        /// WarikakeShoriTaishoItem一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> WarikakeShoriTaishoItemList
        {
            get { return this._warikakeShoriTaishoItemList; }
            // Replacing this list does not reset WarikakeShoriTaishoSelectValue, so the old
            // selection remains until it is assigned.
            set { this._warikakeShoriTaishoItemList = value; this.OnPropertyChanged(nameof(WarikakeShoriTaishoItemList)); }
        }

        /// <summary>
        /// WarikakeShoriTaishoSelectValue
        /// </summary>
        [DataMember]
        public int? WarikakeShoriTaishoSelectValue
        {
            get { return this._warikakeShoriTaishoSelectValue; }
            // Nullable, so null means no selection, unlike WarikakeShoriNaiyoSelectValue, which
            // cannot be null.
            set { this._warikakeShoriTaishoSelectValue = value; this.OnPropertyChanged(nameof(WarikakeShoriTaishoSelectValue)); }
        }

        /// <summary>
        /// WarikakeTaishoFromGrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeTaishoFromGrpHeader
        {
            get { return this._warikakeTaishoFromGrpHeader; }
            set { this._warikakeTaishoFromGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeTaishoFromGrpHeader)); }
        }

        /// <summary>
        /// WarikakeTaishoToGrpHeader
        /// </summary>
        [DataMember]
        public string WarikakeTaishoToGrpHeader
        {
            get { return this._warikakeTaishoToGrpHeader; }
            // WarikakeTaishoFromGrpHeader and WarikakeTaishoToGrpHeader are captions only,
            // separate from the MotoTeiTaisho selections and lists.
            set { this._warikakeTaishoToGrpHeader = value; this.OnPropertyChanged(nameof(WarikakeTaishoToGrpHeader)); }
        }

        /// <summary>
        /// WindowTitle
        /// </summary>
        [DataMember]
        public string WindowTitle
        {
            get { return this._windowTitle; }
            // WindowTitle starts null and notifies on every assignment, so a bound title shows
            // empty until it is set.
            set { this._windowTitle = value; this.OnPropertyChanged(nameof(WindowTitle)); }
        }
    }
}
