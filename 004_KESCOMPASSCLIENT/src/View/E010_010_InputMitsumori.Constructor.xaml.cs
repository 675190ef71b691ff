/*
 * Holds the state of the estimate-input ribbon window and builds it in the constructor. The
 * constructor runs InitializeComponent, gives both FAQ buttons an icon from the SYSTEM_LIB
 * assembly, and reads SystemType from the running App. It then calls initRibbon, which shows or
 * hides ribbon tabs, groups and buttons by SystemType and by the App's option codes, and ends by
 * calling setRibbonKeyTip. After that the view model is created, its PropertyChanged event is
 * hooked and it becomes the DataContext, and the column settings and panel and pane lists are set
 * up. SystemType must be set before initRibbon runs, because both switch statements read it. The
 * ActivePanel setter copies the current panel's edit state into the view model so the ribbon can
 * follow it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.DockManager;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using System.ComponentModel;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;
using OPT_SUB_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_SUB_CODE;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow {

        /// <summary>
        /// モード別ボタン
        /// </summary>
        public int SystemType { set; get; }

        /// <summary>
        /// ビューモデル
        /// </summary>
        public VmMitsumoriInput MitViewModel { set; get; }

        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtBukenInf bukenInfo { set; get; }

        /// <summary>
        /// 本邸一覧
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> mototeiList { set; get; }

        /// <summary>
        /// 見積No取得
        /// </summary>
        private DObjMitsumoriLastTimeInf lastTimeInf { set; get; }

        /// <summary>
        /// ユーザ専用ファンクションキー
        /// </summary>
        private IList<KeyValuePair<string, string>> dicFunction { set; get; }

        /// <summary>
        /// オキニイリ
        /// </summary>
        private ObservableCollection<VmTree<VmOkiniiriItem>> okiniiriNode { set; get; }

        /// <summary>
        /// 角丸カラム専用設定情報
        /// </summary>
        public Dictionary<string, DObjMitsumoriColumnInf> ColumnInf { set; get; }

        /// <summary>
        /// Numeric edit element held by the window; it is not set in the constructor or in the
        /// ribbon setup.
        /// </summary>
        private NumberEditElement numEditElem { set; get; }

        /// <summary>
        /// 初期表示データ(温度チェック、WS数量)
        /// </summary>
        public WsMitsumoriInitializeInf MitsumoriInitData { get; set; }

        /// <summary>
        /// チェックコード選択Window
        /// </summary>
        public E012_030_CheckCode WinCheckCode { get; set; }

        /// <summary>
        /// スライド見積ウィンドウ
        /// </summary>
        public E030_015_SLMitsumoriWarimodoshiritsu WinSLMitsumoriWarimodoshiritsu { get; set; }


        /// <summary>表示中パネルの値</summary>
        private E010_MitsumoriPanel _ActivePanel;

        /// <summary>
        /// The panel the user is working in. Its setter mirrors the panel into the view model's
        /// ActivePanelCanEdit and IsActivePanelExist flags.
        /// </summary>
        public E010_MitsumoriPanel ActivePanel {
            get {
                return _ActivePanel;
            }
            set {
                // Nothing happens when the same panel is assigned again. So if the CanEdit value
                // of the current panel changes later, assigning that panel again will not refresh
                // ActivePanelCanEdit.
                if (_ActivePanel != value) {
                    _ActivePanel = value;

                    // MitViewModel is only created after InitializeComponent and initRibbon in the
                    // constructor. A panel assigned before then is stored, but the view model
                    // flags are not set until a different value is assigned.
                    if (MitViewModel != null) {
                        // This reads the property getter, which already returns the newly stored
                        // value. A null panel turns both flags off, so commands bound to them see
                        // that no panel can be edited.
                        if (ActivePanel == null) {
                            MitViewModel.ActivePanelCanEdit = false;
                            MitViewModel.IsActivePanelExist = false;
                        } else {
                            // The panel's CanEdit is copied once, at the moment of the switch.
                            // Example: switching to a read-only panel sets ActivePanelCanEdit to
                            // false and IsActivePanelExist to true.
                            MitViewModel.ActivePanelCanEdit = ActivePanel.CanEdit;
                            MitViewModel.IsActivePanelExist = true;
                        }
                    }
                }
            }
        }

        //仕様打出し
        public Infragistics.Windows.Ribbon.ButtonTool ComSimJoken { get { return comSimJoken; }}
        //シミュレート
        public Infragistics.Windows.Ribbon.ButtonTool ComSimExecuste { get { return comSimExecuste; } }
        //単価更新実行
        public Infragistics.Windows.Ribbon.ButtonTool ComUpdTnJidoExecute { get { return comUpdTnJidoExecute; } }
        //シミュレート行挿入
        public Infragistics.Windows.Ribbon.RibbonGroup ComSimRowGroup { get { return comSimRowGroup; } }
        
        /// <summary>
        /// パネル情報一覧
        /// </summary>
        public IList<DObjMitsumoriPanel> PanelList { set; get; }

        /// <summary>
        /// 表示中パネルのデータ区分
        /// </summary>
        public E010_MitsumoriCommon.DATA_KBN DataKbn { get { return this.ActivePanel.DataKbn; } }

        /// <summary>
        /// シミュレーション実行件数ラベル
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KLabel LabSimExecuteNum = new SYMETEC_CLIENT_CUSTOM.KLabel();

        /// <summary>
        /// シミュレーション全件数ラベル
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KLabel LabSimAllNum = new SYMETEC_CLIENT_CUSTOM.KLabel();

        /// <summary>
        /// 表示中パネルの状態をアンドゥ履歴に積む
        /// </summary>
        public void PushUndo(bool redoClear = true)
        {
            // Passes the call to the current panel, with redoClear defaulting to true. When
            // ActivePanel is null this throws a NullReferenceException, so callers need a panel to
            // be active first.
            this.ActivePanel.PushUndo(redoClear);
        }

        /// <summary>
        /// 配色ダイアログ
        /// </summary>
        public KColorDialog colorDialog { get; set; }

        /// <summary>
        /// Flag for whether the spread selection is currently being changed. The constructor and
        /// ribbon setup do not set it, so it starts as false.
        /// </summary>
        private bool isSpredSelectionChanging { set; get; }

        /// <summary>
        /// 起動時最終見積の物件No
        /// </summary>
        private int? lastTimeBukenNo { set; get; }

        /// <summary>
        /// 起動時最終見積の内訳書No
        /// </summary>
        private long? lastTimeUchiwakeNo { set; get; }

        /// <summary>
        /// 起動時最終見積の内訳書パターンNo
        /// </summary>
        private long? lastTimeUchiwakePatternNo { set; get; }

        /// <summary>
        /// 起動時最終見積の明細パターンNo
        /// </summary>
        private long? lastTimeMeisaiPatternNo { set; get; }

        /// <summary>
        /// 起動時最終見積の表示モード
        /// </summary>
        private int lastTimeViewType { set; get; }

        /// <summary>
        /// 起動時最終見積の上段本邸区分
        /// </summary>
        private int? lastTimeUpperMototeiKbn { set; get; }

        /// <summary>
        /// 起動時最終見積の下段本邸区分
        /// </summary>
        private int? lastTimeUnderMototeiKbn { set; get; }

        /// <summary>
        /// 起動時最終見積のカーソル移動区分
        /// </summary>
        private E010_MitsumoriCommon.MOVE_CURSOR_KBN lastTimeCursorKbn { set; get; }

        /// <summary>
        /// 見積Colum列の幅
        /// </summary>
        private Dictionary<string, double> lastTimeColumnWidth { set; get; }

        /// <summary>
        /// Set to false explicitly in the constructor. It is a separate flag from IsClosing and
        /// IsAwaitingClosingTask.
        /// </summary>
        private bool forcedCloseFlg { set; get; }

        /// <summary>
        /// 以前のリボンタブ
        /// </summary>
        private Infragistics.Windows.Ribbon.RibbonTabItem beforeRibbonTab { set; get; }

        /// <summary>
        /// 起動時最終見積の協力業者表示
        /// </summary>
        private Boolean lastTimeKyouryokuGyoushaDisplay { set; get; }

        private bool isConfirmPasteUchiwakeTanka { set; get; }

        private bool isConfirmPasteMeisaiTanka { set; get; }

        private bool isUpdateKinKbn { get; set; }

        /// <summary>
        /// キー操作パネル
        /// </summary>
        private E010_250_KeySosa keySosaWindow { get; set; }

        /// <summary>
        /// Loaded once in the constructor from the SUM_ALL_RANGE user setting. Changing that
        /// setting later has no effect on a window that is already open.
        /// </summary>
        private bool sumAllRangeFlg { get; set; }

        private E010_MitsumoriPanel activePanelOnScreenStateChange { get; set; }

        private bool disColsingWindow { get; set; }

        /// <summary>
        /// クローズ中かどうか
        /// </summary>
        public bool IsClosing { get; set; }

        /// <summary>
        /// スプレッドへの名称挿入
        /// </summary>
        public bool isSpreadMeisho { get; set; }

        /// <summary>
        /// 選択前の選択範囲
        /// </summary>
        private CellRange selectedScope_zenMeisai { set; get; }

        public CellRange selectedScope { set; get; }

        /// <summary>
        /// 選択範囲
        /// </summary>
        public ReadOnlyCollection<CellRange> selectedScope_Range { set; get; }

        /// <summary>
        /// 選択前の明細情報を格納するUDT
        /// </summary>
        private UdtIOMeisaiDetail zenMeisaiUDT { set; get; }

        /// <summary>
        /// 規格名称のコントロール取得
        /// </summary>
        public TextEditElement kikakuTxtElement { set; get; }

        /// <summary>
        /// 以前の底掛コード
        /// </summary>
        private string befEditedTeiKakeCd { set; get; }

        /// <summary>
        /// 数量・単価連動時にプロパティの値を変える処理を通らないようにする
        /// </summary>
        public bool IkatsuChangeJudgedFlgForPaste { set; get; }

        /// <summary>
        /// スプレッドの貼り付けなどから正在するプロパティの値を変えている処理を判定する
        /// </summary>
        public SURYO_TANKA_KBN SuryoTanKaKbn { set; get; }

        /// <summary>
        /// 見積単価の数量・単価連動 ArrayList
        /// </summary>
        public IEnumerable<UdtChangeWarikakePrm> SuryoRendoPrm { set; get; }
        /// <summary>
        /// Has the same element type as SuryoRendoPrm and is kept as a separate sequence beside it.
        /// </summary>
        public IEnumerable<UdtChangeWarikakePrm> SuryoRendoClearPrm { set; get; }

        /// <summary>
        /// ロックしておく単価・数量のセルListを一時保存しておくList(単価・数量→強制入力)
        /// </summary>
        private IEnumerable<CellPosition> suryoRtCellListForLock { set; get; }

        /// <summary>
        /// Starts as an empty dictionary in the constructor. Each PaneToolWindow is a key with one
        /// bool per window.
        /// </summary>
        private Dictionary<PaneToolWindow, bool> pToolWinList { get; set; }

        /// <summary>
        /// Set to false in the constructor, next to the empty pToolWinList.
        /// </summary>
        private bool isPaneDraging { set; get; }

        public bool isSpreadMeishoCut { set; get; }
		
		//シミュレートにリンクから帰ってきた時に保持しておく物件番号
        public int? simulationBukenNo { set; get; }

        public string old_Tanka0Val { set; get; }
        public string old_Tanka1Val { set; get; }

        /// <summary>
        /// 会社マスターキャッシュ（刻値Column取得用）
        /// </summary>
        public WsMstYosan MstYosan { set; get; }

		/// <summary>
        /// 業種格納フラグ
        /// </summary>
		public bool Gyosyuflg { get; set; }

        #region 汎用検索ウィンドウ
        public E030_016_HanyoKensaku WinHanyoKensaku { get; set; }
        #endregion 汎用検索ウィンドウ

        private UdtBukenHikakuList bukenHikaku { get; set; }

        public List<WsOriginalBukenNoSet> originalBukenNoList { set; get; }

        /// <summary>
        /// クローズ待ち
        /// </summary>
        public bool IsAwaitingClosingTask { get; set; }

        /// <summary>
        /// ウィンドウが閉じられた際の完了待ちタスク
        /// </summary>
        private TaskCompletionSource<bool> _closingTaskSource = new TaskCompletionSource<bool>();

        /// <summary>
        /// クローズ完了待ちタスク（_closingTaskSource のタスク）
        /// </summary>
        public Task<bool> ClosingTask { get; private set; }

        /// <summary>
        /// 文字入力以外での編集開始
        /// </summary>
        private bool isEditWithoutChar { get; set; }

        /// <summary>
        /// 下位階層に棟区分が入力済み
        /// </summary>
        private bool isInputTouCode { get; set; }

        /// <summary>
        /// CP物件再読込用の物件情報
        /// </summary>
        public K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken saiyomikomiCPBuken { get; set; } = new K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken();

        // INPUT部
        Brush komoku_ari_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.KOMOKU_ARI_COLOR));
        /// <summary>
        /// Like the brush above, these brushes are built in field initializers, which run before
        /// the constructor body. Each integer from the user settings is turned into a colour with
        /// CommonUtility.Int2Color once per window, so a setting changed later only shows in
        /// windows opened afterwards.
        /// </summary>
        Brush komoku_nashi_cokor = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.KOMOKU_NASHI_COLOR));
        Brush fuyokomoku_ari_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.FUYOKOMOKU_ARI_COLOR));
        Brush fuyokomoku_nashi_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.FUYOKOMOKU_NASHI_COLOR));
        Brush gaibuhenko_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.GAIBUHENKO_COLOR));
        Brush unenable_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.UNENABLE_COLOR));
        Brush msthenko_color = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.MSTHENKO_COLOR));
        // スプレッド部
        Brush tenyuryoku_cokor = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.GAIBUHENKO_COLOR));
        /// <summary>
        /// The only brush here with a fixed colour (white) rather than one taken from the settings.
        /// </summary>
        Brush iroNashi = new SolidColorBrush(System.Windows.Media.Colors.White);
	
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_010_InputMitsumori() {
            // Must run first, because the named ribbon elements used below (faq, ribbon, the tabs
            // and groups) only exist once the XAML has been loaded.
            InitializeComponent();

            // FAQ ボタン
            Assembly assembly = Assembly.Load("SYSTEM_LIB");
            // Assembly.Load throws if SYSTEM_LIB cannot be resolved. GetManifestResourceStream
            // returns null when the named resource is absent, and BitmapFrame.Create then throws,
            // so a missing icon stops the window from being built.
            BitmapFrame icon = BitmapFrame.Create(assembly.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
            // One decoded frame serves as both the large and the small image of the ribbon's FAQ
            // button.
            this.faq.LargeImage = icon;
            this.faq.SmallImage = icon;
            // A second FAQ ButtonTool is looked up in the window's resources under the RBN_FAQ
            // key. The as-cast returns null if the key is absent or holds another type, and in
            // that case the icon step is skipped.
            ButtonTool faq = this.Resources[RBN_FAQ] as ButtonTool;
            if (faq != null) {
                faq.LargeImage = icon;
                faq.SmallImage = icon;
            }

            //モード別ボタンの表示非表示
            SystemType = ((App)System.Windows.Application.Current).SystemType;
            // Runs after SystemType is read from App. Both initRibbon and setRibbonKeyTip switch
            // on it, and before that assignment it would still be 0 and pick the SystemType 0
            // layout.
            initRibbon();

            //ビューモデル作成
            MitViewModel = new VmMitsumoriInput();
            // The handler is attached before DataContext is set, so it also receives changes made
            // while the bindings start up.
            MitViewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(viewModel_PropertyChanged);

            // After this, the XAML bindings resolve against MitViewModel, including its
            // ActivePanelCanEdit and IsActivePanelExist flags.
            DataContext = MitViewModel;
            // The ribbon's tools take their commands from MitViewModel (setRibbonCommand fills them).
            AttachToolCommands();
            // A new E010_MitsumoriColumn is created and only its Column dictionary is kept. The
            // dictionary is keyed by column name.
            ColumnInf = (new E010_MitsumoriColumn()).Column;

            // Starts empty, so the list is never null once the constructor has run.
            PanelList = new List<DObjMitsumoriPanel>();

            // The window starts with this flag off.
            forcedCloseFlg = false;

            //総数外合計計算対象
            sumAllRangeFlg = Settings.Default.SUM_ALL_RANGE;

            // 関連設定可能
            setOptionalControlVisibility();

            // Both fields for floating pane tool windows start empty or off, and nothing is
            // tracked until panes are added.
            pToolWinList = new Dictionary<PaneToolWindow, bool>();
            isPaneDraging = false;
        }

        /// <summary>
        /// ボタン制御
        /// </summary>
        private void initRibbon() {
            // Both tab sets start as Hidden. For a SystemType other than 0 or 1 neither case
            // matches, so both the esc and com tabs stay Hidden, which keeps their layout space
            // unlike Collapsed.
            Visibility escVisibility = Visibility.Hidden;
            Visibility comVisibility = Visibility.Hidden;
            
            // These two quick-access items are set the same way in every mode, before the mode
            // switch.
            this.quickKamokuSaimoku.Visibility = Visibility.Visible;
            this.quickBuzaiSentaku.Visibility = Visibility.Collapsed;
            switch (SystemType) {
                // 集計モード
                case 1: // KESSAmobile
                    // SystemType 1 example: esc tabs become Visible, com tabs Collapsed, and the
                    // esc favourites tab is selected on start.
                    escVisibility = Visibility.Visible;
                    // 全ボタン
                    comVisibility = Visibility.Collapsed;
                    ribbon.SelectedTab = escOkiniiriTab;

                    // In SystemType 1 the display on/off group and the page-line item are hidden,
                    // while the three Excel application-menu items are shown.
                    escDispOnOffGroup.Visibility = Visibility.Hidden;
                    escKaiPageLine.Visibility = Visibility.Hidden;
                    appPrintExcel.Visibility = Visibility.Visible;
                    appReuptakeExcelInput.Visibility = Visibility.Visible;
                    appReuptakeExcelOutput.Visibility = Visibility.Visible;
                    break;
                // 本見積モード
                case 0: // ESCOMPASS
                    // SystemType 0 is the mirror case: com tabs become Visible, esc tabs
                    // Collapsed, and the com favourites tab is selected.
                    escVisibility = Visibility.Collapsed;
                    comVisibility = Visibility.Visible;
                    ribbon.SelectedTab = comOkiniiriTab;
                    break;
            }

            // RibbonGroup
            var escGroupVisibility = escVisibility;
            // Every esc tab gets the single value chosen by the mode switch.
            escOkiniiriTab.Visibility = escGroupVisibility;
            escFileTab.Visibility = escGroupVisibility;
            escEditTab.Visibility = escGroupVisibility;
            escViewTab.Visibility = escGroupVisibility;
            escIkatsuTab.Visibility = escGroupVisibility;
            escIshikimonoTab.Visibility = escGroupVisibility;
            escOptionTab.Visibility = escGroupVisibility;
            escReferenceTab.Visibility = escGroupVisibility;
            escBuzaiUpdateTab.Visibility = escGroupVisibility;
            escHelpTab.Visibility = escGroupVisibility;

            var comGroupVisibility = comVisibility;
            // Every com tab gets the value chosen by the mode switch.
            comOkiniiriTab.Visibility = comGroupVisibility;
            comFileTab.Visibility = comGroupVisibility;
            comEditTab.Visibility = comGroupVisibility;
            comViewTab.Visibility = comGroupVisibility;  //見積表示
            comAttributeTab.Visibility = comGroupVisibility;
            comMeisaiTab.Visibility = comGroupVisibility;
            comOptionTab.Visibility = comGroupVisibility;
            comReferenceTab.Visibility = comGroupVisibility;
            comShitamitsumoriTab.Visibility = comGroupVisibility;
            comShitamitsumoriDispTab.Visibility = comGroupVisibility;
            comKamokubetsuTab.Visibility = comGroupVisibility;
            comKamokubetsuShitaMitsumoriTab.Visibility = comGroupVisibility;
            comHelpTab.Visibility = comGroupVisibility;
            // These come after the mode-wide assignment, so the simulation tab, the subject-based
            // groups and the unit-price update tab are Collapsed in every mode, even when the com
            // tabs are Visible.
            comSimulationTab.Visibility = Visibility.Collapsed;   //シミュレートタブ
            comKamokuEditGroup.Visibility = Visibility.Collapsed;  //科目別編集
            comKamokuViewGroup.Visibility = Visibility.Collapsed;  //科目別表示
            comKamokuMeisaiGroup.Visibility = Visibility.Collapsed;  //科目別明細
            comKamokuCursorGroup.Visibility = Visibility.Collapsed;  //科目別カーソル位置
            comKamokuFusenGroup.Visibility = Visibility.Collapsed;
            comKamokuSimuGroup.Visibility = Visibility.Collapsed;  //科目別シミュレート
            comUpdateTankaJidoTab.Visibility = Visibility.Collapsed;    //単価更新タブ

            System.Windows.Application currentApp = System.Windows.Application.Current;
            // 取引を見積毎に保持
            OPT_CODE optCode = ((App)currentApp).OptionCode;
            // The tellador option shows its extra display and linking items and collapses
            // comHyoshiGroup. The else branch leaves comHyoshiGroup unchanged, so it keeps its
            // XAML state for other options.
            if (optCode == OPT_CODE.tellador) {
                // オプションNo2
                comViewByTwoRecordWork.Visibility = Visibility.Visible;
                comHasuChoseiDisplay.Visibility = Visibility.Visible;
                comShitamitusmoriHasuChoseiDisplay.Visibility = Visibility.Visible;
                comHyoshiGroup.Visibility = Visibility.Collapsed;
                comTaniRendo.Visibility = Visibility.Visible;
                comBikoRendo.Visibility = Visibility.Visible;
            } else {
                comViewByTwoRecordWork.Visibility = Visibility.Collapsed;
                comHasuChoseiDisplay.Visibility = Visibility.Collapsed;
                comShitamitusmoriHasuChoseiDisplay.Visibility = Visibility.Collapsed;
                comTaniRendo.Visibility = Visibility.Collapsed;
                comBikoRendo.Visibility = Visibility.Collapsed;
            }

            //オプション12
                if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.belsavex) {
                    escKakoHachuKyochoGroup.Visibility = Visibility.Visible;
                }

            // オプション1かつサブオプション1の場合は以下の項目を表示する
            if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.jalrozo &&
                SystemType == 0 &&
                ((App)System.Windows.Application.Current).OptionSubCode == OPT_SUB_CODE.現場) {
                // These are shown only when all three conditions hold: option jalrozo, SystemType
                // 0, and sub-option 現場. In every other case they keep their XAML state.
                veSeparator.Visibility = Visibility.Visible;
                veanken.Visibility = Visibility.Visible;
            }


            // オプション別メニュー制御
            switch(((App)System.Windows.Application.Current).OptionCode) {

                // オプションNo4
                case OPT_CODE.zenvinia:
                    // A switch can match only one code, so zenvinia adds the two 64 items and
                    // norrovik adds comTekiyo28. Other codes change nothing here.
                    comMeisho64.Visibility = Visibility.Visible;
                    comTekiyo64.Visibility = Visibility.Visible;
                    break;

                // オプションNo.26
                case OPT_CODE.norrovik:
                    comTekiyo28.Visibility = Visibility.Visible;
                    break;
            }

            // KBS オプション9
            if (((App)currentApp).OptionCode == OPT_CODE.林建設実行予算) {
                // This block runs after the general com-tab assignment, so for this option code it
                // collapses these tabs and items even in SystemType 0. It also collapses
                // comHyoshiGroup again.
                comShitamitsumoriTab.Visibility = Visibility.Collapsed;
                comKamokubetsuTab.Visibility = Visibility.Collapsed;
                comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Collapsed;
                comHyoshiGroup.Visibility = Visibility.Collapsed;   //表示モードグループ
                comNoNumber.Visibility = Visibility.Collapsed;       //台帳No工番非表示
                comMeisaiTotal.Visibility = Visibility.Collapsed;    //明細数量一括入力
                comMstBango.Visibility = Visibility.Collapsed;       //マスタ番号機能
            }

            // オプションNo18 ＥＳＣＯＭＰＡＳＳ対応
            if (((App)currentApp).OptionCode == OPT_CODE.belnolia) {
                if (SystemType != 0) {
                    // With option belnolia, the cooperative-contractor items are collapsed unless
                    // SystemType is 0. With any other option the else branch collapses them in
                    // every mode, so they only keep their XAML state for belnolia with SystemType
                    // 0.
                    comMstKyouryokuGyousha.Visibility = Visibility.Collapsed;
                    comViewKyouryokuGyoushaGroup.Visibility = Visibility.Collapsed;
                    comGyoushabetsu.Visibility = Visibility.Collapsed;
                    comKyouryokuGyoushaOnOff.Visibility = Visibility.Collapsed;
                    comTaihiScrollOnOff.Visibility = Visibility.Collapsed;
                }
            }
            else {
                comMstKyouryokuGyousha.Visibility = Visibility.Collapsed;
                comViewKyouryokuGyoushaGroup.Visibility = Visibility.Collapsed;
                comGyoushabetsu.Visibility = Visibility.Collapsed;
                comKyouryokuGyoushaOnOff.Visibility = Visibility.Collapsed;
                comTaihiScrollOnOff.Visibility = Visibility.Collapsed;
            }

            // norrovik also received comTekiyo28 in the switch above. This block adds its
            // group-level items, and each of them is only ever made Visible here.
            if (((App)currentApp).OptionCode == OPT_CODE.norrovik) {
                // オプションNo26 ESCOMPASS追加機能
                comUchiwakeKigoGroup.Visibility = Visibility.Visible;

                // オプション26 ESCOMPASS側で物件比較機能を追加する。
                mCallBukenHikakuDataGroup.Visibility = Visibility.Visible;

                henshumode_group.Visibility = Visibility.Visible;
            }

            //マスタ管理権限持っていなかったら 建値取り込みできないようにする
            if (!Utility.KengenUtility.HasMasterManage()) {
                // When the user lacks master-management rights, the unit-price master import
                // button stays visible but is disabled.
                comRegistTankaMaster.IsEnabled = false;
            }

            //alt+キーでのショートカット機能
            setRibbonKeyTip();
        }

        /// <summary>
        /// meta+keyによるShortCut機能
        /// </summary>
        private void setRibbonKeyTip() {
            //共通の項目
            appMenu.KeyTip = "H";
            // These application-menu key tips are given in every mode, before the mode-specific
            // tab key tips.
            appSave.KeyTip = "S";
            panelOpen.KeyTip = "O";
            appPrintMitsumori.KeyTip = "P";
            appClose.KeyTip = "X";

            // Only SystemTypes 1 and 0 give key tips to tabs. Any other value leaves the tabs
            // without key tips, to match the Hidden tabs set up by initRibbon.
            switch (SystemType) {
                //集計
                case 1:
                    escOkiniiriTab.KeyTip = "U";
                    escFileTab.KeyTip = "F";
                    escEditTab.KeyTip = "E";
                    escViewTab.KeyTip = "V";
                    escIkatsuTab.KeyTip = "B";
                    escIshikimonoTab.KeyTip = "T";
                    escOptionTab.KeyTip = "O";
                    escReferenceTab.KeyTip = "R";
                    escHelpTab.KeyTip = "P";
                    break;
                //自見
                case 0:
                    comOkiniiriTab.KeyTip = "U";
                    comFileTab.KeyTip = "F";
                    comEditTab.KeyTip = "E";
                    comViewTab.KeyTip = "V";
                    comAttributeTab.KeyTip = "Z";
                    comMeisaiTab.KeyTip = "S";
                    comOptionTab.KeyTip = "O";
                    comReferenceTab.KeyTip = "R";
                    comShitamitsumoriTab.KeyTip = "G";
                    comShitamitsumoriDispTab.KeyTip = "W";
                    comKamokubetsuTab.KeyTip = "D";
                    comHelpTab.KeyTip = "P";
                    // The simulation and unit-price update tabs get key tips here even though
                    // initRibbon collapses them.
                    comSimulationTab.KeyTip = "K";	 //シミュレートタブ
                    comUpdateTankaJidoTab.KeyTip = "A";    //単価更新タブ
                    break;
            }

            OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
            // Only one of the two copy buttons carries the "V" key tip. A null key tip removes it
            // from the other button, so the tellador option uses the _Zennomex_CS button and all
            // other options use comCopyMototei.
            if (optCode == OPT_CODE.tellador) {
                comCopyMototei.KeyTip = null;
                comCopyMototei_Zennomex_CS.KeyTip = "V";
            }
            else {
                comCopyMototei.KeyTip = "V";
                comCopyMototei_Zennomex_CS.KeyTip = null;
            }
        }
    }
}
