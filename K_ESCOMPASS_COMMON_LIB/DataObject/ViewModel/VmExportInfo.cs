/*
 * Holds the options and in-between data of an export as one bindable, serializable state object.
 * Each value lives in a private backing field and is reached through a [DataMember] property. The
 * getter returns the field; the setter stores the new value and then calls OnPropertyChanged from
 * KViewModelBase with the property's own name. No member reads or changes another, so the only
 * shared state is each field paired with its property, and callers may set values in any order.
 * Nullable flags and numbers keep an unset state apart from false or zero, and two members start
 * out holding fresh instances instead of null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExportInfo (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExportInfo : KViewModelBase
    {
        /// <summary>
        /// The backing fields are the only storage. Properties read and write them directly with no
        /// validation or conversion, so whatever a caller assigns, including null for the bool?
        /// fields, is kept exactly as given.
        /// </summary>
        private bool? _bca出力_コメントｐを行出力;
        /// <summary>
        /// As a bool? this starts as null rather than false, so code reading it can tell "never
        /// set" from an explicit false.
        /// </summary>
        private bool? _bca出力_提供単価分析;
        /// <summary>
        /// Nullable like its neighbours. A caller that needs a plain bool must choose how null
        /// maps, for example with GetValueOrDefault(), which turns null into false.
        /// </summary>
        private bool? _bcsShumokuKamokuSaimokuBuiCdOutPutFlg;
        private bool? _buiMeishogedanOutputFlg;
        /// <summary>
        /// The per-format "コメントｐを行出力" fields are spelled with a lowercase fullwidth ｐ, while their
        /// properties use an uppercase Ｐ. Change notifications carry the property spelling, because
        /// the setters use nameof on the property and not on the field.
        /// </summary>
        private bool? _cinet出力_コメントｐを行出力;
        private bool? _cinet出力_提供単価分析;
        /// <summary>
        /// Same pattern as the BCA and CINET pairs above: one bool? for the comment-row option and
        /// one for the unit-price analysis option, each with its own property and notification.
        /// </summary>
        private bool? _compasstxt出力_コメントｐを行出力;
        private bool? _compasstxt出力_提供単価分析;
        /// <summary>
        /// Unlike the per-format comment flags above, this is a plain bool. It starts as false and
        /// can never hold an unset state.
        /// </summary>
        private bool _commentPGyoOutFlg;
        /// <summary>
        /// String fields start as null, not as an empty string, so a reader that has not had the
        /// value assigned gets null back.
        /// </summary>
        private string _dataObjectName;
        private bool _dataOffer;
        private bool _detailComment;
        private bool _detailRow1;
        private bool _detailRow2;
        /// <summary>
        /// Reference-type fields such as this one start as null and stay null until a setter
        /// assigns them. The getter does not create an instance on demand.
        /// </summary>
        private UdtDontTakeInLineHeader3 _dontTakeInLineHeader3;
        /// <summary>
        /// _fountWork, _groundWork, _paint and _thermal are all bool?, so each has three distinct
        /// states: null, false and true.
        /// </summary>
        private bool? _fountWork;
        private bool? _groundWork;
        /// <summary>
        /// Declared as int, not bool. It starts at 0, and the setter stores any Int32 value without
        /// range checks.
        /// </summary>
        private int _isGroundInformation;
        private bool _itemRange;
        /// <summary>
        /// An int starting at 0. Its valid range is not enforced here, so any value a caller stores
        /// is returned unchanged.
        /// </summary>
        private int _kamokubetsuMode;
        /// <summary>
        /// Twenty separate flags numbered 001 through 020 follow. They are independent fields, not
        /// an array or list, so each is set, read and notified on its own, and all of them start as
        /// false.
        /// </summary>
        private bool _koshoTaisyoKaisouBetuKeisu001Flg;
        private bool _koshoTaisyoKaisouBetuKeisu002Flg;
        private bool _koshoTaisyoKaisouBetuKeisu003Flg;
        private bool _koshoTaisyoKaisouBetuKeisu004Flg;
        private bool _koshoTaisyoKaisouBetuKeisu005Flg;
        private bool _koshoTaisyoKaisouBetuKeisu006Flg;
        private bool _koshoTaisyoKaisouBetuKeisu007Flg;
        private bool _koshoTaisyoKaisouBetuKeisu008Flg;
        private bool _koshoTaisyoKaisouBetuKeisu009Flg;
        private bool _koshoTaisyoKaisouBetuKeisu010Flg;
        private bool _koshoTaisyoKaisouBetuKeisu011Flg;
        private bool _koshoTaisyoKaisouBetuKeisu012Flg;
        private bool _koshoTaisyoKaisouBetuKeisu013Flg;
        private bool _koshoTaisyoKaisouBetuKeisu014Flg;
        private bool _koshoTaisyoKaisouBetuKeisu015Flg;
        private bool _koshoTaisyoKaisouBetuKeisu016Flg;
        private bool _koshoTaisyoKaisouBetuKeisu017Flg;
        private bool _koshoTaisyoKaisouBetuKeisu018Flg;
        private bool _koshoTaisyoKaisouBetuKeisu019Flg;
        private bool _koshoTaisyoKaisouBetuKeisu020Flg;
        /// <summary>
        /// These two flags sit beside the numbered series but use the same plain-bool pattern and
        /// also start as false.
        /// </summary>
        private bool _koshoTaisyoKisoFlg;
        private bool _koshoTaisyoNombaiFlg;
        /// <summary>
        /// Both list fields start as null. The setters accept any list reference, including null,
        /// and store the reference itself rather than a copy.
        /// </summary>
        private List<VmMitsumoriIshikiUchiInjiInf> _mitsumoriIshikiUchiInjiInf;
        private List<UdtMstPrintIshikiSetei> _msaPrintIshikiSetei;
        /// <summary>
        /// The three NameVolume flags are independent bools. Nothing here makes them mutually
        /// exclusive, so any combination of true values can be stored at once.
        /// </summary>
        private bool _nameVolumeMax;
        private bool _nameVolumeNew;
        private bool _nameVolumeSpace;
        /// <summary>
        /// Starts as null; the OfferAgency setter replaces the whole reference.
        /// </summary>
        private UdtMstExportAgency _offerAgency;
        private bool _offerUnitPrice;
        /// <summary>
        /// Nullable, so a bound three-state control can leave it undecided as null.
        /// </summary>
        private bool? _paint;
        private UdtIOProjectBukenInf _projectBukenInf;
        private bool? _ribc出力_コメントｐを行出力;
        /// <summary>
        /// RemarkMax, RemarkNew and RemarkSpace are bool?, unlike the NameVolume trio above, which
        /// are plain bool. The two sets therefore differ in whether null is possible.
        /// </summary>
        private bool? _remarkMax;
        private bool? _remarkNew;
        private bool? _remarkSpace;
        /// <summary>
        /// An int that starts at 0. Zero is therefore what the property returns until a caller
        /// assigns another mode.
        /// </summary>
        private int _saveFileMode_OPCD6;
        private string _saveFileName;
        private string _saveFilePath;
        private string _saveFileShitenNm;
        /// <summary>
        /// int? keeps "no format chosen" (null) apart from a format numbered 0. A freshly created
        /// instance returns null here, not 0.
        /// </summary>
        private int? _selectDataFormat;
        private int? _selectDetailsLevel;
        /// <summary>
        /// Plain int fields like this one and the two below default to 0. A reader cannot tell an
        /// unset value from an explicit 0.
        /// </summary>
        private int _selectInequality;
        private string _selectMasterVer;
        private int _selectProvAgencyList;
        private int _selectVersion;
        private WsShitamitsumoriData _shitamitsumoriData;
        private bool? _shitamitsumoriOutputFlg;
        /// <summary>
        /// This field is initialised with a new instance, so SimpleMitsumoriClmn returns a non-null
        /// object on a freshly constructed view model. DataContractSerializer does not run field
        /// initialisers when it deserialises, so after a round trip this field holds only what was
        /// serialised, which is null if that member was absent.
        /// </summary>
        private VmSimpleMitsumoriClmn _simpleMitsumoriClmn = new VmSimpleMitsumoriClmn();
        private string _simpleMitsumoriTotalKamokuMeisai;
        private string _simpleMitsumoriTotalKamokuSogoukei;
        private string _simpleMitsumoriTotalSaimokuMeisai;
        private string _simpleMitsumoriTotalSaimokuSogoukei;
        /// <summary>
        /// A dictionary from long keys to lists of int. It starts as null, and only replacing the
        /// whole dictionary through the setter raises a notification.
        /// </summary>
        private Dictionary<long, List<int>> _structureUntnks;
        private bool? _summaryExpressionTitle;
        private bool? _summaryMax;
        private bool? _summaryNew;
        private bool? _summarySpace;
        /// <summary>
        /// Initialised with a new instance for the same reason as _simpleMitsumoriClmn, and subject
        /// to the same deserialisation behaviour.
        /// </summary>
        private VmTaketaLinkInf _taketaLinkInf = new VmTaketaLinkInf();
        private int _taniKbn;
        /// <summary>
        /// Despite its name, this is a single nullable decimal, not a collection. Null and 0m are
        /// distinct stored values.
        /// </summary>
        private decimal? _tankaChoseiShineLostList;
        private bool? _thermal;
        private UdtBukenInf _to_WF_BukenInf_OPCD6;
        private UdtKagamiKingakuRet _to_WF_KagamiKgRet_OPCD6;
        /// <summary>
        /// MessageBoxResult is the WPF enum from System.Windows. Its default value is
        /// MessageBoxResult.None, so that is what this field holds until a result is assigned.
        /// </summary>
        private MessageBoxResult _to_WF_MsgRet_ShainYokyu;
        private WsKagamiYokosho _to_WF_MstKagamiYokoData_OPCD6;
        private string _to_WF_SaveFileName_Gen_OPCD6;
        private string _to_WF_SaveFileName_Mit_OPCD6;
        /// <summary>
        /// Holds a DirectoryInfo reference only. Storing it here does not create, check or delete
        /// the directory on disk.
        /// </summary>
        private DirectoryInfo _to_WF_TempDirectory;
        private bool _totalComment;
        private bool _totalRow;
        private string _user_2_select_cd;
        /// <summary>
        /// Typed as IEnumerable, so the stored object may be any sequence. If a deferred LINQ query
        /// is assigned, each enumeration through the getter runs that query again.
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList;
        private List<long> _uchiwakeNoUpdateResult;
        private string _writeOfferPlace;

        /// <summary>
        /// BCA出力コメントＰを行出力
        /// </summary>
        [DataMember]
        public bool? BCA出力_コメントＰを行出力
        {
            // Returns the field as stored, without copying, defaulting or null substitution.
            get { return this._bca出力_コメントｐを行出力; }
            // The setter assigns the field before it notifies, so handlers that read the property
            // during OnPropertyChanged already see the new value. There is no equality check. For
            // example, setting true twice in a row stores true twice and raises two notifications
            // named "BCA出力_コメントＰを行出力".
            set { this._bca出力_コメントｐを行出力 = value; this.OnPropertyChanged(nameof(BCA出力_コメントＰを行出力)); }
        }

        /// <summary>
        /// BCA出力提供単価分析
        /// </summary>
        [DataMember]
        public bool? BCA出力_提供単価分析
        {
            get { return this._bca出力_提供単価分析; }
            // Same store-then-notify order as every setter in this class. Assigning null here is
            // allowed and is also announced.
            set { this._bca出力_提供単価分析 = value; this.OnPropertyChanged(nameof(BCA出力_提供単価分析)); }
        }

        /// <summary>
        /// Bcs種目科目細目部位コードOutPutフラグ
        /// </summary>
        [DataMember]
        public bool? BcsShumokuKamokuSaimokuBuiCdOutPutFlg
        {
            get { return this._bcsShumokuKamokuSaimokuBuiCdOutPutFlg; }
            // Setting this to false, true or null always raises a notification named
            // BcsShumokuKamokuSaimokuBuiCdOutPutFlg, even when the value is unchanged.
            set { this._bcsShumokuKamokuSaimokuBuiCdOutPutFlg = value; this.OnPropertyChanged(nameof(BcsShumokuKamokuSaimokuBuiCdOutPutFlg)); }
        }

        /// <summary>
        /// 部位MeishogedanOutputフラグ
        /// </summary>
        [DataMember]
        public bool? BuiMeishogedanOutputFlg
        {
            get { return this._buiMeishogedanOutputFlg; }
            set { this._buiMeishogedanOutputFlg = value; this.OnPropertyChanged(nameof(BuiMeishogedanOutputFlg)); }
        }

        /// <summary>
        /// CINET出力コメントＰを行出力
        /// </summary>
        [DataMember]
        public bool? CINET出力_コメントＰを行出力
        {
            get { return this._cinet出力_コメントｐを行出力; }
            // The name passed to OnPropertyChanged is the property name with the uppercase Ｐ.
            // Binding paths must use that spelling, not the field's.
            set { this._cinet出力_コメントｐを行出力 = value; this.OnPropertyChanged(nameof(CINET出力_コメントＰを行出力)); }
        }

        /// <summary>
        /// CINET出力提供単価分析
        /// </summary>
        [DataMember]
        public bool? CINET出力_提供単価分析
        {
            get { return this._cinet出力_提供単価分析; }
            set { this._cinet出力_提供単価分析 = value; this.OnPropertyChanged(nameof(CINET出力_提供単価分析)); }
        }

        /// <summary>
        /// COMPASSTXT出力コメントＰを行出力
        /// </summary>
        [DataMember]
        public bool? COMPASSTXT出力_コメントＰを行出力
        {
            get { return this._compasstxt出力_コメントｐを行出力; }
            // Because notification uses nameof, renaming this property updates the notified name
            // automatically, while string-based binding paths elsewhere would need renaming by
            // hand.
            set { this._compasstxt出力_コメントｐを行出力 = value; this.OnPropertyChanged(nameof(COMPASSTXT出力_コメントＰを行出力)); }
        }

        /// <summary>
        /// COMPASSTXT出力提供単価分析
        /// </summary>
        [DataMember]
        public bool? COMPASSTXT出力_提供単価分析
        {
            get { return this._compasstxt出力_提供単価分析; }
            set { this._compasstxt出力_提供単価分析 = value; this.OnPropertyChanged(nameof(COMPASSTXT出力_提供単価分析)); }
        }

        /// <summary>
        /// CommentPGyoOutフラグ
        /// </summary>
        [DataMember]
        public bool CommentPGyoOutFlg
        {
            get { return this._commentPGyoOutFlg; }
            // A plain bool, so the setter can only store false or true and never null.
            set { this._commentPGyoOutFlg = value; this.OnPropertyChanged(nameof(CommentPGyoOutFlg)); }
        }

        /// <summary>
        /// DataObject名称
        /// </summary>
        [DataMember]
        public string DataObjectName
        {
            get { return this._dataObjectName; }
            // Stores the string reference as given. Null and empty strings are both accepted and
            // stay distinct.
            set { this._dataObjectName = value; this.OnPropertyChanged(nameof(DataObjectName)); }
        }

        /// <summary>
        /// DataOffer
        /// </summary>
        [DataMember]
        public bool DataOffer
        {
            get { return this._dataOffer; }
            set { this._dataOffer = value; this.OnPropertyChanged(nameof(DataOffer)); }
        }

        /// <summary>
        /// DetailComment
        /// </summary>
        [DataMember]
        public bool DetailComment
        {
            get { return this._detailComment; }
            // Each of DetailComment, DetailRow1 and DetailRow2 notifies only its own name.
            // Changing one does not signal that the others changed.
            set { this._detailComment = value; this.OnPropertyChanged(nameof(DetailComment)); }
        }

        /// <summary>
        /// Detail行1
        /// </summary>
        [DataMember]
        public bool DetailRow1
        {
            get { return this._detailRow1; }
            set { this._detailRow1 = value; this.OnPropertyChanged(nameof(DetailRow1)); }
        }

        /// <summary>
        /// Detail行2
        /// </summary>
        [DataMember]
        public bool DetailRow2
        {
            get { return this._detailRow2; }
            set { this._detailRow2 = value; this.OnPropertyChanged(nameof(DetailRow2)); }
        }

        /// <summary>
        /// DontTakeInLineHeader3
        /// </summary>
        [DataMember]
        public UdtDontTakeInLineHeader3 DontTakeInLineHeader3
        {
            get { return this._dontTakeInLineHeader3; }
            // Assigning the same object again still raises a notification, because the setter
            // never compares old and new values.
            set { this._dontTakeInLineHeader3 = value; this.OnPropertyChanged(nameof(DontTakeInLineHeader3)); }
        }

        /// <summary>
        /// FountWork
        /// </summary>
        [DataMember]
        public bool? FountWork
        {
            get { return this._fountWork; }
            set { this._fountWork = value; this.OnPropertyChanged(nameof(FountWork)); }
        }

        /// <summary>
        /// GroundWork
        /// </summary>
        [DataMember]
        public bool? GroundWork
        {
            get { return this._groundWork; }
            set { this._groundWork = value; this.OnPropertyChanged(nameof(GroundWork)); }
        }

        /// <summary>
        /// IsGroundInformation
        /// </summary>
        [DataMember]
        public int IsGroundInformation
        {
            get { return this._isGroundInformation; }
            // Example: setting IsGroundInformation = 2 stores 2 and raises "IsGroundInformation".
            // Setting -1 is stored just as readily, because the setter does not clamp.
            set { this._isGroundInformation = value; this.OnPropertyChanged(nameof(IsGroundInformation)); }
        }

        /// <summary>
        /// ItemRange
        /// </summary>
        [DataMember]
        public bool ItemRange
        {
            get { return this._itemRange; }
            set { this._itemRange = value; this.OnPropertyChanged(nameof(ItemRange)); }
        }

        /// <summary>
        /// Kamokubetsuモード
        /// </summary>
        [DataMember]
        public int KamokubetsuMode
        {
            get { return this._kamokubetsuMode; }
            // Stores any int as the mode. No enum or range limits it here.
            set { this._kamokubetsuMode = value; this.OnPropertyChanged(nameof(KamokubetsuMode)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu001フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu001Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu001Flg; }
            // Example: setting KoshoTaisyoKaisouBetuKeisu001Flg = true changes only
            // _koshoTaisyoKaisouBetuKeisu001Flg and raises "KoshoTaisyoKaisouBetuKeisu001Flg". The
            // other nineteen numbered flags stay as they were.
            set { this._koshoTaisyoKaisouBetuKeisu001Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu001Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu002フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu002Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu002Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu002Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu002Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu003フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu003Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu003Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu003Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu003Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu004フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu004Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu004Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu004Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu004Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu005フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu005Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu005Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu005Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu005Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu006フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu006Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu006Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu006Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu006Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu007フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu007Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu007Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu007Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu007Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu008フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu008Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu008Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu008Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu008Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu009フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu009Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu009Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu009Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu009Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu010フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu010Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu010Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu010Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu010Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu011フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu011Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu011Flg; }
            // The eleventh flag follows the same pattern. Code that handles all twenty flags has
            // to name each property individually, because they are not stored in an indexable
            // collection.
            set { this._koshoTaisyoKaisouBetuKeisu011Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu011Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu012フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu012Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu012Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu012Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu012Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu013フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu013Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu013Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu013Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu013Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu014フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu014Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu014Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu014Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu014Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu015フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu015Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu015Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu015Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu015Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu016フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu016Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu016Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu016Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu016Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu017フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu017Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu017Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu017Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu017Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu018フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu018Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu018Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu018Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu018Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu019フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu019Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu019Flg; }
            set { this._koshoTaisyoKaisouBetuKeisu019Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu019Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKaisouBetuKeisu020フラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKaisouBetuKeisu020Flg
        {
            get { return this._koshoTaisyoKaisouBetuKeisu020Flg; }
            // The last numbered flag; the series ends at 020 with no 021 or above.
            set { this._koshoTaisyoKaisouBetuKeisu020Flg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKaisouBetuKeisu020Flg)); }
        }

        /// <summary>
        /// KoshoTaisyoKisoフラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoKisoFlg
        {
            get { return this._koshoTaisyoKisoFlg; }
            // KoshoTaisyoKisoFlg and KoshoTaisyoNombaiFlg are separate from the numbered series
            // and notify under their own names.
            set { this._koshoTaisyoKisoFlg = value; this.OnPropertyChanged(nameof(KoshoTaisyoKisoFlg)); }
        }

        /// <summary>
        /// KoshoTaisyoNombaiフラグ
        /// </summary>
        [DataMember]
        public bool KoshoTaisyoNombaiFlg
        {
            get { return this._koshoTaisyoNombaiFlg; }
            set { this._koshoTaisyoNombaiFlg = value; this.OnPropertyChanged(nameof(KoshoTaisyoNombaiFlg)); }
        }

        /// <summary>
        /// 見積一式UchiInjiInf
        /// </summary>
        [DataMember]
        public List<VmMitsumoriIshikiUchiInjiInf> MitsumoriIshikiUchiInjiInf
        {
            get { return this._mitsumoriIshikiUchiInjiInf; }
            // Only replacing the list raises a notification. Adding to or removing from the stored
            // list changes its contents silently, because List<T> does not report changes and this
            // setter is never called.
            set { this._mitsumoriIshikiUchiInjiInf = value; this.OnPropertyChanged(nameof(MitsumoriIshikiUchiInjiInf)); }
        }

        /// <summary>
        /// MsaPrint一式設定
        /// </summary>
        [DataMember]
        public List<UdtMstPrintIshikiSetei> MsaPrintIshikiSetei
        {
            get { return this._msaPrintIshikiSetei; }
            // Stores the caller's list reference, so later edits the caller makes to that same
            // list show up through this property too.
            set { this._msaPrintIshikiSetei = value; this.OnPropertyChanged(nameof(MsaPrintIshikiSetei)); }
        }

        /// <summary>
        /// 名称VolumeMax
        /// </summary>
        [DataMember]
        public bool NameVolumeMax
        {
            get { return this._nameVolumeMax; }
            set { this._nameVolumeMax = value; this.OnPropertyChanged(nameof(NameVolumeMax)); }
        }

        /// <summary>
        /// 名称VolumeNew
        /// </summary>
        [DataMember]
        public bool NameVolumeNew
        {
            get { return this._nameVolumeNew; }
            set { this._nameVolumeNew = value; this.OnPropertyChanged(nameof(NameVolumeNew)); }
        }

        /// <summary>
        /// 名称VolumeSpace
        /// </summary>
        [DataMember]
        public bool NameVolumeSpace
        {
            get { return this._nameVolumeSpace; }
            // Any combination of the three NameVolume flags can be true at once. Each setter
            // affects only its own field.
            set { this._nameVolumeSpace = value; this.OnPropertyChanged(nameof(NameVolumeSpace)); }
        }

        /// <summary>
        /// OfferAgency
        /// </summary>
        [DataMember]
        public UdtMstExportAgency OfferAgency
        {
            get { return this._offerAgency; }
            // Replacing the agency object raises OfferAgency. Changing members on the existing
            // object does not pass through this setter.
            set { this._offerAgency = value; this.OnPropertyChanged(nameof(OfferAgency)); }
        }

        /// <summary>
        /// OfferUnitPrice
        /// </summary>
        [DataMember]
        public bool OfferUnitPrice
        {
            get { return this._offerUnitPrice; }
            set { this._offerUnitPrice = value; this.OnPropertyChanged(nameof(OfferUnitPrice)); }
        }

        /// <summary>
        /// Paint
        /// </summary>
        [DataMember]
        public bool? Paint
        {
            get { return this._paint; }
            // Example: setting Paint = null stores null and raises "Paint". A reader calling
            // GetValueOrDefault() then gets false, while HasValue reports false.
            set { this._paint = value; this.OnPropertyChanged(nameof(Paint)); }
        }

        /// <summary>
        /// プロジェクト物件Inf
        /// </summary>
        [DataMember]
        public UdtIOProjectBukenInf ProjectBukenInf
        {
            get { return this._projectBukenInf; }
            // Holds the project object by reference, with the same replace-only notification as
            // the other object-typed properties.
            set { this._projectBukenInf = value; this.OnPropertyChanged(nameof(ProjectBukenInf)); }
        }

        /// <summary>
        /// RIBC出力コメントＰを行出力
        /// </summary>
        [DataMember]
        public bool? RIBC出力_コメントＰを行出力
        {
            get { return this._ribc出力_コメントｐを行出力; }
            // Unlike BCA, CINET and COMPASSTXT, RIBC has only the comment-row option in this class
            // and no 提供単価分析 counterpart.
            set { this._ribc出力_コメントｐを行出力 = value; this.OnPropertyChanged(nameof(RIBC出力_コメントＰを行出力)); }
        }

        /// <summary>
        /// RemarkMax
        /// </summary>
        [DataMember]
        public bool? RemarkMax
        {
            get { return this._remarkMax; }
            set { this._remarkMax = value; this.OnPropertyChanged(nameof(RemarkMax)); }
        }

        /// <summary>
        /// RemarkNew
        /// </summary>
        [DataMember]
        public bool? RemarkNew
        {
            get { return this._remarkNew; }
            set { this._remarkNew = value; this.OnPropertyChanged(nameof(RemarkNew)); }
        }

        /// <summary>
        /// RemarkSpace
        /// </summary>
        [DataMember]
        public bool? RemarkSpace
        {
            get { return this._remarkSpace; }
            // RemarkSpace can be null, false or true. Null is what a new instance returns.
            set { this._remarkSpace = value; this.OnPropertyChanged(nameof(RemarkSpace)); }
        }

        /// <summary>
        /// SaveFileModeOPCD6
        /// </summary>
        [DataMember]
        public int SaveFileMode_OPCD6
        {
            get { return this._saveFileMode_OPCD6; }
            // Stores any int as the save-file mode. It starts at 0 on a new instance.
            set { this._saveFileMode_OPCD6 = value; this.OnPropertyChanged(nameof(SaveFileMode_OPCD6)); }
        }

        /// <summary>
        /// SaveFile名称
        /// </summary>
        [DataMember]
        public string SaveFileName
        {
            get { return this._saveFileName; }
            // The file name and the folder path below are kept as two separate strings, and
            // nothing here joins them. For example, "C:\out" and "a.txt" stay two values until a
            // caller combines them.
            set { this._saveFileName = value; this.OnPropertyChanged(nameof(SaveFileName)); }
        }

        /// <summary>
        /// SaveFilePath
        /// </summary>
        [DataMember]
        public string SaveFilePath
        {
            get { return this._saveFilePath; }
            // Stored as given, without trimming, normalising or checking that the path exists.
            set { this._saveFilePath = value; this.OnPropertyChanged(nameof(SaveFilePath)); }
        }

        /// <summary>
        /// SaveFile支店名称
        /// </summary>
        [DataMember]
        public string SaveFileShitenNm
        {
            get { return this._saveFileShitenNm; }
            // A string kept beside the save-file name and path. It starts as null like the other
            // strings.
            set { this._saveFileShitenNm = value; this.OnPropertyChanged(nameof(SaveFileShitenNm)); }
        }

        /// <summary>
        /// SelectDataFormat
        /// </summary>
        [DataMember]
        public int? SelectDataFormat
        {
            get { return this._selectDataFormat; }
            // Null means no format has been chosen. Setting 0 is a real selection that reads back
            // as 0, not null.
            set { this._selectDataFormat = value; this.OnPropertyChanged(nameof(SelectDataFormat)); }
        }

        /// <summary>
        /// SelectDetailsレベル
        /// </summary>
        [DataMember]
        public int? SelectDetailsLevel
        {
            get { return this._selectDetailsLevel; }
            // Nullable like SelectDataFormat, so an unset level reads back as null, not 0.
            set { this._selectDetailsLevel = value; this.OnPropertyChanged(nameof(SelectDetailsLevel)); }
        }

        /// <summary>
        /// SelectInequality
        /// </summary>
        [DataMember]
        public int SelectInequality
        {
            get { return this._selectInequality; }
            set { this._selectInequality = value; this.OnPropertyChanged(nameof(SelectInequality)); }
        }

        /// <summary>
        /// SelectMasterVer
        /// </summary>
        [DataMember]
        public string SelectMasterVer
        {
            get { return this._selectMasterVer; }
            // Kept as a string rather than a number, so any text, including null, is stored
            // unchanged.
            set { this._selectMasterVer = value; this.OnPropertyChanged(nameof(SelectMasterVer)); }
        }

        /// <summary>
        /// SelectProvAgency一覧
        /// </summary>
        [DataMember]
        public int SelectProvAgencyList
        {
            get { return this._selectProvAgencyList; }
            set { this._selectProvAgencyList = value; this.OnPropertyChanged(nameof(SelectProvAgencyList)); }
        }

        /// <summary>
        /// SelectVersion
        /// </summary>
        [DataMember]
        public int SelectVersion
        {
            get { return this._selectVersion; }
            // A plain int defaulting to 0, which differs from the nullable Select properties
            // above.
            set { this._selectVersion = value; this.OnPropertyChanged(nameof(SelectVersion)); }
        }

        /// <summary>
        /// ShitamitsumoriData
        /// </summary>
        [DataMember]
        public WsShitamitsumoriData ShitamitsumoriData
        {
            get { return this._shitamitsumoriData; }
            // Holds the web-service data object by reference. Replacing it notifies, while editing
            // its members through the existing reference does not.
            set { this._shitamitsumoriData = value; this.OnPropertyChanged(nameof(ShitamitsumoriData)); }
        }

        /// <summary>
        /// ShitamitsumoriOutputフラグ
        /// </summary>
        [DataMember]
        public bool? ShitamitsumoriOutputFlg
        {
            get { return this._shitamitsumoriOutputFlg; }
            set { this._shitamitsumoriOutputFlg = value; this.OnPropertyChanged(nameof(ShitamitsumoriOutputFlg)); }
        }

        /// <summary>
        /// Simple見積Clmn
        /// </summary>
        [DataMember]
        public VmSimpleMitsumoriClmn SimpleMitsumoriClmn
        {
            get { return this._simpleMitsumoriClmn; }
            // Assigning null is accepted and overrides the instance created by the field
            // initialiser. After that, the getter returns null.
            set { this._simpleMitsumoriClmn = value; this.OnPropertyChanged(nameof(SimpleMitsumoriClmn)); }
        }

        /// <summary>
        /// Simple見積Total科目明細
        /// </summary>
        [DataMember]
        public string SimpleMitsumoriTotalKamokuMeisai
        {
            get { return this._simpleMitsumoriTotalKamokuMeisai; }
            set { this._simpleMitsumoriTotalKamokuMeisai = value; this.OnPropertyChanged(nameof(SimpleMitsumoriTotalKamokuMeisai)); }
        }

        /// <summary>
        /// Simple見積Total科目Sogoukei
        /// </summary>
        [DataMember]
        public string SimpleMitsumoriTotalKamokuSogoukei
        {
            get { return this._simpleMitsumoriTotalKamokuSogoukei; }
            set { this._simpleMitsumoriTotalKamokuSogoukei = value; this.OnPropertyChanged(nameof(SimpleMitsumoriTotalKamokuSogoukei)); }
        }

        /// <summary>
        /// Simple見積Total細目明細
        /// </summary>
        [DataMember]
        public string SimpleMitsumoriTotalSaimokuMeisai
        {
            get { return this._simpleMitsumoriTotalSaimokuMeisai; }
            set { this._simpleMitsumoriTotalSaimokuMeisai = value; this.OnPropertyChanged(nameof(SimpleMitsumoriTotalSaimokuMeisai)); }
        }

        /// <summary>
        /// Simple見積Total細目Sogoukei
        /// </summary>
        [DataMember]
        public string SimpleMitsumoriTotalSaimokuSogoukei
        {
            get { return this._simpleMitsumoriTotalSaimokuSogoukei; }
            // The four SimpleMitsumoriTotal strings are independent. Setting one does not
            // recompute or notify the others.
            set { this._simpleMitsumoriTotalSaimokuSogoukei = value; this.OnPropertyChanged(nameof(SimpleMitsumoriTotalSaimokuSogoukei)); }
        }

        /// <summary>
        /// StructureUntnks
        /// </summary>
        [DataMember]
        public Dictionary<long, List<int>> StructureUntnks
        {
            get { return this._structureUntnks; }
            // Replacing the dictionary notifies. Adding keys or editing a key's List<int> in place
            // does not, since neither Dictionary nor List raises change events.
            set { this._structureUntnks = value; this.OnPropertyChanged(nameof(StructureUntnks)); }
        }

        /// <summary>
        /// SummaryExpressionTitle
        /// </summary>
        [DataMember]
        public bool? SummaryExpressionTitle
        {
            get { return this._summaryExpressionTitle; }
            // Nullable flag, notified under "SummaryExpressionTitle" whenever it is assigned.
            set { this._summaryExpressionTitle = value; this.OnPropertyChanged(nameof(SummaryExpressionTitle)); }
        }

        /// <summary>
        /// SummaryMax
        /// </summary>
        [DataMember]
        public bool? SummaryMax
        {
            get { return this._summaryMax; }
            set { this._summaryMax = value; this.OnPropertyChanged(nameof(SummaryMax)); }
        }

        /// <summary>
        /// SummaryNew
        /// </summary>
        [DataMember]
        public bool? SummaryNew
        {
            get { return this._summaryNew; }
            set { this._summaryNew = value; this.OnPropertyChanged(nameof(SummaryNew)); }
        }

        /// <summary>
        /// SummarySpace
        /// </summary>
        [DataMember]
        public bool? SummarySpace
        {
            get { return this._summarySpace; }
            // SummaryMax, SummaryNew and SummarySpace mirror the Remark trio: all three are bool?
            // and independent of one another.
            set { this._summarySpace = value; this.OnPropertyChanged(nameof(SummarySpace)); }
        }

        /// <summary>
        /// TaketaLinkInf
        /// </summary>
        [DataMember]
        public VmTaketaLinkInf TaketaLinkInf
        {
            get { return this._taketaLinkInf; }
            // Starts as a new VmTaketaLinkInf and is replaceable, including with null, through
            // this setter.
            set { this._taketaLinkInf = value; this.OnPropertyChanged(nameof(TaketaLinkInf)); }
        }

        /// <summary>
        /// 単位区分
        /// </summary>
        [DataMember]
        public int TaniKbn
        {
            get { return this._taniKbn; }
            // An int defaulting to 0, with no check against a fixed list of units here.
            set { this._taniKbn = value; this.OnPropertyChanged(nameof(TaniKbn)); }
        }

        /// <summary>
        /// 単価調整ShineLost一覧
        /// </summary>
        [DataMember]
        public decimal? TankaChoseiShineLostList
        {
            get { return this._tankaChoseiShineLostList; }
            // Example: assigning 0m stores 0m, so HasValue becomes true. Assigning null makes
            // HasValue false again, and each assignment raises a notification.
            set { this._tankaChoseiShineLostList = value; this.OnPropertyChanged(nameof(TankaChoseiShineLostList)); }
        }

        /// <summary>
        /// Thermal
        /// </summary>
        [DataMember]
        public bool? Thermal
        {
            get { return this._thermal; }
            // Nullable like Paint, FountWork and GroundWork, each of which is stored and notified
            // separately.
            set { this._thermal = value; this.OnPropertyChanged(nameof(Thermal)); }
        }

        /// <summary>
        /// ToWFBukenInfOPCD6
        /// </summary>
        [DataMember]
        public UdtBukenInf To_WF_BukenInf_OPCD6
        {
            get { return this._to_WF_BukenInf_OPCD6; }
            set { this._to_WF_BukenInf_OPCD6 = value; this.OnPropertyChanged(nameof(To_WF_BukenInf_OPCD6)); }
        }

        /// <summary>
        /// ToWFKagamiKgRetOPCD6
        /// </summary>
        [DataMember]
        public UdtKagamiKingakuRet To_WF_KagamiKgRet_OPCD6
        {
            get { return this._to_WF_KagamiKgRet_OPCD6; }
            // The _OPCD6 properties hold separate values and objects. None of them derives its
            // value from another.
            set { this._to_WF_KagamiKgRet_OPCD6 = value; this.OnPropertyChanged(nameof(To_WF_KagamiKgRet_OPCD6)); }
        }

        /// <summary>
        /// ToWFMsgRetShainYokyu
        /// </summary>
        [DataMember]
        public MessageBoxResult To_WF_MsgRet_ShainYokyu
        {
            get { return this._to_WF_MsgRet_ShainYokyu; }
            // Holds an enum value copied on assignment. A new instance reports
            // MessageBoxResult.None until a result is stored.
            set { this._to_WF_MsgRet_ShainYokyu = value; this.OnPropertyChanged(nameof(To_WF_MsgRet_ShainYokyu)); }
        }

        /// <summary>
        /// ToWFMstKagamiYokoDataOPCD6
        /// </summary>
        [DataMember]
        public WsKagamiYokosho To_WF_MstKagamiYokoData_OPCD6
        {
            get { return this._to_WF_MstKagamiYokoData_OPCD6; }
            set { this._to_WF_MstKagamiYokoData_OPCD6 = value; this.OnPropertyChanged(nameof(To_WF_MstKagamiYokoData_OPCD6)); }
        }

        /// <summary>
        /// ToWFSaveFileNameGenOPCD6
        /// </summary>
        [DataMember]
        public string To_WF_SaveFileName_Gen_OPCD6
        {
            get { return this._to_WF_SaveFileName_Gen_OPCD6; }
            // The Gen and Mit save-file names are two independent strings, and neither is derived
            // from SaveFileName.
            set { this._to_WF_SaveFileName_Gen_OPCD6 = value; this.OnPropertyChanged(nameof(To_WF_SaveFileName_Gen_OPCD6)); }
        }

        /// <summary>
        /// ToWFSaveFileNameMitOPCD6
        /// </summary>
        [DataMember]
        public string To_WF_SaveFileName_Mit_OPCD6
        {
            get { return this._to_WF_SaveFileName_Mit_OPCD6; }
            set { this._to_WF_SaveFileName_Mit_OPCD6 = value; this.OnPropertyChanged(nameof(To_WF_SaveFileName_Mit_OPCD6)); }
        }

        /// <summary>
        /// ToWFTempDirectory
        /// </summary>
        [DataMember]
        public DirectoryInfo To_WF_TempDirectory
        {
            get { return this._to_WF_TempDirectory; }
            // Stores the DirectoryInfo reference only. Reading it does not refresh the information
            // it caches about the directory.
            set { this._to_WF_TempDirectory = value; this.OnPropertyChanged(nameof(To_WF_TempDirectory)); }
        }

        /// <summary>
        /// TotalComment
        /// </summary>
        [DataMember]
        public bool TotalComment
        {
            get { return this._totalComment; }
            set { this._totalComment = value; this.OnPropertyChanged(nameof(TotalComment)); }
        }

        /// <summary>
        /// Total行
        /// </summary>
        [DataMember]
        public bool TotalRow
        {
            get { return this._totalRow; }
            // TotalRow and TotalComment are plain bools and start as false.
            set { this._totalRow = value; this.OnPropertyChanged(nameof(TotalRow)); }
        }

        /// <summary>
        /// ユーザー2SELECTコード
        /// </summary>
        [DataMember]
        public string USER_2_SELECT_CD
        {
            get { return this._user_2_select_cd; }
            // Stored as given. A null code and an empty code are both accepted and stay distinct.
            set { this._user_2_select_cd = value; this.OnPropertyChanged(nameof(USER_2_SELECT_CD)); }
        }

        /// <summary>
        /// 内訳No一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList
        {
            get { return this._uchiwakeNoList; }
            // Stores the sequence reference as given. Enumerating it through the getter may run a
            // deferred query again on every pass, and no snapshot is taken.
            set { this._uchiwakeNoList = value; this.OnPropertyChanged(nameof(UchiwakeNoList)); }
        }

        /// <summary>
        /// 内訳NoUpdateResult
        /// </summary>
        [DataMember]
        public List<long> UchiwakeNoUpdateResult
        {
            get { return this._uchiwakeNoUpdateResult; }
            // A list of long values that starts as null. Only replacing the whole list raises a
            // notification.
            set { this._uchiwakeNoUpdateResult = value; this.OnPropertyChanged(nameof(UchiwakeNoUpdateResult)); }
        }

        /// <summary>
        /// WriteOfferPlace
        /// </summary>
        [DataMember]
        public string WriteOfferPlace
        {
            get { return this._writeOfferPlace; }
            // The last setter in the class, with the same store-then-notify order and no equality
            // check as every other property here.
            set { this._writeOfferPlace = value; this.OnPropertyChanged(nameof(WriteOfferPlace)); }
        }
    }
}
