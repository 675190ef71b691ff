/*
 * Holds the state and construction logic for the estimate panel, a WPF UserControl that reports
 * property changes and panel errors to its host. The fields hold display brushes built from
 * application settings, two rate values, a per-panel undo/redo object, and many paired lists of
 * detail, breakdown and key data. Both constructors call InitializeComponent before initPanel. The
 * window-taking constructor also copies the window and its SystemType onto the panel first, so
 * initPanel can read them. Listeners are told of changes through the PanelError and
 * PropertyChanged events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// This auto-property has no initializer, so it is null until other code assigns it.
        /// </summary>
        private IEnumerable<ORIJINAL_HASU_DATA> orijinalHasu { get; set; }

        #region 各色
        /// <summary>
        /// White is fixed, while the brushes below turn integer settings into colors through
        /// Int2Color. Field initializers run once per instance, so a changed setting only affects
        /// panels created after the change.
        /// </summary>
        System.Windows.Media.SolidColorBrush whiteColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
        System.Windows.Media.SolidColorBrush grayColor = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
        System.Windows.Media.SolidColorBrush daikeiColor = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.DAIKEI_COLOR));
        System.Windows.Media.SolidColorBrush commentcolor = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.COMMENT_COLOR));
        System.Windows.Media.SolidColorBrush unenablecolor = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.UNENABLE_COLOR));
        #endregion

        /// <summary>
        /// These are public mutable fields, so these decimal values are only defaults that other
        /// code can overwrite for one panel without touching others.
        /// </summary>
        public decimal GENBAKANRIHI_RT_OPCD_8 = 0.05m;
        public decimal SHOKEIHI_RT_OPCD_8 = 0.1m;

        /// <summary>
        /// Each panel gets its own undo/redo instance, so history is never shared between panels.
        /// </summary>
        public DObjMeisaiUndoRedo meisaiUndoRedo = new DObjMeisaiUndoRedo();
        public bool IsUndoRedoEnabled = true;

        private List<string> filterColumns = new List<string>();

        /// <summary>
        /// This public flag starts true and can be changed by any holder of the panel.
        /// </summary>
        public bool Sateiretsu_Flg = true;

        public List<TankaInfo> TankaInfoList = new List<TankaInfo>();

        /// <summary>
        /// The totals start Collapsed, so they stay hidden until this value is changed.
        /// </summary>
        private System.Windows.Visibility _TotalVisibility = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// Each of the five total brushes is a separate black instance, so recoloring one total
        /// does not recolor the others.
        /// </summary>
        private System.Windows.Media.Brush _NetTotalColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        private System.Windows.Media.Brush _GaibuTotalColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        private System.Windows.Media.Brush _TeishutsuTotalColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        private System.Windows.Media.Brush _KijunTotalColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
        private System.Windows.Media.Brush _TeikaTotalColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

        #region プロパティ

        /// <summary>
        /// Code that locks on this object shares one monitor per panel. Because it is readonly, the
        /// lock target can never be swapped while a lock is held.
        /// </summary>
        private readonly object _MeisaiViewLockKey = new object();

        /// <summary>
        /// Like the other unset auto-properties here, this starts null rather than empty.
        /// </summary>
        private List<UdtMeisaiTankaKingaku> dataSource { get; set; }

        public UdtHanyoSuchiRet kairishukeiTaishoNensu { get; set; }
        public UdtHanyoSuchiRet chuosenKakeritsuSet { get; set; }

        public List<UdtSepenKatamuki> sepenKatamuki { get; set; }

        /// <summary>大計項目数</summary>
        public int OP5_AntoKaragyo_Count = 17;
        /// <summary>一覧用データ List</summary>
        public List<DObjMeisaiViewList> AllMeisaiViewList = new List<DObjMeisaiViewList>();
        /// <summary>一覧用データ List</summary>
        public List<DObjMeisaiViewList> _AllMeisaiViewList = new List<DObjMeisaiViewList>();

        /// <summary>明細データ List</summary>
        public List<DObjMeisaiRec> AllMeisaiRecList = new List<DObjMeisaiRec>();
        /// <summary>明細データ List</summary>
        public List<DObjMeisaiRec> _AllMeisaiRecList = new List<DObjMeisaiRec>();

        /// <summary>明細積算書部分の割増率取得データ List</summary>
        List<UdtUchiwakeMeisaiBaisu> AllMeisaiBaisuList = new List<UdtUchiwakeMeisaiBaisu>();
        /// <summary>明細積算書部分の割増率取得データ List</summary>
        List<UdtUchiwakeMeisaiBaisu> _AllMeisaiBaisuList = new List<UdtUchiwakeMeisaiBaisu>();

        /// <summary>計画判定取得データ List</summary>
        List<UdtUchiwakemeisaiKaiJugde> AllMeisaiKaiList = new List<UdtUchiwakemeisaiKaiJugde>();
        /// <summary>計画判定取得データ List</summary>
        List<UdtUchiwakemeisaiKaiJugde> _AllMeisaiKaiList = new List<UdtUchiwakemeisaiKaiJugde>();

        /// <summary>親派取得データ List</summary>
        public List<UdtIOUchiwakeInf> AllMeisaiOyaUchiwakeList = new List<UdtIOUchiwakeInf>();
        /// <summary>親派取得データ List</summary>
        public List<UdtIOUchiwakeInf> _AllMeisaiOyaUchiwakeList = new List<UdtIOUchiwakeInf>();

        /// <summary>親派取得データ List</summary>
        List<UdtIOUchiwakeDetail> AllMeisaiOyaUchiwakeDetailList = new List<UdtIOUchiwakeDetail>();
        /// <summary>親派取得データ List</summary>
        List<UdtIOUchiwakeDetail> _AllMeisaiOyaUchiwakeDetailList = new List<UdtIOUchiwakeDetail>();

        /// <summary>親派総経費取得データ List</summary>
        List<UdtIOUchiwakeKeihiInf> AllMeisaiOyaUchiwakeKeihiList = new List<UdtIOUchiwakeKeihiInf>();
        /// <summary>親派総経費取得データ List</summary>
        List<UdtIOUchiwakeKeihiInf> _AllMeisaiOyaUchiwakeKeihiList = new List<UdtIOUchiwakeKeihiInf>();

        /// <summary>親派計画判定取得データ List</summary>
        List<UdtUchiwakemeisaiKaiJugde> AllMeisaiOyaUchiwakeKaiList = new List<UdtUchiwakemeisaiKaiJugde>();
        /// <summary>親派計画判定取得データ List</summary>
        List<UdtUchiwakemeisaiKaiJugde> _AllMeisaiOyaUchiwakeKaiList = new List<UdtUchiwakemeisaiKaiJugde>();

        /// <summary>下見積書経費取得データ List</summary>
        List<UdtShitamitsumoriGyoshaInf> AllShitamitsumoriGyoshaList = new List<UdtShitamitsumoriGyoshaInf>();
        /// <summary>下見積書経費取得データ List</summary>
        List<UdtShitamitsumoriGyoshaInf> _AllShitamitsumoriGyoshaList = new List<UdtShitamitsumoriGyoshaInf>();

        /// <summary>取得中の内訳データ リスト</summary>
        List<long?> DoingUchiwakeList = new List<long?>();
        /// <summary>再掲明細データ　取得中 内訳が対象BKCDの量 リスト</summary>
        List<long?> DoingAddMeisaiViewist = new List<long?>();

        /// <summary>取得完了の内訳 BKCD 配列</summary>
        List<long?> AcquiredUchiwakeList = new List<long?>();
        /// <summary>取得完了の内訳 BKCD 配列</summary>
        List<long?> _AcquiredUchiwakeList = new List<long?>();

        /// <summary>再掲明細データ List</summary>
        List<long?> AddedMeisaiViewList = new List<long?>();
        /// <summary>再掲明細データ List</summary>
        List<long?> _AddedMeisaiViewList = new List<long?>();

        #endregion

        /// <summary>フォーマット</summary>
        private string NUM_FORMAT = "###,###,###,##0.####,,,-,";

        /// <summary>
        /// Starts null until a result set is assigned to it.
        /// </summary>
        private IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> resultMeisai { get; set; }
        #region コンストラクタ

        /// <summary>
        /// InitializeComponent must run first so the XAML-defined elements exist before initPanel
        /// uses them.
        /// </summary>
        public E010_MitsumoriPanel(E010_010_InputMitsumori win)
        {
            InitializeComponent();
            this.Win = win;
            // SystemType is read from Win, so a null window throws a NullReferenceException here,
            // before initPanel runs.
            this.SystemType = this.Win.SystemType;

            // initPanel runs last, so it sees both Win and SystemType already set.
            initPanel();
        }

        /// <summary>
        /// This constructor never sets Win or SystemType, so initPanel runs with them at their
        /// default values.
        /// </summary>
        public E010_MitsumoriPanel()
        {
            InitializeComponent();
            initPanel();
        }

        #endregion

        #region イベント

        public event PanelErrorHandler PanelError;
        protected virtual void OnPanelError(Model.E010_PanelErrorEventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (PanelError != null)
                PanelError(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When no name is passed, CallerMemberName fills in the calling member's name. Called from
        /// the setter of a property named TotalVisibility, for example, it reports
        /// "TotalVisibility".
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


    }
}
