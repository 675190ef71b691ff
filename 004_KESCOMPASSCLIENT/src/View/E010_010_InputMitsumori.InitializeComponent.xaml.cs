/*
 * Builds a ribbon window entirely in code. Field initializers create every tool, menu, group,
 * status item and dock pane. InitializeComponent then subscribes the window events, registers
 * vmMit and the keyed resource tools, fills the quick access toolbar, application menu, search
 * area and the common, esc and com tab sets, and assembles the status bar and the dock tree. It
 * finally hands the ribbon, status bar and dock manager to ribbonHost, which becomes the window's
 * Content. Captions are bindings to text paths read through the window's DataContext, clicks go to
 * shared handlers attached in AttachToolEvents, and AttachToolCommands binds commands and toggle
 * states straight to MitViewModel. Every tool is one field added to exactly one parent and every
 * resource key is added once, so InitializeComponent must run only once.
 */
using System.Windows;
using System.IO.Compression;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using IG_CLIENT_CUSTOM;                                     //（INFRAGISTICS_WPF4.0_SP1_ORG利用のため）
using System.Windows.Interactivity;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IgRibbon = Infragistics.Windows.Ribbon;
using IgDock = Infragistics.Windows.DockManager;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010Aリボン
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        // リソース
        internal VmMitsumoriInput vmMit = new VmMitsumoriInput();

        // リボン
        internal IgRibbon.RibbonWindowContentHost ribbonHost = new IgRibbon.RibbonWindowContentHost();
        /// <summary>
        /// This single XamRibbon is filled by InitializeRibbon, InitializeEscTabs and
        /// InitializeComTabs, called in that order, which is what puts the common tab before the
        /// esc tabs and the esc tabs before the com tabs. Its QuickAccessToolbar, ApplicationMenu
        /// and TabItemAreaToolbar are populated in InitializeRibbon. InitializeComponent assigns it
        /// to ribbonHost.Ribbon only after every tab and group exists.
        /// </summary>
        internal IgRibbon.XamRibbon ribbon = new IgRibbon.XamRibbon();

        // クイックアクセスツールバー
        internal IgRibbon.QatPlaceholderTool quickSave = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickUndo = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickRedo = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickUpperNode = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickLowerNode = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickPrevNode = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickNextNode = new IgRibbon.QatPlaceholderTool();
        /// <summary>
        /// quickKamokuSaimoku reaches commonKamokuSentaku through the id "kamokuSaimoku", and
        /// quickBuzaiSentaku reaches commonBuzaiSentaku through "buzaiSentaku". The link is the id
        /// string, not the field names, and InitializeRibbon writes that string to both sides in
        /// one chained assignment. Renaming either field therefore leaves the pairing intact, as
        /// long as the tuple row is updated with it.
        /// </summary>
        internal IgRibbon.QatPlaceholderTool quickKamokuSaimoku = new IgRibbon.QatPlaceholderTool();
        internal IgRibbon.QatPlaceholderTool quickBuzaiSentaku = new IgRibbon.QatPlaceholderTool();

        // アプリケーションメニュー
        internal IgRibbon.ApplicationMenu appMenu = new IgRibbon.ApplicationMenu();
        /// <summary>
        /// appSave is the only application-menu entry whose caption is not in the
        /// AttachToolCaptions table. InitializeRibbon instead binds it to BtnSave and gives it the
        /// Id "save" that quickSave targets. AttachToolCommands binds it to CmdSave with no
        /// parameter. Most other entries go through CmdShowChild or CmdDataExport, where a Prm path
        /// picks the job.
        /// </summary>
        internal IgRibbon.ButtonTool appSave = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appNameSave = new IgRibbon.ButtonTool();
        /// <summary>
        /// panelOpen and samePanelOpen get no command binding and act only through panelOpen_Click
        /// and samePanelOpen_Click, attached in AttachToolEvents. Their captions come from
        /// BtnPanelOpen and BtnSamePanelOpen. The keyed resource toolPanelOpen is a second
        /// ButtonTool subscribed to the same panelOpen_Click. A change to that handler therefore
        /// affects both this menu entry and wherever the keyed copy is placed.
        /// </summary>
        internal IgRibbon.ButtonTool panelOpen = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool samePanelOpen = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appHyoshiKagami = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appPrintMitsumori = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appPrintExcel = new IgRibbon.ButtonTool();
        /// <summary>
        /// appSokatsuHyo and comSokatsuHyo on the com file tab share the caption path
        /// BtnSokatsuKgUchiwake and the CmdShowChild parameter PrmSoukatsuHyo. Both therefore
        /// request the same child job from the view model. The parameter spelling differs from the
        /// field name, so a search for one will not find the other.
        /// </summary>
        internal IgRibbon.ButtonTool appSokatsuHyo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appCodeShukeiBukenSakusei = new IgRibbon.ButtonTool();
        /// <summary>
        /// The six data-export entries (Compass, Bcs, Rncp, Excel, CompassCsv and GACCI) all bind
        /// the one command CmdDataExport and differ only by parameter path; appOutputBcs, for
        /// example, passes PrmDataExportBcs. Adding a format takes four edits: a field here, a slot
        /// in the appMenu AddItems list, a caption pair in AttachToolCaptions and a command triple
        /// in AttachToolCommands.
        /// </summary>
        internal IgRibbon.ButtonTool appOutputCompass = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appOutputBcs = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appOutputRncp = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appOutputExcel = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appOutputCompassCsv = new IgRibbon.ButtonTool();
        /// <summary>
        /// The two per-vendor Excel outputs use CmdShowChild rather than CmdDataExport, with
        /// PrmDataExportGyoushabetsuTeishutsu and PrmDataExportGyoushabetsuShanai as parameters.
        /// Their captions come from BtnOutputGyoushabetsuExcelTeishutsu and
        /// BtnOutputGyoushabetsuExcelShanai. Only the parameter tells the view model which of the
        /// two was chosen.
        /// </summary>
        internal IgRibbon.ButtonTool appExcelOutputTeisyutsu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appExcelOutputShanai = new IgRibbon.ButtonTool();
        /// <summary>
        /// The reuptake pair also goes through CmdShowChild. They are told apart by
        /// PrmReuptakeExcelOutput and PrmReuptakeExcelInput, and shown through
        /// BtnExcelReuptakeOutPut and BtnExcelReuptakeInPut.
        /// </summary>
        internal IgRibbon.ButtonTool appReuptakeExcelOutput = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appReuptakeExcelInput = new IgRibbon.ButtonTool();
        /// <summary>
        /// A SeparatorTool has no caption and no command, so it appears in neither the caption
        /// table nor the command table. It only occupies its slot in the appMenu item order,
        /// directly before veanken.
        /// </summary>
        internal IgRibbon.SeparatorTool veSeparator = new IgRibbon.SeparatorTool();
        /// <summary>
        /// veanken binds CmdVESearch with no parameter and takes its caption from BtnVESearch.
        /// </summary>
        internal IgRibbon.ButtonTool veanken = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool appOutputGACCI = new IgRibbon.ButtonTool();
        /// <summary>
        /// appClose closes through close_Click, attached in AttachToolEvents; the keyed toolClose
        /// resource runs the same handler. It has no command binding, and both it and toolClose
        /// show BtnClose.
        /// </summary>
        internal IgRibbon.ButtonTool appClose = new IgRibbon.ButtonTool();

        // 検索
        internal SYMETEC_CLIENT_CUSTOM.KStackPanel searchArea = new SYMETEC_CLIENT_CUSTOM.KStackPanel();
        /// <summary>
        /// searchInput and the search button below are KTextBox and KButton controls, not ribbon
        /// tools. They therefore get no caption binding or command. Typing is seen by
        /// searchInput_PreviewKeyDown and the button acts through search_Click, both attached in
        /// AttachToolEvents. searchArea stacks the two and sits in the tab item area toolbar.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox searchInput = new SYMETEC_CLIENT_CUSTOM.KTextBox();
        internal SYMETEC_CLIENT_CUSTOM.KButton search = new SYMETEC_CLIENT_CUSTOM.KButton();

        // 共通タブ
        internal IgRibbon.RibbonTabItem commonTab = new IgRibbon.RibbonTabItem();
        /// <summary>
        /// commonGroup holds the eight buttons that the quick access placeholders other than
        /// quickSave target by Id. Undo and redo bind CmdUndo and CmdRedo with no parameter. The
        /// two selection buttons bind CmdShowChild with PrmKamokuSaimoku and PrmBuzaiSelect, the
        /// same parameters as the esc reference tab's selection buttons.
        /// </summary>
        internal IgRibbon.RibbonGroup commonGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool commonUndo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonRedo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonKamokuSentaku = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonBuzaiSentaku = new IgRibbon.ButtonTool();
        /// <summary>
        /// The four node-move buttons share CmdMoveTree and are told apart only by
        /// PrmMoveTreeUpper, PrmMoveTreeUnder, PrmMoveTreePrev or PrmMoveTreeNext. Their captions,
        /// BtnJoiKaiso, BtnKaiKaiso, BtnPrevKaiso and BtnNextKaiso, are bound in InitializeRibbon
        /// together with their Ids, not in AttachToolCaptions.
        /// </summary>
        internal IgRibbon.ButtonTool commonUpperNode = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonLowerNode = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonPrevNode = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool commonNextNode = new IgRibbon.ButtonTool();

        // esc：お気に入り
        internal IgRibbon.RibbonTabItem escOkiniiriTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escOkiniiriGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The esc and com favourites buttons both run okiniiriSetting_Click and both show
        /// BtnOkiniiriSetting, in groups captioned TxtOkiniiriSetting. Neither binds a command, so
        /// all their behaviour is in that one handler.
        /// </summary>
        internal IgRibbon.ButtonTool escOkiniiriSetting = new IgRibbon.ButtonTool();

        // esc：ファイル
        internal IgRibbon.RibbonTabItem escFileTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escAttachFileGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The attach-file buttons go through CmdShowChild: escUpload and comUpload with PrmUpload,
        /// and escFileTable and comFileTable with PrmFileList. Each esc tool is paired with a
        /// separate com tool instance carrying the same command, parameter and caption.
        /// </summary>
        internal IgRibbon.ButtonTool escUpload = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escFileTable = new IgRibbon.ButtonTool();

        // esc：編集
        internal IgRibbon.RibbonTabItem escEditTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escEditGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The esc edit tools mirror the com edit tools one for one in command and caption; the com
        /// group adds only comClear. Cut and copy share CmdCutAndCopy, with PrmCut or PrmCopy
        /// deciding which is done. Undo and redo use the same CmdUndo and CmdRedo as the common
        /// tab.
        /// </summary>
        internal IgRibbon.ButtonTool escUndo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escRedo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escCut = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escCopy = new IgRibbon.ButtonTool();
        /// <summary>
        /// escPasteSplit is a MenuTool rather than a button. It holds the four paste variants, and
        /// its Opening event runs RibbonPasteSplit_Opening, the handler also used by comPasteSplit
        /// and the keyed toolPasteSplit. The four items all bind CmdPaste, with PrmPasteNormal,
        /// PrmPasteRowRepeat, PrmPasteRowMinus or PrmPasteRowPreviousIns as the parameter.
        /// </summary>
        internal IgRibbon.MenuTool escPasteSplit = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escPaste = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escPasteKaisu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escPasteMinus = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escPastePrv = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escRowGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The add-row menu and its first item both use the caption path BtnAddRow, just as the
        /// delete-row menu and escDelRow both use BtnDelRow. The items bind CmdAddRow with
        /// PrmAddRowMeisai, PrmAddRowKei or PrmAddRowComment, and CmdDelRow with PrmDelRowChild,
        /// PrmDelRowCurrent or PrmDelRowFlag.
        /// </summary>
        internal IgRibbon.MenuTool escAddRowMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escAddRow = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escAddRowKei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escAddRowComment = new IgRibbon.ButtonTool();
        internal IgRibbon.MenuTool escDelRowMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escDelRowChild = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escDelRowCurrent = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escDelRow = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escTekiyoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Both tekiyo buttons bind CmdTekiyo: PrmInsert to add and PrmDelete to remove. The com
        /// pair uses identical bindings.
        /// </summary>
        internal IgRibbon.ButtonTool escAddTekiyo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escDelTekiyo = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escSearchReplaceGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escSearchReplace binds CmdKensaku with PrmKensakuSearch. It is separate from the
        /// searchInput box on the tab item area toolbar, which acts only through its own two
        /// handlers.
        /// </summary>
        internal IgRibbon.ButtonTool escSearchReplace = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escSettingGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool escDetailSetting = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escKakoHachuKyochoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escHanyoKensaku binds CmdHanyoKensaku with PrmHanyoKensaku and shows Btnhanyokensaku.
        /// escKyocho below has no command and acts only through escKyochoEdit_Click, which the
        /// keyed toolKyocho resource also runs.
        /// </summary>
        internal IgRibbon.ButtonTool escHanyoKensaku = new IgRibbon.ButtonTool();
        internal IgRibbon.ToggleButtonTool escKyocho = new IgRibbon.ToggleButtonTool();

        // esc：表示
        internal IgRibbon.RibbonTabItem escViewTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escSortFilterGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The filter and sort toggles bind two things. They bind a command, CmdFilterSort with
        /// PrmFilter or PrmSort, and they bind IsChecked two-way to IsFilter or IsSort. Because the
        /// esc and com copies bind the same two properties, both copies follow the one view-model
        /// flag.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escFilterOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escSortOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup escColumnInfoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Column-pattern registration and tree float have no command. They run
        /// registViewColumnPattern_Click and treeFloat_Click, shared with their com counterparts
        /// and keyed resource copies. The default-width and transparency buttons instead bind
        /// CmdSpreadDefaultWidth and CmdTomeido with no parameter.
        /// </summary>
        internal IgRibbon.ButtonTool escRegistViewColumnPattern = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escSpreadDefaultWidth = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escTreeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool escTreeFloat = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escTreeTomei = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escViewTypeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool escViewTypeMenu = new IgRibbon.MenuTool();
        /// <summary>
        /// Each view-type radio binds CmdChangeViewType with PrmChgViewSingle, PrmChgViewTekiyo or
        /// PrmChgViewMulti. The esc and com copies of each view type pass the same parameter, so
        /// the different menu order between the tab sets changes only what is listed first, not
        /// what each entry does.
        /// </summary>
        internal IgRibbon.RadioButtonTool escViewBySingle = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escViewByTekiyo = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escViewByMulti = new IgRibbon.RadioButtonTool();
        /// <summary>
        /// escAutoAdjust has no command. Its IsChecked is bound two-way to AutoAdjust, the same
        /// property as comAutoAdjust.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escAutoAdjust = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup escGaibuTorikomiEditGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escGaibuTorikomiEdit runs escGaibuTorikomiEdit_Click and shows BtnGaibuLock; its group
        /// shows TxtGaibuLock. The keyed toolGaibuTorikomiEdit resource subscribes the same
        /// handler, and there is no com counterpart.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escGaibuTorikomiEdit = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup escViewWindowGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escMoveVerticalOnOff runs moveVertical_Click, the same handler as comMoveVertical,
        /// comKamokuMoveVertical and the two keyed toggles toolMoveVertical and
        /// toolMoveVerticalOnOff. escFixWindowFrmOnOff and escWindowNewOpen likewise share
        /// fixWindowFrmOnOff_Click and windowNewOpen_Click with the com and Kamoku tabs.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escMoveVerticalOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escFixWindowFrmOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ButtonTool escWindowNewOpen = new IgRibbon.ButtonTool();
        /// <summary>
        /// The left-right and top-bottom alignment buttons on the esc, com and Kamoku tabs all bind
        /// CmdSayuJoge. PrmSayu or PrmJoge decides the direction, so six tools feed two command
        /// calls.
        /// </summary>
        internal IgRibbon.ButtonTool escSayuAlignment = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escJogeAlignment = new IgRibbon.ButtonTool();

        // esc：一括
        internal IgRibbon.RibbonTabItem escIkatsuTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escIkatsuGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escIkatsuClear binds CmdIkatsu with PrmIkatsuClear, the same pair as comClearMototei on
        /// the com detail tab. Both buttons therefore request the same bulk operation, although
        /// their captions differ (BtnIkatsuClear and BtnClearMototei).
        /// </summary>
        internal IgRibbon.ButtonTool escIkatsuClear = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escDelSuryoZero = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escIkatsuSort = new IgRibbon.ButtonTool();
        /// <summary>
        /// The seven symbol-style items under escUchiwakeKigoMenu all bind CmdKigo. The parameter
        /// picks the style, from PrmKigoAlphaDai for escKigoUpper to PrmKigoIrohaMoji for
        /// escKigoIroha. The menu itself shows BtnUchiwakeKigoMenu.
        /// </summary>
        internal IgRibbon.MenuTool escUchiwakeKigoMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escKigoUpper = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoLower = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoRomeNum = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoFullNum = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoHalfNum = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoAiu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKigoIroha = new IgRibbon.ButtonTool();
        /// <summary>
        /// escSaiShukei and comSaiShukei both bind CmdReCalc with no parameter.
        /// escChangeShosuIkatsu and comChangeShosuIkatsu below share CmdComFunc with
        /// PrmChangeShosuIkatsu.
        /// </summary>
        internal IgRibbon.ButtonTool escSaiShukei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escChangeShosuIkatsu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escReturnKakeritsu = new IgRibbon.ButtonTool();
        /// <summary>
        /// This tool shows BtnSLMitsumoriWarimodoshi and binds CmdShowChild with
        /// PrmSLMitsumoriWarimodoshi; the paths do not repeat the field's Warihuri spelling.
        /// escIkatsuNebiki binds CmdIkatsunebiki with PrmIkatsunebiki, and escArariShisan binds
        /// CmdArariShisan with no parameter.
        /// </summary>
        internal IgRibbon.ButtonTool escSLMitsumoriWarihuri = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escIkatsuNebiki = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escArariShisan = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escTakeDataGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool escTakeDataChange = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escDelTakeComment = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escClearTakeNormal = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escClearTakeErr = new IgRibbon.ButtonTool();

        // esc：一式物
        internal IgRibbon.RibbonTabItem escIshikimonoTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escIshikimonoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The two create buttons bind different commands, CmdexeIshikimono and CmdIshikimono, both
        /// without a parameter. escAutoCalcOnOff binds CmdAutoCalc and also binds IsChecked two-way
        /// to IsAutoCalc, so its checked look follows that view-model flag even when the flag
        /// changes without a click.
        /// </summary>
        internal IgRibbon.ButtonTool escCreateIshikimonoexe = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escCreateIshikimono = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escAutoCalcGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ToggleButtonTool escAutoCalcOnOff = new IgRibbon.ToggleButtonTool();

        // esc：オプション
        internal IgRibbon.RibbonTabItem escOptionTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escMasterEntryGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool escEntryTaniHenkanMaster = new IgRibbon.ButtonTool();
        /// <summary>
        /// The master-entry buttons open child jobs through CmdShowChild with one Prm path per job,
        /// for example PrmBukenSetei, PrmMstBango or PrmGakushuMaster. The esc and com copies pass
        /// the same parameter. escHyoshiKagami shares PrmHyoshiKagami with appHyoshiKagami in the
        /// application menu.
        /// </summary>
        internal IgRibbon.ButtonTool escBukenSetei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escHyoshiKagami = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escMstBango = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escMstTani = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escMstHasu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escEntryGakushuMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escCharacterRecognitionReapplication = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escLengthSettingGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Each length radio binds CmdChangeMeishoLength or CmdChangeTekiyoLength with a parameter
        /// naming the length, such as PrmMeishoLength32. The name and tekiyo menus share the
        /// caption paths TxtLength20, TxtLength32 and TxtLength64; only comTekiyo28 uses
        /// TxtLength28 and PrmTekiyoLength28.
        /// </summary>
        internal IgRibbon.MenuTool escMeihoLength = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool escMeisho20 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escMeisho32 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escMeisho64 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.MenuTool escTekiyoLength = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool escTekiyo20 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escTekiyo32 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escTekiyo64 = new IgRibbon.RadioButtonTool();
        /// <summary>
        /// The colour labels are LabelTools, so CaptionPropertyOf binds LabelTool.CaptionProperty
        /// for them. escFusenColor3 shows BtnFusenMeisho, while the first two show BtnFusen1 and
        /// BtnFusen2, the same paths used by the com and Kamoku labels.
        /// </summary>
        internal IgRibbon.LabelTool escFusenColor1 = new IgRibbon.LabelTool();
        internal IgRibbon.LabelTool escFusenColor2 = new IgRibbon.LabelTool();
        internal IgRibbon.LabelTool escFusenColor3 = new IgRibbon.LabelTool();
        internal IgRibbon.RibbonGroup escDispOnOffGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escKaiPageLine carries three wirings at once. It binds CmdCheckKaiPageLine with no
        /// parameter, binds IsChecked two-way to IsCheckKaiPageLine (shared with comKaiPageLine),
        /// and subscribes toggleFocus_Click to Click. A change to any one of these affects the same
        /// user action.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escKaiPageLine = new IgRibbon.ToggleButtonTool();

        // esc：参照
        internal IgRibbon.RibbonTabItem escReferenceTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escSentakuGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escKamokuSentaku and escBuzaiSentaku pass the same CmdShowChild parameters as
        /// commonKamokuSentaku and commonBuzaiSentaku (PrmKamokuSaimoku and PrmBuzaiSelect), so the
        /// reference tab and the common tab request the same child jobs. escKikakuMaster passes
        /// PrmMstTekiyo, not a Kikaku-named path.
        /// </summary>
        internal IgRibbon.ButtonTool escKamokuSentaku = new IgRibbon.ButtonTool();
        internal IgRibbon.MenuTool escMasterReference = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escZairyoMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKikakuMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escBuzaiSentaku = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escSimulationGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool escSimulationScreen = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escKyoryokugaishaHikakuGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The comparison menu itself has no command. Each of its three items binds CmdShowChild
        /// with its own parameter: PrmKyoryokugaishaHikakuScreen_denki, _eisei or _kucho.
        /// </summary>
        internal IgRibbon.MenuTool escKyoryokugaishaHikakuScreen = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool escKyoryokugaishaHikakuScreen_denki = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKyoryokugaishaHikakuScreen_eisei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKyoryokugaishaHikakuScreen_kucho = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escBukenReferenceGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The two Buken reference buttons have no command and run sameBukenReference_Click and
        /// otherBukenReference_Click. The keyed toolSameBukenReference and toolOtherBukenReference
        /// resources run the same handlers.
        /// </summary>
        internal IgRibbon.ButtonTool escSameBukenReference = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escOtherBukenReference = new IgRibbon.ButtonTool();

        // esc：部材更新
        internal IgRibbon.RibbonTabItem escBuzaiUpdateTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escBuzaiUpdateGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The four overwrite-mode radios are wired in two ways. Auto and Hide run
        /// escUwagakiModeAuto_Click and escUwagakiModeHide_Click. Manual and Off instead bind
        /// CmdBuzaiUpdateButtons with PrmBuzaiButtons2 and PrmBuzaiButtons4. The behaviour of a
        /// mode therefore lives in a handler or in a view-model command, depending on which mode it
        /// is.
        /// </summary>
        internal IgRibbon.MenuTool escBuzaiInsertOnOff = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool escUwagakiModeAuto = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escUwagakiModeManual = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escUwagakiModeHide = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool escUwagakiModeOff = new IgRibbon.RadioButtonTool();
        /// <summary>
        /// Each of the five update toggles has its own handler, buzaiUpdate1_Click to
        /// buzaiUpdate5_Click, and a keyed resource copy subscribed to the same one. escHaijo has
        /// only escHaijo_Click, and no other tool shares that handler.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escBuzaiUpdate1 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escBuzaiUpdate2 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escBuzaiUpdate3 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escBuzaiUpdate4 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escBuzaiUpdate5 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escHaijo = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup escKoumokuSeteiGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool escKoumokuSeteiMenu = new IgRibbon.MenuTool();
        /// <summary>
        /// The five item-setting entries bind CmdKoumokuSetei with PrmKoumokuSetei1 to
        /// PrmKoumokuSetei5; the number in the field name matches the number in the parameter.
        /// escDataMitsumoriHide binds CmdShowChild with PrmMitsumoriHide and shows
        /// BtnMitsumoriHide.
        /// </summary>
        internal IgRibbon.ButtonTool escKoumokuSetei1 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKoumokuSetei2 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKoumokuSetei3 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKoumokuSetei4 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escKoumokuSetei5 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool escDataMitsumoriHide = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escBuzaiInsertGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.RibbonGroup escMeisaiIchiranGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escMeisaiIchiranHyoji and escNarabeKae each combine a Click handler
        /// (escMeisaiIchiranHyoji_Checked or escNarabeKae_Checked) with a two-way IsChecked binding
        /// to IsHyojiMeisaiIchiran or IsNarabeKae. Where both are attached, a click flips the
        /// view-model flag and also runs the handler. escNarabeKaeSettei has only
        /// escNarabeKaeSettei_Click.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escMeisaiIchiranHyoji = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool escNarabeKae = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ButtonTool escNarabeKaeSettei = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup escMeisaiUndoRedoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escMeisaiUndoRedoEnable acts only through escMeisaiUndoRedoEnable_Checked, which is
        /// subscribed to Click despite its name. Its group shows TxtMeisaiOptionGroup.
        /// </summary>
        internal IgRibbon.ToggleButtonTool escMeisaiUndoRedoEnable = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup escDataCheckGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escDataCheck binds CmdShowChild with PrmDataCheck and shows BtnDataCheck.
        /// </summary>
        internal IgRibbon.ButtonTool escDataCheck = new IgRibbon.ButtonTool();

        // esc：ヘルプ
        internal IgRibbon.RibbonTabItem escHelpTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup escHelpGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// escKeySosa, comKeySosa and the keyed toolKeySosa all run keySosa_Click. faq and the
        /// keyed toolFaq run faq_Click. Neither help tool has a command binding.
        /// </summary>
        internal IgRibbon.ButtonTool escKeySosa = new IgRibbon.ButtonTool();

        // com：お気に入り
        internal IgRibbon.RibbonTabItem comOkiniiriTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comOkiniiriGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comOkiniiriSetting = new IgRibbon.ButtonTool();

        // com：ファイル
        internal IgRibbon.RibbonTabItem comFileTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comAttachFileGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comUpload = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comFileTable = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSokatsuGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSokatsuHyo = new IgRibbon.ButtonTool();

        // com：編集
        internal IgRibbon.RibbonTabItem comEditTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comEditGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The com edit group has one tool the esc group lacks: comClear, bound to CmdClear with no
        /// parameter and shown as BtnClear. The other com edit tools take exactly the commands and
        /// captions of their esc twins.
        /// </summary>
        internal IgRibbon.ButtonTool comUndo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comRedo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCut = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopy = new IgRibbon.ButtonTool();
        /// <summary>
        /// comPasteSplit's four items bind the same CmdPaste parameters as the esc items. Its
        /// Opening event is shared through RibbonPasteSplit_Opening, so that handler is raised from
        /// the esc menu, this com menu and the keyed toolPasteSplit alike.
        /// </summary>
        internal IgRibbon.MenuTool comPasteSplit = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comPaste = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comPasteKaisu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comPasteMinus = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comPastePrv = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comClear = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comRowGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool comAddRowMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comAddRow = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comAddRowKei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comAddRowComment = new IgRibbon.ButtonTool();
        internal IgRibbon.MenuTool comDelRowMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comDelRowChild = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comDelRowCurrent = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comDelRow = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comTekiyoGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comAddTekiyo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comDelTekiyo = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSearchReplaceGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSearchReplace = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comHyoshiGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comCreateHyoshi, comBukenCompare and comUchiwakeKigo all go through the general
        /// CmdComFunc command, selected by PrmHyoshi, PrmBukenCompare and PrmUchiwakeKigo.
        /// CmdComFunc is also the command behind many detail-tab buttons, so its parameter alone
        /// decides which job runs.
        /// </summary>
        internal IgRibbon.ButtonTool comCreateHyoshi = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comBukenCompareGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comBukenCompare = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comUchiwakeKigoGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comUchiwakeKigo = new IgRibbon.ButtonTool();

        // com：表示
        internal IgRibbon.RibbonTabItem comViewTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comSortFilterGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ToggleButtonTool comFilterOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comSortOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup comColumnInfoGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comRegistViewColumnPattern = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSpreadDefaultWidth = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comTreeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comTreeFloat = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comTreeTomei = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comViewTypeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool comViewTypeMenu = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool comViewByMulti = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comViewBySingle = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comViewByTekiyo = new IgRibbon.RadioButtonTool();
        /// <summary>
        /// The two-record toggles bind CmdChangeViewType like the view-type radios, with
        /// PrmChgViewTwoRec or PrmChgViewTwoRecWork. They also bind IsChecked two-way to
        /// IsCheckTwoRecord or IsCheckTwoRecordWork. They are added to comViewTypeGroup, not to
        /// comViewTypeMenu, so they sit beside the menu rather than among its radios.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comViewByTwoRecord = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comViewByTwoRecordWork = new IgRibbon.ToggleButtonTool();
        /// <summary>
        /// comGyoushabetsu and comGyoushabetsuReturn bind the same command and the same parameter,
        /// CmdGyoushabetsuFunc with PrmGyoushabetsuTransition. Any difference between going into
        /// and coming back from the per-vendor view must therefore come from view-model state, not
        /// from which button was pressed.
        /// </summary>
        internal IgRibbon.ButtonTool comGyoushabetsu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comGyoushabetsuReturn = new IgRibbon.ButtonTool();
        /// <summary>
        /// comNotInputSetting has no command and no esc twin. It runs notInputSetting_Click, which
        /// the keyed toolNotInputSetting also runs.
        /// </summary>
        internal IgRibbon.ButtonTool comNotInputSetting = new IgRibbon.ButtonTool();
        internal IgRibbon.ToggleButtonTool comAutoAdjust = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup comCursorGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool comMoveCursor = new IgRibbon.MenuTool();
        /// <summary>
        /// The eight cursor-move toggles each run their own handler, moveHorizontal_Click to
        /// moveUpperAll_Click, with no command and no IsChecked binding. The first five handlers
        /// are also attached to the Kamoku cursor toggles, and all eight to keyed resource copies.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comMoveHorizontal = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveVertical = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveSuryoTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveUninputtedTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveUpperSuryoTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveUnderSuryoTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comMoveUpperAll = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup comViewWindowGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comFixWindowFrmOnOff and comWindowNewOpen run fixWindowFrmOnOff_Click and
        /// windowNewOpen_Click, which the esc view tab, the Kamoku tab and the keyed copies also
        /// run. comTaihiScrollOnOff runs TaihiScrollOnOff_Click, shared only with
        /// toolTaihiScrollOnOff.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comFixWindowFrmOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ButtonTool comWindowNewOpen = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSayuAlignment = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comJogeAlignment = new IgRibbon.ButtonTool();
        internal IgRibbon.ToggleButtonTool comTaihiScrollOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup henshumode_group = new IgRibbon.RibbonGroup();
        /// <summary>
        /// henshumode binds CmdComFunc with PrmHenshumodeChange and shows BtnHenshuOnOff, inside
        /// henshumode_group captioned TxtHenshuOnOff.
        /// </summary>
        internal IgRibbon.ButtonTool henshumode = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comViewKyouryokuGyoushaGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comKyouryokuGyoushaOnOff runs KyouryokuGyoushaOnOff_Click and has no state binding.
        /// mCallBukenHikakuData below runs CallBukenHikakuDataBtnClick and shows BtnShowBh, as does
        /// the keyed toolCallBukenHikakuData.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comKyouryokuGyoushaOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup mCallBukenHikakuDataGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool mCallBukenHikakuData = new IgRibbon.ButtonTool();

        // com：属性
        internal IgRibbon.RibbonTabItem comAttributeTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comAttributeGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comAttribute binds CmdZokusei with PrmZokuseiDisp. The row-type and row-state toggles
        /// below bind the same CmdZokusei with their own PrmZokusei parameter, and also bind
        /// IsChecked two-way to a matching IsRow property. What is shown checked is therefore
        /// whatever those view-model properties hold at that moment.
        /// </summary>
        internal IgRibbon.ButtonTool comAttribute = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comRowAttributeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ToggleButtonTool comRowMeisai = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowCommentC = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowCommentP = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowShoshoKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowShoKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowChuKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowDaiKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowGoKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowKaiKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowSoKei = new IgRibbon.ToggleButtonTool();
        /// <summary>
        /// The numbered DaiDaiKei toggles 5 to 9 follow one pattern, carrying their number into the
        /// parameter, caption and state names. For 7 these are PrmZokuseiDaiDaiKei7,
        /// BtnRowDaiDaiKei7 and IsRowDaiDaiKei7.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comRowDaiDaiKei5 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowDaiDaiKei6 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowDaiDaiKei7 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowDaiDaiKei8 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowDaiDaiKei9 = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowSankoKei = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup comRowStateGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comConsumptionTax binds PrmZokuseiShohizei and IsRowShohizei while showing
        /// BtnConsumptionTax; its field name does not match those paths. The other three state
        /// toggles bind PrmZokuseiRelationOff, PrmZokuseiKaiPage and PrmZokuseiNoNumber, with
        /// matching IsRow states.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comConsumptionTax = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowRelationOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comRowKaiPage = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comNoNumber = new IgRibbon.ToggleButtonTool();

        // com：明細
        internal IgRibbon.RibbonTabItem comMeisaiTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comFormulaGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comClearFormula binds CmdFormula with PrmFormulaClear. The check buttons below have no
        /// command and run checkTanka_Click and checkSuryo_Click, which the keyed toolCheckTanka
        /// and toolCheckSuryo resources also run.
        /// </summary>
        internal IgRibbon.ButtonTool comClearFormula = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comCheckGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comCheckTanka = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCheckSuryo = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comUpdateGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comWarikake = new IgRibbon.ButtonTool();
        /// <summary>
        /// The simulation menu holds three items bound to CmdSimulationFunc with
        /// PrmSimulationTanka, PrmSimulationSuryo and PrmSimulationSogaku. comSimulationGroup is a
        /// plain button beside the menu that uses the same command with PrmSimulationGroup.
        /// </summary>
        internal IgRibbon.MenuTool comSimulationMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comSimulationTanka = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimulationSuryo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimulationSogaku = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimulationGroup = new IgRibbon.ButtonTool();
        /// <summary>
        /// comShukeiGroupRef acts only through shukeiGroupRef_Click, shared with the keyed
        /// toolShukeiGroupRef.
        /// </summary>
        internal IgRibbon.ButtonTool comShukeiGroupRef = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSaiShukei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopyMototei = new IgRibbon.ButtonTool();
        /// <summary>
        /// comCopyMototei and the four items of this menu all bind CmdIkatsu, and the parameter
        /// chooses the copy. The button passes PrmCopyMototei; the items pass
        /// PrmCopyMototei_FromKakutei, _FromSagyo1, _ToSagyo2 or _SpcToSpc. comCopyTaniBikou also
        /// uses CmdIkatsu, with PrmCopyTaniBikou.
        /// </summary>
        internal IgRibbon.MenuTool comCopyMototei_Zennomex_CS = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comCopyMototei_FromKakutei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopyMototei_FromSagyo1 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopyMototei_ToSagyo2 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopyMototei_SpcToSpc = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCopyTaniBikou = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comReturnKakeritsu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comClearMototei = new IgRibbon.ButtonTool();
        /// <summary>
        /// comAutoSetTankaMaster, comRemoveComma and comMeisaiTotal go through CmdComFunc with
        /// PrmUpdateTankaJido, PrmDeleteComma and PrmMeisaiAddUp. comConvMinus instead binds its
        /// own CmdMinusCnv without a parameter.
        /// </summary>
        internal IgRibbon.ButtonTool comAutoSetTankaMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comConvMinus = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comRemoveComma = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMeisaiTotal = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comChangeShosuIkatsu = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comDeleteGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The delete buttons use CmdComFunc with PrmDeleteSuryoZero, PrmDeleteCommentP or
        /// PrmDeleteShosuZero. escDelSuryoZero on the esc bulk tab passes the same
        /// PrmDeleteSuryoZero, so it requests the same job.
        /// </summary>
        internal IgRibbon.ButtonTool comDelSuryoZero = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comDelCommentPAll = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comDelShosuZero = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comConvertGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The conversion menu's two items and comCutSpace bind CmdComConv, with PrmComConv32,
        /// PrmComConv20 or PrmComConvSpace as the parameter.
        /// </summary>
        internal IgRibbon.MenuTool comConvMeishoKikaku = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comConvStringTo32 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comConvStringTo20 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comCutSpace = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup genCalGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comGenkaisoCal shows BtnGenkaisoNebikiIkatsuKeisan and binds CmdComFunc with
        /// PrmGenkaisoNebikiIkatsuKeisan. comzeroCheck binds CmdComFunc with PrmZeroCheck and shows
        /// BtnZeroCheck.
        /// </summary>
        internal IgRibbon.ButtonTool comGenkaisoCal = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comTankaSetDispGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comTankaSetDisp = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup zeroCheckGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comzeroCheck = new IgRibbon.ButtonTool();

        // com：オプション
        internal IgRibbon.RibbonTabItem comOptionTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comMasterEntryGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comEntryGakushuMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comEntryTaniHenkanMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comBukenSetei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comHyoshiKagami = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMstBango = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMstTani = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMstHasu = new IgRibbon.ButtonTool();
        /// <summary>
        /// comMstKyouryokuGyousha has no esc counterpart; it binds CmdShowChild with
        /// PrmMstKyouryokuGyousha. loginInf in kakuninGroup does the same with PrmLoginInf and
        /// shows BtnLoginInf.
        /// </summary>
        internal IgRibbon.ButtonTool comMstKyouryokuGyousha = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comLengthSettingGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool comMeihoLength = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool comMeisho20 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comMeisho32 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comMeisho64 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.MenuTool comTekiyoLength = new IgRibbon.MenuTool();
        internal IgRibbon.RadioButtonTool comTekiyo20 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comTekiyo28 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comTekiyo32 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.RadioButtonTool comTekiyo64 = new IgRibbon.RadioButtonTool();
        internal IgRibbon.LabelTool comFusenColor1 = new IgRibbon.LabelTool();
        internal IgRibbon.LabelTool comFusenColor2 = new IgRibbon.LabelTool();
        internal IgRibbon.RibbonGroup comDispOnOffGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ToggleButtonTool comKaiPageLine = new IgRibbon.ToggleButtonTool();
        /// <summary>
        /// comHasuChoseiDisplay and comShitamitusmoriHasuChoseiDisplay share
        /// CmdCheckHasuChoseiDisplay, the caption path BtnHasuChoseiDisplay and the two-way state
        /// IsCheckHasuChoseiDisplay, so both follow one view-model flag. Of the two, only
        /// comShitamitusmoriHasuChoseiDisplay also subscribes toggleFocus_Click.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comHasuChoseiDisplay = new IgRibbon.ToggleButtonTool();
        /// <summary>
        /// The two link toggles bind CmdRendo with PrmTaniRendo or PrmBikoRendo. They also bind
        /// IsChecked two-way to IsTaniRendo or IsBikoRendo, and subscribe toggleFocus_Click to
        /// Click.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comTaniRendo = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comBikoRendo = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup grpHoteifukuri = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comHoteifukuri binds CmdHoteiFukuri with no parameter and shows BtnHoteiFukuri in
        /// grpHoteifukuri, captioned TxtHoteiFukuri.
        /// </summary>
        internal IgRibbon.ButtonTool comHoteifukuri = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup kakuninGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool loginInf = new IgRibbon.ButtonTool();

        // com：参照
        internal IgRibbon.RibbonTabItem comReferenceTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comSentakuGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comKamokuSentaku = new IgRibbon.ButtonTool();
        internal IgRibbon.MenuTool comMasterReference = new IgRibbon.MenuTool();
        /// <summary>
        /// The master-reference items bind CmdShowChild with PrmMst parameters, for example
        /// PrmMstBui for comBuiMaster and PrmMstGaibuTanka for comGaibuTankaMaster.
        /// comRegistTankaMaster sits beside the menu rather than in it and goes through CmdComFunc
        /// with PrmRegistTanka.
        /// </summary>
        internal IgRibbon.ButtonTool comBuiMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comZairyoMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKikakuMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comBubunMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comTypeMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comHeyaMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comTankaMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comGaibuTankaMaster = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comRegistTankaMaster = new IgRibbon.ButtonTool();

        // com：下見積
        internal IgRibbon.RibbonTabItem comShitamitsumoriTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comShitamitusmoriGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Every tool on comShitamitsumoriTab binds CmdShitaMitFunc and is told apart by its
        /// parameter. comGyoshaMitsuHikaku, comMitsumoriReturn and comKamokubetsuGyoshaMitsuHikaku
        /// all pass PrmGyoshaHikaku. Going into and coming back from the comparison is therefore
        /// the same request, and the view model decides which applies.
        /// </summary>
        internal IgRibbon.ButtonTool comGyoshaMitsuHikaku = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMitsumoriReturn = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMitsuIraiOutput = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKakeritsuHenshu = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comGyoshaGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comTakeInMitsuFile = new IgRibbon.ButtonTool();
        /// <summary>
        /// Several parameters here differ from their field names. comGyoshaSave passes
        /// PrmGyoshaRegist, comTankaSaiyo passes PrmGyoshaSaiyo, comSaiyoDel passes
        /// PrmGyoshaSaiyoCancel, comTakeInMitsuFile passes PrmFileInput, and comMitsuHikakuExcel
        /// passes PrmHikakuOutput.
        /// </summary>
        internal IgRibbon.ButtonTool comGyoshaSave = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comRateChange = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comTankaSaiyo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSaiyoDel = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comGyoshaClear = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comMitsuHikakuExcel = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comGyoshaTaisho = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comGyoshaSearch = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSateiHikakuGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSateiHikaku = new IgRibbon.ButtonTool();

        // com：下見積表示
        internal IgRibbon.RibbonTabItem comShitamitsumoriDispTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comShitamitusmoriDispGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// This width reset goes through CmdShitaMitFunc with PrmSpreadDefaultWidthShitamitsumori,
        /// not through CmdSpreadDefaultWidth like the esc and com view-tab buttons. Its caption
        /// path is BtnSpreadDefaultWidthShitamitsumori.
        /// </summary>
        internal IgRibbon.ButtonTool comSpreadDefaultWidthShitamitsumori = new IgRibbon.ButtonTool();
        internal IgRibbon.ToggleButtonTool comShitamitusmoriHasuChoseiDisplay = new IgRibbon.ToggleButtonTool();

        // com：科目別
        internal IgRibbon.RibbonTabItem comKamokubetsuTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comKamokuChangeGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comKamokubetsu and comKamokubetsuReturn both pass PrmKamokuTransition to
        /// CmdKamokubetsuFunc. The tab's two check buttons use the same command with
        /// PrmKamokuCheckTanka and PrmKamokuCheckSuryo.
        /// </summary>
        internal IgRibbon.ButtonTool comKamokubetsu = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokubetsuReturn = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comKamokuEditGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Undo and redo here bind the same CmdUndo and CmdRedo as every other tab. Cut, copy and
        /// paste use their own CmdKamokuEdit, with PrmKamokuCut, PrmKamokuCopy or PrmKamokuPaste.
        /// </summary>
        internal IgRibbon.ButtonTool comKamokuUndo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuRedo = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuCut = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuCopy = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuPaste = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comKamokuMeisaiGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comKamokuCheckTanka = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuCheckSuryo = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comKamokuCursorGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.MenuTool comKamokuMoveCursor = new IgRibbon.MenuTool();
        /// <summary>
        /// The five Kamoku cursor toggles run the same handlers as the first five com cursor
        /// toggles. A change to moveTanka_Click, for example, changes comMoveTanka,
        /// comKamokuMoveTanka and toolMoveTanka together. The last three moves of the com menu have
        /// no counterpart here.
        /// </summary>
        internal IgRibbon.ToggleButtonTool comKamokuMoveHorizontal = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comKamokuMoveVertical = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comKamokuMoveSuryoTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comKamokuMoveTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ToggleButtonTool comKamokuMoveUninputtedTanka = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.RibbonGroup comKamokuViewGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ToggleButtonTool comKamokuFixWindowFrmOnOff = new IgRibbon.ToggleButtonTool();
        internal IgRibbon.ButtonTool comKamokuWindowNewOpen = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuSayuAlignment = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuJogeAlignment = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comKamokuUpdateGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comKamokuWarikake binds CmdKamokuUpdate with PrmKamokuWarikake. comWarikake on the
        /// detail tab uses CmdComFunc with PrmWarikake, although both show BtnWarikake.
        /// </summary>
        internal IgRibbon.ButtonTool comKamokuWarikake = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comKamokuFusenGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.LabelTool comKamokuFusenColor1 = new IgRibbon.LabelTool();
        internal IgRibbon.LabelTool comKamokuFusenColor2 = new IgRibbon.LabelTool();
        internal IgRibbon.RibbonGroup comKamokuSimuGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The two Kamoku simulation items bind CmdSimulationFunc with PrmSimulationKamokuTanka and
        /// PrmSimulationKamokuSougaku. This menu has two items against comSimulationMenu's three.
        /// </summary>
        internal IgRibbon.MenuTool comKamokuSimulationMenu = new IgRibbon.MenuTool();
        internal IgRibbon.ButtonTool comKamokuSimulationTanka = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokuSimulationSogaku = new IgRibbon.ButtonTool();

        // com：科目別下見積
        internal IgRibbon.RibbonTabItem comKamokubetsuShitaMitsumoriTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comKamokubetsuShitamitsumoriGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comKamokubetsuGyoshaMitsuHikaku = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comKamokubetsuMitsuIraiOutput = new IgRibbon.ButtonTool();

        // com：ヘルプ
        internal IgRibbon.RibbonTabItem comHelpTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comHelpGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comKeySosa = new IgRibbon.ButtonTool();
        /// <summary>
        /// faq sits in comHelpGroup after comKeySosa, runs faq_Click and shows BtnFaq. The esc help
        /// group has no counterpart.
        /// </summary>
        internal IgRibbon.ButtonTool faq = new IgRibbon.ButtonTool();

        // com：シミュレーション
        internal IgRibbon.RibbonTabItem comSimulationTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comSimGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comSimMitsumoriReturn shows BtnMitsumoriReturn like comMitsumoriReturn, but it binds
        /// CmdSimulationFunc with PrmSimulationReturn. The shared caption does not mean a shared
        /// action.
        /// </summary>
        internal IgRibbon.ButtonTool comSimMitsumoriReturn = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimEditGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSimCut = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimCopy = new IgRibbon.ButtonTool();
        /// <summary>
        /// Despite its name, comSimPasteSplit is a plain ButtonTool, not a menu. It binds
        /// CmdSimulationSpreadEdit with PrmSimulationSpreadPaste and shows BtnPaste. The other
        /// spread-edit buttons use the same command with the Cut, Copy, Clear or Delete parameter.
        /// </summary>
        internal IgRibbon.ButtonTool comSimPasteSplit = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimClear = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimDelete = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimRowGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// The row buttons and both TnKotei button sets bind CmdSimulationRowFunc. Each Ipan button
        /// passes the same parameter as its plain TnKotei twin; comSimCheckTnKoteiIpan and
        /// comSimCheckTnKotei, for example, both pass PrmSimulationRowCheckTnKotei.
        /// </summary>
        internal IgRibbon.ButtonTool comSimCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimUnCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimSelectAll = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimClearAll = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimTnKoteiGroupIpan = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSimCheckTnKoteiIpan = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimUnCheckTnKoteiIpan = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimSelectAllTnKoteiIpan = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimClearAllTnKoteiIpan = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimExeGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comSimJoken and comSimExecuste share CmdSimulationExeFunc.
        /// PrmSimulationExeFuncDisplayMode and PrmSimulationExeFuncExecuteMode select which mode
        /// the command runs in.
        /// </summary>
        internal IgRibbon.ButtonTool comSimJoken = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimExecuste = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimTnKoteiGroup_Hide = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Their group comSimTnKoteiGroup_Hide shows TxtTankaKotei, the same caption path as
        /// comSimTnKoteiGroupIpan and comSimTnKoteiGroup.
        /// </summary>
        internal IgRibbon.ButtonTool comSim_Hide0 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide1 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide2 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide3 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide4 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide5 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide6 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide7 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide8 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide9 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide10 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide11 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide12 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide13 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide14 = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSim_Hide15 = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comSimTnKoteiGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comSimCheckTnKotei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimUnCheckTnKotei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimSelectAllTnKotei = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comSimClearAllTnKotei = new IgRibbon.ButtonTool();

        // com：単価自動更新
        internal IgRibbon.RibbonTabItem comUpdateTankaJidoTab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comUpdTnJidoGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// Every tool on this tab binds the one command CmdUpdateTankaJidoFunc, and the parameter
        /// alone selects the action, from PrmUpdateTankaJidoFuncReturn to
        /// PrmUpdateTankaJidoFuncShowDigExec.
        /// </summary>
        internal IgRibbon.ButtonTool comUpdTnJidoReturn = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comUpdTnJidoEditGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comUpdTnJidoCut = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoCopy = new IgRibbon.ButtonTool();
        /// <summary>
        /// comUpdTnJidoPasteSplit is a plain button bound to PrmUpdateTankaJidoFuncPaste. The check
        /// buttons reuse the simulation row caption paths: AllCheck shows BtnSelectAll and
        /// AllUnCheck shows BtnClearAll.
        /// </summary>
        internal IgRibbon.ButtonTool comUpdTnJidoPasteSplit = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoClear = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comUpdTnJidoRowGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comUpdTnJidoCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoUnCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoAllCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoAllUnCheck = new IgRibbon.ButtonTool();
        internal IgRibbon.RibbonGroup comUpdTnJidoExeGroup = new IgRibbon.RibbonGroup();
        internal IgRibbon.ButtonTool comUpdTnJidoJoken = new IgRibbon.ButtonTool();
        internal IgRibbon.ButtonTool comUpdTnJidoExecute = new IgRibbon.ButtonTool();

        // com：ワンクリックLCA
        internal IgRibbon.RibbonTabItem comOneClickLCATab = new IgRibbon.RibbonTabItem();
        internal IgRibbon.RibbonGroup comOneClickLCAGroup = new IgRibbon.RibbonGroup();
        /// <summary>
        /// comOneClickLCA binds CmdShowChild with PrmOneClickLCA and shows BtnOneClickLCA, in a
        /// group captioned TxtOneClickLCA.
        /// </summary>
        internal IgRibbon.ButtonTool comOneClickLCA = new IgRibbon.ButtonTool();

        // ステータスバー
        internal SYMETEC_CLIENT_CUSTOM.KStatusBar statusBar = new SYMETEC_CLIENT_CUSTOM.KStatusBar();
        /// <summary>
        /// statusPath is a plain StatusBarItem; the other four are a KProgressBar and KLabels.
        /// InitializeStatusBar adds all five to statusBar, and InitializeComponent then assigns
        /// statusBar to ribbonHost.StatusBar.
        /// </summary>
        internal System.Windows.Controls.Primitives.StatusBarItem statusPath = new System.Windows.Controls.Primitives.StatusBarItem();
        internal SYMETEC_CLIENT_CUSTOM.KProgressBar statusProgress = new SYMETEC_CLIENT_CUSTOM.KProgressBar();
        internal SYMETEC_CLIENT_CUSTOM.KLabel statusSumValue = new SYMETEC_CLIENT_CUSTOM.KLabel();
        internal SYMETEC_CLIENT_CUSTOM.KLabel statusUwagakiMode = new SYMETEC_CLIENT_CUSTOM.KLabel();
        internal SYMETEC_CLIENT_CUSTOM.KLabel statusKaiPage = new SYMETEC_CLIENT_CUSTOM.KLabel();

        // ドックマネージャ
        internal IG_CLIENT_CUSTOM.KDockManager docManager = new IG_CLIENT_CUSTOM.KDockManager();
        /// <summary>
        /// docHost, splitPane, tabPane and baseBukenPane form the fixed start of the dock tree that
        /// InitializeDockManager assembles. docManager holds it and becomes ribbonHost.Content.
        /// tabPane is the group whose SelectionChanged is watched.
        /// </summary>
        internal IgDock.DocumentContentHost docHost = new IgDock.DocumentContentHost();
        internal IgDock.SplitPane splitPane = new IgDock.SplitPane();
        internal IgDock.TabGroupPane tabPane = new IgDock.TabGroupPane();
        internal IgDock.ContentPane baseBukenPane = new IgDock.ContentPane();
        /// <summary>
        /// Field initializers run before InitializeComponent, so baseBuken already exists when
        /// InitializeDockManager makes it the Content of baseBukenPane.
        /// </summary>
        internal E010_MitsumoriPanel baseBuken = new E010_MitsumoriPanel();

        /// <summary>
        /// 画面レイアウト構築
        /// </summary>
        public void InitializeComponent()
        {
            Loaded += KXamRibbonWindow_Loaded;
            Closing += MitViewer_ClosingAsync;
            Activated += KXamRibbonWindow_Activated;
            PreviewKeyDown += E010_010_PreviewKeyDown;
            KeyDown += E010_010_KeyDown;

            Resources.Add("vmMit", vmMit);
            InitializeResourceTools();

            InitializeRibbon();
            InitializeEscTabs();
            InitializeComTabs();
            InitializeStatusBar();
            InitializeDockManager();

            ribbonHost.Ribbon = ribbon;
            ribbonHost.StatusBar = statusBar;
            ribbonHost.Content = docManager;
            Content = ribbonHost;

            AttachToolEvents();
            AttachToolCaptions();
        }

        /// <summary>
        /// リソース定義のツール
        /// </summary>
        private void InitializeResourceTools()
        {
            // Each tool stored under a key here is a separate instance from the same-named field,
            // with its own Click handler. ResourceDictionary.Add throws on a duplicate key, so
            // every key in this method must be unique.
            Resources.Add("toolPanelOpen", CreateButtonTool(panelOpen_Click));
            // toolPanelOpen and toolClose reuse the handlers of panelOpen and appClose under their
            // own string keys. The loop at the end of this method looks each key up again, so a
            // key renamed in only one of the two places makes Resources[key] return null, and the
            // SetBinding call then throws.
            Resources.Add("toolClose", CreateButtonTool(close_Click));

            // No items are added to this menu here. Its Opening handler is shared with
            // escPasteSplit and comPasteSplit, so all three paste menus go through
            // RibbonPasteSplit_Opening.
            IgRibbon.MenuTool pasteSplit = new IgRibbon.MenuTool();
            pasteSplit.Opening += RibbonPasteSplit_Opening;
            // There is no Create helper for menus because each helper subscribes Click. The
            // MenuTool is therefore built and given its Opening handler by hand before it is
            // stored.
            Resources.Add("toolPasteSplit", pasteSplit);

            // This shares escKyochoEdit_Click with the escKyocho field, so both tools run the same
            // handler.
            Resources.Add("toolKyocho", CreateToggleButtonTool(escKyochoEdit_Click));
            // The handler passed here decides what the keyed tool does, and its caption pair in
            // the table below decides what it shows. The key string is the only link between the
            // two, so renaming a key means changing it in both places.
            Resources.Add("toolRegistViewColumnPattern", CreateButtonTool(registViewColumnPattern_Click));
            Resources.Add("toolTreeFloat", CreateButtonTool(treeFloat_Click));
            // CreateToggleButtonTool is used where the field counterpart is a ToggleButtonTool, so
            // the keyed copy keeps a checked state of its own between clicks. Handlers named with
            // _Checked are still subscribed to Click.
            Resources.Add("toolMeisaiIchiranHyoji", CreateToggleButtonTool(escMeisaiIchiranHyoji_Checked));
            // The keyed toggles keep their own IsChecked. The two-way state bindings in
            // AttachToolCommands go to the field tools, escNarabeKae to IsNarabeKae for example,
            // so a keyed copy's checked look comes only from its own clicks.
            Resources.Add("toolNarabeKae", CreateToggleButtonTool(escNarabeKae_Checked));
            Resources.Add("toolMeisaiUndoRedoEnable", CreateToggleButtonTool(escMeisaiUndoRedoEnable_Checked));
            Resources.Add("toolGaibuTorikomiEdit", CreateToggleButtonTool(escGaibuTorikomiEdit_Click));
            Resources.Add("toolNarabeKaeSettei", CreateButtonTool(escNarabeKaeSettei_Click));
            Resources.Add("toolNotInputSetting", CreateButtonTool(notInputSetting_Click));
            // The eight cursor-move keys map one to one onto the com cursor toggles and their
            // handlers, in the same order as comMoveCursor lists them.
            Resources.Add("toolMoveHorizontal", CreateToggleButtonTool(moveHorizontal_Click));
            Resources.Add("toolMoveVertical", CreateToggleButtonTool(moveVertical_Click));
            Resources.Add("toolMoveSuryoTanka", CreateToggleButtonTool(moveSuryoTanka_Click));
            Resources.Add("toolMoveTanka", CreateToggleButtonTool(moveTanka_Click));
            Resources.Add("toolMoveUninputtedTanka", CreateToggleButtonTool(moveUninputtedTanka_Click));
            Resources.Add("toolMoveUpperSuryoTanka", CreateToggleButtonTool(moveUpperSuryoTanka_Click));
            Resources.Add("toolMoveUnderSuryoTanka", CreateToggleButtonTool(moveUnderSuryoTanka_Click));
            Resources.Add("toolMoveUpperAll", CreateToggleButtonTool(moveUpperAll_Click));
            // This uses the same handler as toolMoveVertical, so both resource tools trigger
            // moveVertical_Click.
            Resources.Add("toolMoveVerticalOnOff", CreateToggleButtonTool(moveVertical_Click));
            Resources.Add("toolFixWindowFrmOnOff", CreateToggleButtonTool(fixWindowFrmOnOff_Click));
            // The helper decides the instance's type, and CaptionPropertyOf later picks the
            // caption property from that type. toolWindowNewOpen therefore gets
            // ButtonTool.CaptionProperty, while toolFixWindowFrmOnOff above gets
            // ToggleButtonTool.CaptionProperty.
            Resources.Add("toolWindowNewOpen", CreateButtonTool(windowNewOpen_Click));
            Resources.Add("toolTaihiScrollOnOff", CreateToggleButtonTool(TaihiScrollOnOff_Click));
            Resources.Add("toolKyouryokuGyoushaOnOff", CreateToggleButtonTool(KyouryokuGyoushaOnOff_Click));
            // toolCallBukenHikakuData pairs with the caption path BtnShowBh, the same path as
            // mCallBukenHikakuData, and runs the same CallBukenHikakuDataBtnClick.
            Resources.Add("toolCallBukenHikakuData", CreateButtonTool(CallBukenHikakuDataBtnClick));
            Resources.Add("toolCheckTanka", CreateButtonTool(checkTanka_Click));
            Resources.Add("toolCheckSuryo", CreateButtonTool(checkSuryo_Click));
            Resources.Add("toolShukeiGroupRef", CreateButtonTool(shukeiGroupRef_Click));
            // Only the Auto and Hide modes get resource tools. The Manual and Off radio tools have
            // no handler attached in this file.
            Resources.Add("toolUwagakiModeAuto", CreateRadioButtonTool(escUwagakiModeAuto_Click));
            // CreateRadioButtonTool is used only for these two keys. The tools it returns take
            // RadioButtonTool.CaptionProperty, bound to BtnUpdateAuto and BtnUpdateHide.
            Resources.Add("toolUwagakiModeHide", CreateRadioButtonTool(escUwagakiModeHide_Click));
            Resources.Add("toolBuzaiUpdate1", CreateToggleButtonTool(buzaiUpdate1_Click));
            Resources.Add("toolBuzaiUpdate2", CreateToggleButtonTool(buzaiUpdate2_Click));
            Resources.Add("toolBuzaiUpdate3", CreateToggleButtonTool(buzaiUpdate3_Click));
            Resources.Add("toolBuzaiUpdate4", CreateToggleButtonTool(buzaiUpdate4_Click));
            Resources.Add("toolBuzaiUpdate5", CreateToggleButtonTool(buzaiUpdate5_Click));
            Resources.Add("toolSameBukenReference", CreateButtonTool(sameBukenReference_Click));
            Resources.Add("toolOtherBukenReference", CreateButtonTool(otherBukenReference_Click));
            // These four toggles have separate keys but all run toggleFocus_Click, which also
            // handles the page-line, unit-link, note-link and rounding-display toggles.
            Resources.Add("toolToggleFocus1", CreateToggleButtonTool(toggleFocus_Click));
            Resources.Add("toolToggleFocus2", CreateToggleButtonTool(toggleFocus_Click));
            Resources.Add("toolToggleFocus3", CreateToggleButtonTool(toggleFocus_Click));
            Resources.Add("toolToggleFocus4", CreateToggleButtonTool(toggleFocus_Click));
            // toolKeySosa and toolFaq are the last keyed tools. They run the help handlers shared
            // with escKeySosa, comKeySosa and faq.
            Resources.Add("toolKeySosa", CreateButtonTool(keySosa_Click));
            Resources.Add("toolFaq", CreateButtonTool(faq_Click));

            // Each tool's caption is the MitViewModel text createDicFunc (.RibbonFunctionKeys) pairs with its key for the favourites
            // tab, else the text the same-named field tool of the same handler shows (AttachToolCaptions). The path
            // resolves once setOkiniiriRibbon (.ClearFormula) puts the tool in a group of the ribbon, whose DataContext is
            // MitViewModel. The toolToggleFocus keys have neither and stay without caption.
            foreach (var (key, caption) in new (string, string)[] {
                ("toolPanelOpen", "BtnPanelOpen"), ("toolClose", "BtnClose"), ("toolPasteSplit", "BtnPasteOrInsRow"), ("toolKyocho", "BtnKyocho"),
                ("toolRegistViewColumnPattern", "BtnRegistViewColumnPattern"), ("toolTreeFloat", "BtnTreeFloat"),
                ("toolMeisaiIchiranHyoji", "BtnMeisaiIchiranHyoji"), ("toolNarabeKae", "BtnNarabeKae"),
                ("toolMeisaiUndoRedoEnable", "BtnMeisaiUndoRedoEnable"), ("toolGaibuTorikomiEdit", "BtnGaibuLock"),
                ("toolNarabeKaeSettei", "BtnNarabeKaeSettei"), ("toolNotInputSetting", "BtnNotInputSetting"),
                ("toolMoveHorizontal", "BtnMoveHorizontal"), ("toolMoveVertical", "BtnMoveVertical"), ("toolMoveSuryoTanka", "BtnMoveSuryoTanka"),
                ("toolMoveTanka", "BtnMoveTanka"), ("toolMoveUninputtedTanka", "BtnMoveUninputtedTanka"),
                ("toolMoveUpperSuryoTanka", "BtnMoveUpperSuryoTanka"), ("toolMoveUnderSuryoTanka", "BtnMoveUnderSuryoTanka"),
                ("toolMoveUpperAll", "BtnMoveUpperAll"), ("toolMoveVerticalOnOff", "BtnMoveVerticalOnOff"),
                ("toolFixWindowFrmOnOff", "BtnFixWindowFrmOnOff"), ("toolWindowNewOpen", "BtnWindowNewOpen"),
                ("toolTaihiScrollOnOff", "BtnTaihiScrollOnOff"), ("toolKyouryokuGyoushaOnOff", "BtnKyouryokuGyoushaOnOff"),
                ("toolCallBukenHikakuData", "BtnShowBh"), ("toolCheckTanka", "BtnCheckTanka"), ("toolCheckSuryo", "BtnCheckSuryo"),
                ("toolShukeiGroupRef", "BtnShukeiGroupRef"), ("toolUwagakiModeAuto", "BtnUpdateAuto"), ("toolUwagakiModeHide", "BtnUpdateHide"),
                ("toolBuzaiUpdate1", "BtnBuzaiUpdate1"), ("toolBuzaiUpdate2", "BtnBuzaiUpdate2"), ("toolBuzaiUpdate3", "BtnBuzaiUpdate3"),
                ("toolBuzaiUpdate4", "BtnBuzaiUpdate4"), ("toolBuzaiUpdate5", "BtnBuzaiUpdate5"),
                ("toolSameBukenReference", "BtnSameBukenReference"), ("toolOtherBukenReference", "BtnOtherBukenReference"),
                ("toolKeySosa", "BtnKeySosa"), ("toolFaq", "BtnFaq") })
            {
                // The cast relies on every key in the table having been added above. A missing key
                // yields null from the indexer, and a stored value that is not a FrameworkElement
                // throws InvalidCastException here. For ("toolClose", "BtnClose"), the lookup
                // returns the ButtonTool built with close_Click.
                var tool = (FrameworkElement)Resources[key];
                // CaptionPropertyOf picks the property from the tool's type: toolKyocho, a
                // ToggleButtonTool, gets ToggleButtonTool.CaptionProperty, and toolPasteSplit, a
                // MenuTool, gets MenuToolBase.CaptionProperty. The Binding has no Source, so it
                // reads from whatever DataContext the tool inherits.
                tool.SetBinding(CaptionPropertyOf(tool), new Binding(caption));
            }
        }

        /// <summary>
        /// クイックアクセスツールバー・アプリケーションメニュー・検索
        /// </summary>
        private void InitializeRibbon()
        {
            // Items appear in the order they are added. Each placeholder is a separate instance
            // and can have only this one parent.
            AddItems(ribbon.QuickAccessToolbar, quickSave, quickUndo, quickRedo, quickUpperNode, quickLowerNode,
                quickPrevNode, quickNextNode, quickKamokuSaimoku, quickBuzaiSentaku);
            // Each placeholder shows and clicks the tool of the same job, which it names by the tool's Id; the tool's
            // caption is the text setWindowText puts in MitViewModel (the window's DataContext) for that job.
            foreach (var (quick, tool, id, caption) in new (IgRibbon.QatPlaceholderTool, IgRibbon.ButtonTool, string, string)[] {
                (quickSave, appSave, "save", "BtnSave"), (quickUndo, commonUndo, "undo", "BtnUndo"), (quickRedo, commonRedo, "redo", "BtnRedo"),
                (quickUpperNode, commonUpperNode, "upperNode", "BtnJoiKaiso"), (quickLowerNode, commonLowerNode, "lowerNode", "BtnKaiKaiso"),
                (quickPrevNode, commonPrevNode, "prevNode", "BtnPrevKaiso"), (quickNextNode, commonNextNode, "nextNode", "BtnNextKaiso"),
                (quickKamokuSaimoku, commonKamokuSentaku, "kamokuSaimoku", "BtnKamokuSentaku"),
                (quickBuzaiSentaku, commonBuzaiSentaku, "buzaiSentaku", "BtnBuzaiSentaku") })
            {
                // The chained assignment sets quick.TargetId first and then copies the same string
                // into tool.Id. For the first row, quickSave.TargetId and appSave.Id both become
                // "save", and that shared string is the only thing linking the placeholder to its
                // tool.
                tool.Id = quick.TargetId = id;
                // Only the target tool's caption is bound. ButtonTool.CaptionProperty is used
                // directly, without CaptionPropertyOf, because the tuple types the second element
                // as ButtonTool; a target of another tool type would not compile in this table.
                tool.SetBinding(IgRibbon.ButtonTool.CaptionProperty, new Binding(caption));
            }

            // veSeparator sits before veanken, so the menu shows a divider ahead of the last group
            // of entries.
            AddItems(appMenu, appSave, appNameSave, panelOpen, samePanelOpen, appHyoshiKagami, appPrintMitsumori,
                appPrintExcel, appSokatsuHyo, appCodeShukeiBukenSakusei, appOutputCompass, appOutputBcs, appOutputRncp,
                appOutputExcel, appOutputCompassCsv, appExcelOutputTeisyutsu, appExcelOutputShanai,
                appReuptakeExcelOutput, appReuptakeExcelInput, veSeparator, veanken, appOutputGACCI, appClose);
            // The menu is attached to the ribbon only after it has been filled.
            ribbon.ApplicationMenu = appMenu;

            // The input box is added before the button, which places it to the button's left.
            searchArea.Children.Add(searchInput);
            searchArea.Children.Add(search);
            // The search area sits in the tab item area toolbar, so it stays visible whichever tab
            // is selected.
            ribbon.TabItemAreaToolbar.Items.Add(searchArea);

            // Tabs are shown in the order they are added, so the common tab comes first, then the
            // esc tabs, then the com tabs.
            ribbon.Tabs.Add(commonTab);
            // commonTab gets a single group, so all eight common buttons appear together on the
            // first tab.
            AddGroups(commonTab, commonGroup);
            AddItems(commonGroup, commonUndo, commonRedo, commonKamokuSentaku, commonBuzaiSentaku,
                commonUpperNode, commonLowerNode, commonPrevNode, commonNextNode);
        }

        /// <summary>
        /// escタブ
        /// </summary>
        private void InitializeEscTabs()
        {
            // お気に入り
            ribbon.Tabs.Add(escOkiniiriTab);
            // Each esc tab follows the same three steps: add the tab to ribbon.Tabs, attach its
            // groups with AddGroups, then fill each group, and each menu inside it, with AddItems.
            AddGroups(escOkiniiriTab, escOkiniiriGroup);
            AddItems(escOkiniiriGroup, escOkiniiriSetting);

            // ファイル
            ribbon.Tabs.Add(escFileTab);
            AddGroups(escFileTab, escAttachFileGroup);
            AddItems(escAttachFileGroup, escUpload, escFileTable);

            // 編集
            ribbon.Tabs.Add(escEditTab);
            // Groups are laid out left to right in the order given here.
            AddGroups(escEditTab, escEditGroup, escRowGroup, escTekiyoGroup, escSearchReplaceGroup,
                escSettingGroup, escKakoHachuKyochoGroup);
            // escPasteSplit goes in the group first and receives its items on the next line. Each
            // tool instance may be added to only one parent.
            AddItems(escEditGroup, escUndo, escRedo, escCut, escCopy, escPasteSplit);
            // The four paste tools go into escPasteSplit's Items, so they appear as entries of its
            // drop-down. RibbonPasteSplit_Opening runs as that drop-down opens.
            AddItems(escPasteSplit, escPaste, escPasteKaisu, escPasteMinus, escPastePrv);
            AddItems(escRowGroup, escAddRowMenu, escDelRowMenu);
            // The row menus are filled after the previous line has put them in escRowGroup. The
            // order of their items becomes the drop-down order.
            AddItems(escAddRowMenu, escAddRow, escAddRowKei, escAddRowComment);
            AddItems(escDelRowMenu, escDelRowChild, escDelRowCurrent, escDelRow);
            AddItems(escTekiyoGroup, escAddTekiyo, escDelTekiyo);
            AddItems(escSearchReplaceGroup, escSearchReplace);
            AddItems(escSettingGroup, escDetailSetting);
            // escKyocho, a ToggleButtonTool, shares the group with the plain button
            // escHanyoKensaku. AddItems takes object parameters, so tools of mixed types can go in
            // one call.
            AddItems(escKakoHachuKyochoGroup, escHanyoKensaku, escKyocho);

            // 表示
            ribbon.Tabs.Add(escViewTab);
            AddGroups(escViewTab, escSortFilterGroup, escColumnInfoGroup, escTreeGroup, escViewTypeGroup,
                escGaibuTorikomiEditGroup, escViewWindowGroup);
            AddItems(escSortFilterGroup, escFilterOnOff, escSortOnOff);
            AddItems(escColumnInfoGroup, escRegistViewColumnPattern, escSpreadDefaultWidth);
            AddItems(escTreeGroup, escTreeFloat, escTreeTomei);
            // escViewTypeGroup holds the view-type menu and the escAutoAdjust toggle. The three
            // view-type radios sit inside the menu, not directly in the group.
            AddItems(escViewTypeGroup, escViewTypeMenu, escAutoAdjust);
            // Radio tools inside the same menu make up one selection set, so only one view type is
            // checked at a time.
            AddItems(escViewTypeMenu, escViewBySingle, escViewByTekiyo, escViewByMulti);
            AddItems(escGaibuTorikomiEditGroup, escGaibuTorikomiEdit);
            // escMoveVerticalOnOff is the only cursor tool on the esc side. The full set of cursor
            // moves exists only in the com menu comMoveCursor.
            AddItems(escViewWindowGroup, escMoveVerticalOnOff, escFixWindowFrmOnOff, escWindowNewOpen,
                escSayuAlignment, escJogeAlignment);

            // 一括
            ribbon.Tabs.Add(escIkatsuTab);
            AddGroups(escIkatsuTab, escIkatsuGroup, escTakeDataGroup);
            // The symbol menu is fourth in escIkatsuGroup, so its drop-down sits between
            // escIkatsuSort and escSaiShukei.
            AddItems(escIkatsuGroup, escIkatsuClear, escDelSuryoZero, escIkatsuSort, escUchiwakeKigoMenu,
                escSaiShukei, escChangeShosuIkatsu, escReturnKakeritsu, escSLMitsumoriWarihuri, escIkatsuNebiki,
                escArariShisan);
            AddItems(escUchiwakeKigoMenu, escKigoUpper, escKigoLower, escKigoRomeNum, escKigoFullNum,
                escKigoHalfNum, escKigoAiu, escKigoIroha);
            AddItems(escTakeDataGroup, escTakeDataChange);
            // escTakeDataChange is a MenuTool, so its three clearing entries appear in its
            // drop-down rather than directly in the group.
            AddItems(escTakeDataChange, escDelTakeComment, escClearTakeNormal, escClearTakeErr);

            // 一式物
            ribbon.Tabs.Add(escIshikimonoTab);
            AddGroups(escIshikimonoTab, escIshikimonoGroup, escAutoCalcGroup);
            AddItems(escIshikimonoGroup, escCreateIshikimonoexe, escCreateIshikimono);
            AddItems(escAutoCalcGroup, escAutoCalcOnOff);

            // オプション
            ribbon.Tabs.Add(escOptionTab);
            AddGroups(escOptionTab, escMasterEntryGroup, escLengthSettingGroup, escDispOnOffGroup);
            // The esc master-entry group has eight buttons. The last one,
            // escCharacterRecognitionReapplication, has no com counterpart and binds CmdShowChild
            // with PrmCharacterRecognitionReapplication.
            AddItems(escMasterEntryGroup, escEntryTaniHenkanMaster, escBukenSetei, escHyoshiKagami, escMstBango,
                escMstTani, escMstHasu, escEntryGakushuMaster, escCharacterRecognitionReapplication);
            // Two menus and three colour labels share escLengthSettingGroup, in that order. The
            // labels have no handlers or commands.
            AddItems(escLengthSettingGroup, escMeihoLength, escTekiyoLength, escFusenColor1, escFusenColor2,
                escFusenColor3);
            // The 20, 32 and 64 length options are alternatives within one menu.
            AddItems(escMeihoLength, escMeisho20, escMeisho32, escMeisho64);
            AddItems(escTekiyoLength, escTekiyo20, escTekiyo32, escTekiyo64);
            AddItems(escDispOnOffGroup, escKaiPageLine);

            // 参照
            ribbon.Tabs.Add(escReferenceTab);
            AddGroups(escReferenceTab, escSentakuGroup, escSimulationGroup, escKyoryokugaishaHikakuGroup,
                escBukenReferenceGroup);
            // escMasterReference sits between the two selection buttons, so the group reads
            // escKamokuSentaku, the master menu, then escBuzaiSentaku.
            AddItems(escSentakuGroup, escKamokuSentaku, escMasterReference, escBuzaiSentaku);
            AddItems(escMasterReference, escZairyoMaster, escKikakuMaster);
            AddItems(escSimulationGroup, escSimulationScreen);
            AddItems(escKyoryokugaishaHikakuGroup, escKyoryokugaishaHikakuScreen);
            AddItems(escKyoryokugaishaHikakuScreen, escKyoryokugaishaHikakuScreen_denki,
                escKyoryokugaishaHikakuScreen_eisei, escKyoryokugaishaHikakuScreen_kucho);
            AddItems(escBukenReferenceGroup, escSameBukenReference, escOtherBukenReference);

            // 部材更新
            ribbon.Tabs.Add(escBuzaiUpdateTab);
            AddGroups(escBuzaiUpdateTab, escBuzaiUpdateGroup, escKoumokuSeteiGroup, escBuzaiInsertGroup,
                escMeisaiIchiranGroup, escMeisaiUndoRedoGroup, escDataCheckGroup);
            // escBuzaiInsertOnOff is a menu that holds the four overwrite-mode radio tools added
            // on the next call.
            AddItems(escBuzaiUpdateGroup, escBuzaiInsertOnOff, escBuzaiUpdate1, escBuzaiUpdate2, escBuzaiUpdate3,
                escBuzaiUpdate4, escBuzaiUpdate5, escHaijo);
            // Putting escUwagakiModeAuto through escUwagakiModeOff into escBuzaiInsertOnOff's
            // Items makes them the menu's drop-down entries, listed Auto, Manual, Hide, Off. The
            // statusUwagakiMode label on the status bar is a separate control.
            AddItems(escBuzaiInsertOnOff, escUwagakiModeAuto, escUwagakiModeManual, escUwagakiModeHide,
                escUwagakiModeOff);
            AddItems(escKoumokuSeteiGroup, escKoumokuSeteiMenu, escDataMitsumoriHide);
            AddItems(escKoumokuSeteiMenu, escKoumokuSetei1, escKoumokuSetei2, escKoumokuSetei3, escKoumokuSetei4,
                escKoumokuSetei5);
            AddItems(escMeisaiIchiranGroup, escMeisaiIchiranHyoji, escNarabeKae, escNarabeKaeSettei);
            AddItems(escMeisaiUndoRedoGroup, escMeisaiUndoRedoEnable);
            AddItems(escDataCheckGroup, escDataCheck);

            // ヘルプ
            ribbon.Tabs.Add(escHelpTab);
            AddGroups(escHelpTab, escHelpGroup);
            // The esc help group holds only escKeySosa, while the com help group also carries faq.
            AddItems(escHelpGroup, escKeySosa);
        }

        /// <summary>
        /// comタブ
        /// </summary>
        private void InitializeComTabs()
        {
            // お気に入り
            ribbon.Tabs.Add(comOkiniiriTab);
            // InitializeComTabs runs after InitializeEscTabs, so every com tab is appended after
            // the esc help tab in ribbon.Tabs.
            AddGroups(comOkiniiriTab, comOkiniiriGroup);
            AddItems(comOkiniiriGroup, comOkiniiriSetting);

            // ファイル
            ribbon.Tabs.Add(comFileTab);
            AddGroups(comFileTab, comAttachFileGroup, comSokatsuGroup);
            AddItems(comAttachFileGroup, comUpload, comFileTable);
            AddItems(comSokatsuGroup, comSokatsuHyo);

            // 編集
            ribbon.Tabs.Add(comEditTab);
            AddGroups(comEditTab, comEditGroup, comRowGroup, comTekiyoGroup, comSearchReplaceGroup, comHyoshiGroup,
                comBukenCompareGroup, comUchiwakeKigoGroup);
            // comClear is added after the paste menu, so it is the last tool in the com edit
            // group.
            AddItems(comEditGroup, comUndo, comRedo, comCut, comCopy, comPasteSplit, comClear);
            AddItems(comPasteSplit, comPaste, comPasteKaisu, comPasteMinus, comPastePrv);
            AddItems(comRowGroup, comAddRowMenu, comDelRowMenu);
            AddItems(comAddRowMenu, comAddRow, comAddRowKei, comAddRowComment);
            AddItems(comDelRowMenu, comDelRowChild, comDelRowCurrent, comDelRow);
            AddItems(comTekiyoGroup, comAddTekiyo, comDelTekiyo);
            AddItems(comSearchReplaceGroup, comSearchReplace);
            AddItems(comHyoshiGroup, comCreateHyoshi);
            AddItems(comBukenCompareGroup, comBukenCompare);
            AddItems(comUchiwakeKigoGroup, comUchiwakeKigo);

            // 表示
            ribbon.Tabs.Add(comViewTab);
            // comViewTab has nine groups, more than any other tab here. It ends with
            // henshumode_group, comViewKyouryokuGyoushaGroup and mCallBukenHikakuDataGroup.
            AddGroups(comViewTab, comSortFilterGroup, comColumnInfoGroup, comTreeGroup, comViewTypeGroup,
                comCursorGroup, comViewWindowGroup, henshumode_group, comViewKyouryokuGyoushaGroup,
                mCallBukenHikakuDataGroup);
            AddItems(comSortFilterGroup, comFilterOnOff, comSortOnOff);
            AddItems(comColumnInfoGroup, comRegistViewColumnPattern, comSpreadDefaultWidth);
            AddItems(comTreeGroup, comTreeFloat, comTreeTomei);
            // Six tools share comViewTypeGroup with the view-type menu: the two two-record
            // toggles, the per-vendor pair, the not-input setting button and comAutoAdjust.
            AddItems(comViewTypeGroup, comViewTypeMenu, comViewByTwoRecord, comViewByTwoRecordWork,
                comGyoushabetsu, comGyoushabetsuReturn, comNotInputSetting, comAutoAdjust);
            // The com menu lists Multi first, while the esc menu lists Single first.
            AddItems(comViewTypeMenu, comViewByMulti, comViewBySingle, comViewByTekiyo);
            AddItems(comCursorGroup, comMoveCursor);
            // comMoveCursor is the only item in comCursorGroup, so that group shows as one
            // drop-down holding all eight cursor toggles.
            AddItems(comMoveCursor, comMoveHorizontal, comMoveVertical, comMoveSuryoTanka, comMoveTanka,
                comMoveUninputtedTanka, comMoveUpperSuryoTanka, comMoveUnderSuryoTanka, comMoveUpperAll);
            AddItems(comViewWindowGroup, comFixWindowFrmOnOff, comWindowNewOpen, comSayuAlignment,
                comJogeAlignment, comTaihiScrollOnOff);
            AddItems(henshumode_group, henshumode);
            AddItems(comViewKyouryokuGyoushaGroup, comKyouryokuGyoushaOnOff);
            AddItems(mCallBukenHikakuDataGroup, mCallBukenHikakuData);

            // 属性
            ribbon.Tabs.Add(comAttributeTab);
            AddGroups(comAttributeTab, comAttributeGroup, comRowAttributeGroup, comRowStateGroup);
            AddItems(comAttributeGroup, comAttribute);
            // The row-type toggles are listed in the order they appear in the group.
            AddItems(comRowAttributeGroup, comRowMeisai, comRowCommentC, comRowCommentP, comRowShoshoKei,
                comRowShoKei, comRowKei, comRowChuKei, comRowDaiKei, comRowGoKei, comRowKaiKei, comRowSoKei,
                comRowDaiDaiKei5, comRowDaiDaiKei6, comRowDaiDaiKei7, comRowDaiDaiKei8, comRowDaiDaiKei9,
                comRowSankoKei);
            AddItems(comRowStateGroup, comConsumptionTax, comRowRelationOff, comRowKaiPage, comNoNumber);

            // 明細
            ribbon.Tabs.Add(comMeisaiTab);
            AddGroups(comMeisaiTab, comFormulaGroup, comCheckGroup, comUpdateGroup, comDeleteGroup,
                comConvertGroup, genCalGroup, comTankaSetDispGroup, zeroCheckGroup);
            AddItems(comFormulaGroup, comClearFormula);
            AddItems(comCheckGroup, comCheckTanka, comCheckSuryo);
            // comUpdateGroup mixes plain buttons with two menus, comSimulationMenu and
            // comCopyMototei_Zennomex_CS, placed second and seventh. The next two AddItems calls
            // fill those menus.
            AddItems(comUpdateGroup, comWarikake, comSimulationMenu, comSimulationGroup, comShukeiGroupRef,
                comSaiShukei, comCopyMototei, comCopyMototei_Zennomex_CS, comCopyTaniBikou, comReturnKakeritsu,
                comClearMototei, comAutoSetTankaMaster, comConvMinus, comRemoveComma, comMeisaiTotal,
                comChangeShosuIkatsu);
            AddItems(comSimulationMenu, comSimulationTanka, comSimulationSuryo, comSimulationSogaku);
            AddItems(comCopyMototei_Zennomex_CS, comCopyMototei_FromKakutei, comCopyMototei_FromSagyo1,
                comCopyMototei_ToSagyo2, comCopyMototei_SpcToSpc);
            AddItems(comDeleteGroup, comDelSuryoZero, comDelCommentPAll, comDelShosuZero);
            // comConvMeishoKikaku is a menu holding the 32 and 20 conversions, 32 first.
            // comCutSpace sits directly in the group.
            AddItems(comConvertGroup, comConvMeishoKikaku, comCutSpace);
            AddItems(comConvMeishoKikaku, comConvStringTo32, comConvStringTo20);
            AddItems(genCalGroup, comGenkaisoCal);
            AddItems(comTankaSetDispGroup, comTankaSetDisp);
            // Each of the last three groups on the detail tab holds exactly one button.
            AddItems(zeroCheckGroup, comzeroCheck);

            // オプション
            ribbon.Tabs.Add(comOptionTab);
            AddGroups(comOptionTab, comMasterEntryGroup, comLengthSettingGroup, comDispOnOffGroup, grpHoteifukuri,
                kakuninGroup);
            // The com master-entry group lists comEntryGakushuMaster first, whereas the esc group
            // puts escEntryGakushuMaster near the end. The argument order here alone sets the
            // layout.
            AddItems(comMasterEntryGroup, comEntryGakushuMaster, comEntryTaniHenkanMaster, comBukenSetei,
                comHyoshiKagami, comMstBango, comMstTani, comMstHasu, comMstKyouryokuGyousha);
            AddItems(comLengthSettingGroup, comMeihoLength, comTekiyoLength, comFusenColor1, comFusenColor2);
            AddItems(comMeihoLength, comMeisho20, comMeisho32, comMeisho64);
            // The com name-length menu has a 28 option that the esc menu lacks.
            AddItems(comTekiyoLength, comTekiyo20, comTekiyo28, comTekiyo32, comTekiyo64);
            // comDispOnOffGroup holds four toggles, against the single escKaiPageLine in the esc
            // group.
            AddItems(comDispOnOffGroup, comKaiPageLine, comHasuChoseiDisplay, comTaniRendo, comBikoRendo);
            AddItems(grpHoteifukuri, comHoteifukuri);
            AddItems(kakuninGroup, loginInf);

            // 参照
            ribbon.Tabs.Add(comReferenceTab);
            AddGroups(comReferenceTab, comSentakuGroup);
            AddItems(comSentakuGroup, comKamokuSentaku, comMasterReference, comRegistTankaMaster);
            // comMasterReference holds eight master entries, against the two in
            // escMasterReference.
            AddItems(comMasterReference, comBuiMaster, comZairyoMaster, comKikakuMaster, comBubunMaster,
                comTypeMaster, comHeyaMaster, comTankaMaster, comGaibuTankaMaster);

            // 下見積
            ribbon.Tabs.Add(comShitamitsumoriTab);
            AddGroups(comShitamitsumoriTab, comShitamitusmoriGroup, comGyoshaGroup, comSateiHikakuGroup);
            AddItems(comShitamitusmoriGroup, comGyoshaMitsuHikaku, comMitsumoriReturn, comMitsuIraiOutput,
                comKakeritsuHenshu);
            AddItems(comGyoshaGroup, comTakeInMitsuFile, comGyoshaSave, comRateChange, comTankaSaiyo, comSaiyoDel,
                comGyoshaClear, comMitsuHikakuExcel, comGyoshaTaisho, comGyoshaSearch);
            AddItems(comSateiHikakuGroup, comSateiHikaku);

            // 下見積表示
            ribbon.Tabs.Add(comShitamitsumoriDispTab);
            AddGroups(comShitamitsumoriDispTab, comShitamitusmoriDispGroup);
            AddItems(comShitamitusmoriDispGroup, comSpreadDefaultWidthShitamitsumori,
                comShitamitusmoriHasuChoseiDisplay);

            // 科目別
            ribbon.Tabs.Add(comKamokubetsuTab);
            AddGroups(comKamokubetsuTab, comKamokuChangeGroup, comKamokuEditGroup, comKamokuMeisaiGroup,
                comKamokuCursorGroup, comKamokuViewGroup, comKamokuUpdateGroup, comKamokuFusenGroup,
                comKamokuSimuGroup);
            // comKamokubetsu and comKamokubetsuReturn sit side by side as the first group of
            // comKamokubetsuTab.
            AddItems(comKamokuChangeGroup, comKamokubetsu, comKamokubetsuReturn);
            AddItems(comKamokuEditGroup, comKamokuUndo, comKamokuRedo, comKamokuCut, comKamokuCopy,
                comKamokuPaste);
            AddItems(comKamokuMeisaiGroup, comKamokuCheckTanka, comKamokuCheckSuryo);
            AddItems(comKamokuCursorGroup, comKamokuMoveCursor);
            AddItems(comKamokuMoveCursor, comKamokuMoveHorizontal, comKamokuMoveVertical, comKamokuMoveSuryoTanka,
                comKamokuMoveTanka, comKamokuMoveUninputtedTanka);
            AddItems(comKamokuViewGroup, comKamokuFixWindowFrmOnOff, comKamokuWindowNewOpen,
                comKamokuSayuAlignment, comKamokuJogeAlignment);
            AddItems(comKamokuUpdateGroup, comKamokuWarikake);
            AddItems(comKamokuFusenGroup, comKamokuFusenColor1, comKamokuFusenColor2);
            AddItems(comKamokuSimuGroup, comKamokuSimulationMenu);
            AddItems(comKamokuSimulationMenu, comKamokuSimulationTanka, comKamokuSimulationSogaku);

            // 科目別下見積
            ribbon.Tabs.Add(comKamokubetsuShitaMitsumoriTab);
            AddGroups(comKamokubetsuShitaMitsumoriTab, comKamokubetsuShitamitsumoriGroup);
            // comKamokubetsuShitaMitsumoriTab repeats two jobs of comShitamitsumoriTab
            // (PrmGyoshaHikaku and PrmIraiOutput) through separate tool instances, because each
            // instance can sit under only one group.
            AddItems(comKamokubetsuShitamitsumoriGroup, comKamokubetsuGyoshaMitsuHikaku,
                comKamokubetsuMitsuIraiOutput);

            // ヘルプ
            ribbon.Tabs.Add(comHelpTab);
            AddGroups(comHelpTab, comHelpGroup);
            AddItems(comHelpGroup, comKeySosa, faq);

            // シミュレーション
            ribbon.Tabs.Add(comSimulationTab);
            // comSimulationTab has seven groups. comSimTnKoteiGroup_Hide sits between the execute
            // group and comSimTnKoteiGroup, so its sixteen buttons appear ahead of the last
            // TnKotei group.
            AddGroups(comSimulationTab, comSimGroup, comSimEditGroup, comSimRowGroup, comSimTnKoteiGroupIpan,
                comSimExeGroup, comSimTnKoteiGroup_Hide, comSimTnKoteiGroup);
            AddItems(comSimGroup, comSimMitsumoriReturn);
            AddItems(comSimEditGroup, comSimCut, comSimCopy, comSimPasteSplit, comSimClear, comSimDelete);
            AddItems(comSimRowGroup, comSimCheck, comSimUnCheck, comSimSelectAll, comSimClearAll);
            AddItems(comSimTnKoteiGroupIpan, comSimCheckTnKoteiIpan, comSimUnCheckTnKoteiIpan,
                comSimSelectAllTnKoteiIpan, comSimClearAllTnKoteiIpan);
            AddItems(comSimExeGroup, comSimJoken, comSimExecuste);
            // All sixteen hidden-simulation buttons go into one group. None of them has a handler
            // attached in this file.
            AddItems(comSimTnKoteiGroup_Hide, comSim_Hide0, comSim_Hide1, comSim_Hide2, comSim_Hide3, comSim_Hide4,
                comSim_Hide5, comSim_Hide6, comSim_Hide7, comSim_Hide8, comSim_Hide9, comSim_Hide10, comSim_Hide11,
                comSim_Hide12, comSim_Hide13, comSim_Hide14, comSim_Hide15);
            AddItems(comSimTnKoteiGroup, comSimCheckTnKotei, comSimUnCheckTnKotei, comSimSelectAllTnKotei,
                comSimClearAllTnKotei);

            // 単価自動更新
            ribbon.Tabs.Add(comUpdateTankaJidoTab);
            // comUpdateTankaJidoTab follows the same return, edit, row and execute group layout as
            // the simulation tab, without the TnKotei groups.
            AddGroups(comUpdateTankaJidoTab, comUpdTnJidoGroup, comUpdTnJidoEditGroup, comUpdTnJidoRowGroup,
                comUpdTnJidoExeGroup);
            AddItems(comUpdTnJidoGroup, comUpdTnJidoReturn);
            AddItems(comUpdTnJidoEditGroup, comUpdTnJidoCut, comUpdTnJidoCopy, comUpdTnJidoPasteSplit,
                comUpdTnJidoClear);
            AddItems(comUpdTnJidoRowGroup, comUpdTnJidoCheck, comUpdTnJidoUnCheck, comUpdTnJidoAllCheck,
                comUpdTnJidoAllUnCheck);
            AddItems(comUpdTnJidoExeGroup, comUpdTnJidoJoken, comUpdTnJidoExecute);

            // ワンクリックLCA
            ribbon.Tabs.Add(comOneClickLCATab);
            AddGroups(comOneClickLCATab, comOneClickLCAGroup);
            // comOneClickLCATab is the last tab added, so it ends the ribbon's tab row.
            AddItems(comOneClickLCAGroup, comOneClickLCA);
        }

        /// <summary>
        /// ステータスバー
        /// </summary>
        private void InitializeStatusBar()
        {
            // Status items are shown in the order they are added: path, progress, sum value,
            // overwrite mode, then page break.
            statusBar.Items.Add(statusPath);
            statusBar.Items.Add(statusProgress);
            statusBar.Items.Add(statusSumValue);
            statusBar.Items.Add(statusUwagakiMode);
            // statusKaiPage is added last, after statusUwagakiMode. statusBar joins the window
            // only when InitializeComponent assigns it to ribbonHost.StatusBar.
            statusBar.Items.Add(statusKaiPage);
        }

        /// <summary>
        /// ドックマネージャ
        /// </summary>
        private void InitializeDockManager()
        {
            // The pane tree is built inside-out: panel into pane, pane into tab group, tab group
            // into split pane, split pane into host. The host is assigned to the manager last.
            baseBukenPane.Content = baseBuken;
            // baseBukenPane is the only ContentPane tabPane starts with, so baseBuken is the first
            // panel the dock area shows.
            tabPane.Items.Add(baseBukenPane);
            splitPane.Panes.Add(tabPane);
            docHost.Panes.Add(splitPane);
            // docManager receives its content here, but it joins the window only when
            // InitializeComponent later sets it as ribbonHost.Content.
            docManager.Content = docHost;

            // Handlers are attached after the tree is assembled.
            docManager.ActivePaneChanged += docManager_ActivePaneChanged;
            // The four docManager events and tabPane's SelectionChanged are subscribed once here,
            // with no matching unsubscribe, so they stay attached for the window's lifetime.
            docManager.ToolWindowLoaded += docManager_ToolWindowLoaded;
            docManager.PaneDragOver += docManager_PaneDragOver;
            docManager.PaneDragEnded += docManager_PaneDragEnded;
            // Only the initial tabPane is watched. SelectionChanged on any tab group created later
            // does not reach tabPane_selectchange through this line.
            tabPane.SelectionChanged += tabPane_selectchange;
            // Only the base pane's Closing is hooked here. Panes created later need their own
            // subscription.
            baseBukenPane.Closing += ContentPane_Closing;
        }

        /// <summary>
        /// リボンの表示文字: each tool's and group's caption is the MitViewModel text that setWindowText (and the
        /// code switching a toggle's text) fills for it, read through the window's DataContext as the nine tools
        /// of the quick access toolbar do (InitializeRibbon). The tabs get their headers from setWindowText itself.
        /// </summary>
        private void AttachToolCaptions()
        {
            // The table lists the field tools and groups whose caption is a view-model text, with
            // esc and com twins side by side, and one loop binds them all. The quick access
            // targets and appSave are bound in InitializeRibbon instead; SetBinding on the same
            // property again would simply replace the earlier binding.
            foreach (var (element, caption) in new (FrameworkElement, string)[] {
                // アプリケーションメニュー
                (appNameSave, "BtnNameSave"), (panelOpen, "BtnPanelOpen"), (samePanelOpen, "BtnSamePanelOpen"),
                (appHyoshiKagami, "BtnHyoshiKagami"), (appPrintMitsumori, "BtnPrintMitsumori"), (appPrintExcel, "BtnPrintExcel"),
                (appSokatsuHyo, "BtnSokatsuKgUchiwake"), (appCodeShukeiBukenSakusei, "BtnCodeShukeiBukenSakusei"),
                (appOutputCompass, "BtnDataExportCompass"), (appOutputBcs, "BtnDataExportBcs"), (appOutputRncp, "BtnDataExportRncp"),
                (appOutputExcel, "BtnDataExportExcel"), (appOutputCompassCsv, "BtnDataExportCompassCsv"),
                (appExcelOutputTeisyutsu, "BtnOutputGyoushabetsuExcelTeishutsu"), (appExcelOutputShanai, "BtnOutputGyoushabetsuExcelShanai"),
                (appReuptakeExcelOutput, "BtnExcelReuptakeOutPut"), (appReuptakeExcelInput, "BtnExcelReuptakeInPut"),
                (veanken, "BtnVESearch"), (appOutputGACCI, "BtnDataExportGACCI"), (appClose, "BtnClose"),
                // お気に入り・ファイル
                (escOkiniiriGroup, "TxtOkiniiriSetting"), (comOkiniiriGroup, "TxtOkiniiriSetting"), (escOkiniiriSetting, "BtnOkiniiriSetting"),
                (comOkiniiriSetting, "BtnOkiniiriSetting"), (escAttachFileGroup, "TxtAttachFile"), (comAttachFileGroup, "TxtAttachFile"),
                (escUpload, "BtnUpload"), (comUpload, "BtnUpload"), (escFileTable, "BtnFileTable"), (comFileTable, "BtnFileTable"),
                (comSokatsuGroup, "TxtSokatsuHyo"), (comSokatsuHyo, "BtnSokatsuKgUchiwake"),
                // 編集
                (escEditGroup, "TxtEdit"), (comEditGroup, "TxtEdit"), (escUndo, "BtnUndo"), (comUndo, "BtnUndo"), (escRedo, "BtnRedo"),
                (comRedo, "BtnRedo"), (escCut, "BtnCut"), (comCut, "BtnCut"), (escCopy, "BtnCopy"), (comCopy, "BtnCopy"),
                (escPasteSplit, "BtnPasteOrInsRow"), (comPasteSplit, "BtnPasteOrInsRow"), (escPaste, "BtnPaste"), (comPaste, "BtnPaste"),
                (escPasteKaisu, "BtnPasteKaisu"), (comPasteKaisu, "BtnPasteKaisu"), (escPasteMinus, "BtnPasteMinus"), (comPasteMinus, "BtnPasteMinus"),
                (escPastePrv, "BtnPastePrv"), (comPastePrv, "BtnPastePrv"), (comClear, "BtnClear"), (escRowGroup, "TxtRow"), (comRowGroup, "TxtRow"),
                (escAddRowMenu, "BtnAddRow"), (comAddRowMenu, "BtnAddRow"), (escAddRow, "BtnAddRow"), (comAddRow, "BtnAddRow"),
                (escAddRowKei, "BtnAddRowKei"), (comAddRowKei, "BtnAddRowKei"), (escAddRowComment, "BtnAddRowComment"),
                (comAddRowComment, "BtnAddRowComment"), (escDelRowMenu, "BtnDelRow"), (comDelRowMenu, "BtnDelRow"),
                (escDelRowChild, "BtnDelRowChild"), (comDelRowChild, "BtnDelRowChild"), (escDelRowCurrent, "BtnDelRowCurrent"),
                (comDelRowCurrent, "BtnDelRowCurrent"), (escDelRow, "BtnDelRow"), (comDelRow, "BtnDelRow"), (escTekiyoGroup, "TxtTekiyo"),
                (comTekiyoGroup, "TxtTekiyo"), (escAddTekiyo, "BtnAddTekiyo"), (comAddTekiyo, "BtnAddTekiyo"), (escDelTekiyo, "BtnDelTekiyo"),
                (comDelTekiyo, "BtnDelTekiyo"), (escSearchReplaceGroup, "TxtSearchReplace"), (comSearchReplaceGroup, "TxtSearchReplace"),
                (escSearchReplace, "BtnSearchReplace"), (comSearchReplace, "BtnSearchReplace"), (escSettingGroup, "TxtSetting"),
                (escDetailSetting, "BtnDetailSetting"), (escKakoHachuKyochoGroup, "TxtKakoHachuKyocho"), (escHanyoKensaku, "Btnhanyokensaku"),
                (escKyocho, "BtnKyocho"), (comHyoshiGroup, "TxtHyoshi"), (comCreateHyoshi, "BtnCreateHyoshi"), (comBukenCompareGroup, "TxtHikaku"),
                (comBukenCompare, "BtnBukenCompare"), (comUchiwakeKigoGroup, "TxtUchiKigo"), (comUchiwakeKigo, "BtnUchiwakeKigo"),
                // 表示
                (escSortFilterGroup, "TxtSortFilter"), (comSortFilterGroup, "TxtSortFilter"), (escFilterOnOff, "BtnFilterOnOff"),
                (comFilterOnOff, "BtnFilterOnOff"), (escSortOnOff, "BtnSortOnOff"), (comSortOnOff, "BtnSortOnOff"),
                (escColumnInfoGroup, "TxtColumnInfo"), (comColumnInfoGroup, "TxtColumnInfo"), (escRegistViewColumnPattern, "BtnRegistViewColumnPattern"),
                (comRegistViewColumnPattern, "BtnRegistViewColumnPattern"), (escSpreadDefaultWidth, "BtnSpreadDefaultWidth"),
                (comSpreadDefaultWidth, "BtnSpreadDefaultWidth"), (escTreeGroup, "TxtTree"), (comTreeGroup, "TxtTree"), (escTreeFloat, "BtnTreeFloat"),
                (comTreeFloat, "BtnTreeFloat"), (escTreeTomei, "BtnTreeTomei"), (comTreeTomei, "BtnTreeTomei"), (escViewTypeGroup, "TxtViewType"),
                (comViewTypeGroup, "TxtViewType"), (escViewTypeMenu, "BtnViewType"), (comViewTypeMenu, "BtnViewType"),
                (comViewByTwoRecord, "BtnViewByTwoRecord"), (comViewByTwoRecordWork, "BtnViewByTwoRecordWork"), (comGyoushabetsu, "BtnGyoushabetsu"),
                (comNotInputSetting, "BtnNotInputSetting"), (escAutoAdjust, "BtnAutoAdjust"), (comAutoAdjust, "BtnAutoAdjust"),
                (escGaibuTorikomiEditGroup, "TxtGaibuLock"), (escGaibuTorikomiEdit, "BtnGaibuLock"), (comCursorGroup, "TxtCursor"),
                (comMoveCursor, "BtnMoveCursor"), (comMoveHorizontal, "BtnMoveHorizontal"), (comMoveVertical, "BtnMoveVertical"),
                (comMoveSuryoTanka, "BtnMoveSuryoTanka"), (comMoveTanka, "BtnMoveTanka"), (comMoveUninputtedTanka, "BtnMoveUninputtedTanka"),
                (comMoveUpperSuryoTanka, "BtnMoveUpperSuryoTanka"), (comMoveUnderSuryoTanka, "BtnMoveUnderSuryoTanka"),
                (comMoveUpperAll, "BtnMoveUpperAll"), (escViewWindowGroup, "TxtWindow"), (comViewWindowGroup, "TxtWindow"),
                (escMoveVerticalOnOff, "BtnMoveVerticalOnOff"), (escFixWindowFrmOnOff, "BtnFixWindowFrmOnOff"),
                (comFixWindowFrmOnOff, "BtnFixWindowFrmOnOff"), (escWindowNewOpen, "BtnWindowNewOpen"), (comWindowNewOpen, "BtnWindowNewOpen"),
                (escSayuAlignment, "BtnSayuAlignment"), (comSayuAlignment, "BtnSayuAlignment"), (escJogeAlignment, "BtnJogeAlignment"),
                (comJogeAlignment, "BtnJogeAlignment"), (comTaihiScrollOnOff, "BtnTaihiScrollOnOff"), (henshumode_group, "TxtHenshuOnOff"),
                (henshumode, "BtnHenshuOnOff"), (comKyouryokuGyoushaOnOff, "BtnKyouryokuGyoushaOnOff"), (mCallBukenHikakuDataGroup, "TxtBh"),
                (mCallBukenHikakuData, "BtnShowBh"),
                // 一括・一式物
                (escIkatsuGroup, "TxtIkatsu"), (escIkatsuClear, "BtnIkatsuClear"), (escDelSuryoZero, "BtnDelSuryoZero"),
                (escIkatsuSort, "BtnIkatsuSort"), (escUchiwakeKigoMenu, "BtnUchiwakeKigoMenu"), (escKigoUpper, "BtnKigoUpper"),
                (escKigoLower, "BtnKigoLower"), (escKigoRomeNum, "BtnKigoRomeNum"), (escKigoFullNum, "BtnKigoFullNum"),
                (escKigoHalfNum, "BtnKigoHalfNum"), (escKigoAiu, "BtnKigoAiu"), (escKigoIroha, "BtnKigoIroha"), (escSaiShukei, "BtnSaiShukei"),
                (escChangeShosuIkatsu, "BtnChangeShosuIkatsu"), (escReturnKakeritsu, "BtnReturnKakeritsu"),
                (escSLMitsumoriWarihuri, "BtnSLMitsumoriWarimodoshi"), (escIkatsuNebiki, "BtnIkatsuNebiki"), (escArariShisan, "BtnArariShisan"),
                (escTakeDataGroup, "TxtTakeData"), (escTakeDataChange, "BtnTakeDataChange"), (escDelTakeComment, "BtnDelTakeComment"),
                (escClearTakeNormal, "BtnClearTakeNormal"), (escClearTakeErr, "BtnClearTakeErr"), (escIshikimonoGroup, "TxtIshikimono"),
                (escCreateIshikimonoexe, "BtnCreateIshikimonoexe"), (escCreateIshikimono, "BtnCreateIshikimono"), (escAutoCalcGroup, "TxtAutoCalc"),
                (escAutoCalcOnOff, "BtnAutoCalcOnOff"),
                // 属性
                (comAttributeGroup, "TxtAttribute"), (comAttribute, "BtnAttribute"), (comRowAttributeGroup, "TxtRowAttribute"),
                (comRowMeisai, "BtnRowMeisai"), (comRowCommentC, "BtnRowCommentC"), (comRowCommentP, "BtnRowCommentP"),
                (comRowShoshoKei, "BtnRowShoshoKei"), (comRowShoKei, "BtnRowShoKei"), (comRowKei, "BtnRowKei"), (comRowChuKei, "BtnRowChuKei"),
                (comRowDaiKei, "BtnRowDaiKei"), (comRowGoKei, "BtnRowGoKei"), (comRowKaiKei, "BtnRowKaiKei"), (comRowSoKei, "BtnRowSoKei"),
                (comRowDaiDaiKei5, "BtnRowDaiDaiKei5"), (comRowDaiDaiKei6, "BtnRowDaiDaiKei6"), (comRowDaiDaiKei7, "BtnRowDaiDaiKei7"),
                (comRowDaiDaiKei8, "BtnRowDaiDaiKei8"), (comRowDaiDaiKei9, "BtnRowDaiDaiKei9"), (comRowSankoKei, "BtnRowSankoKei"),
                (comRowStateGroup, "TxtState"), (comConsumptionTax, "BtnConsumptionTax"), (comRowRelationOff, "BtnRowRelationOff"),
                (comRowKaiPage, "BtnRowKaiPage"), (comNoNumber, "BtnNoNumber"),
                // 明細
                (comFormulaGroup, "TxtFormula"), (comClearFormula, "BtnClearFormula"), (comCheckGroup, "TxtCheck"), (comCheckTanka, "BtnCheckTanka"),
                (comCheckSuryo, "BtnCheckSuryo"), (comUpdateGroup, "TxtUpdate"), (comWarikake, "BtnWarikake"), (comSimulationMenu, "BtnSimulation"),
                (comSimulationTanka, "BtnSimulationTanka"), (comSimulationSuryo, "BtnSimulationSuryo"), (comSimulationSogaku, "BtnSimulationSogaku"),
                (comSimulationGroup, "BtnSimulationGroup"), (comShukeiGroupRef, "BtnShukeiGroupRef"), (comSaiShukei, "BtnSaiShukei"),
                (comCopyMototei, "BtnCopyMototei"), (comCopyMototei_Zennomex_CS, "BtnCopyMototei_Zennomex_CS"),
                (comCopyMototei_FromKakutei, "BtnCopyMototei_FromKakutei"), (comCopyMototei_FromSagyo1, "BtnCopyMototei_FromSagyo1"),
                (comCopyMototei_ToSagyo2, "BtnCopyMototei_ToSagyo2"), (comCopyMototei_SpcToSpc, "BtnCopyMototei_SpcToSpc"),
                (comCopyTaniBikou, "BtnCopyTaniBikou"), (comReturnKakeritsu, "BtnReturnKakeritsu"), (comClearMototei, "BtnClearMototei"),
                (comAutoSetTankaMaster, "BtnAutoSetTankaMaster"), (comConvMinus, "BtnConvMinus"), (comRemoveComma, "BtnRemoveComma"),
                (comMeisaiTotal, "BtnMeisaiTotal"), (comChangeShosuIkatsu, "BtnChangeShosuIkatsu"), (comDeleteGroup, "TxtDelete"),
                (comDelSuryoZero, "BtnDelSuryoZero"), (comDelCommentPAll, "BtnDelCommentPAll"), (comDelShosuZero, "BtnDelShosuZero"),
                (comConvertGroup, "TxtConvert"), (comConvMeishoKikaku, "BtnConvMeishoKikaku"), (comConvStringTo32, "BtnConvStringTo32"),
                (comConvStringTo20, "BtnConvStringTo20"), (comCutSpace, "BtnCutSpace"), (comGenkaisoCal, "BtnGenkaisoNebikiIkatsuKeisan"),
                (comTankaSetDispGroup, "TxtTankaSetDisp"), (comTankaSetDisp, "BtnTankaSetDisp"), (comzeroCheck, "BtnZeroCheck"),
                // オプション
                (escMasterEntryGroup, "TxtMasterEntry"), (comMasterEntryGroup, "TxtMasterEntry"), (escEntryTaniHenkanMaster, "BtnEntryTaniHenkanMaster"),
                (comEntryTaniHenkanMaster, "BtnEntryTaniHenkanMaster"), (escBukenSetei, "BtnBukenSetei"), (comBukenSetei, "BtnBukenSetei"),
                (escHyoshiKagami, "BtnHyoshiKagami"), (comHyoshiKagami, "BtnHyoshiKagami"), (escMstBango, "BtnMstBango"), (comMstBango, "BtnMstBango"),
                (escMstTani, "BtnMstTani"), (comMstTani, "BtnMstTani"), (escMstHasu, "BtnMstHasu"), (comMstHasu, "BtnMstHasu"),
                (escEntryGakushuMaster, "BtnEntryGakushuMaster"), (comEntryGakushuMaster, "BtnEntryGakushuMaster"),
                (escCharacterRecognitionReapplication, "BtnCharacterRecognitionReapplication"), (comMstKyouryokuGyousha, "BtnMstKyouryokuGyousha"),
                (escLengthSettingGroup, "TxtLengthSetting"), (comLengthSettingGroup, "TxtLengthSetting"), (escMeihoLength, "BtnMeishoLength"),
                (comMeihoLength, "BtnMeishoLength"), (escTekiyoLength, "BtnTekiyoLength"), (comTekiyoLength, "BtnTekiyoLength"),
                (escDispOnOffGroup, "TxtSeteiOnOff"), (comDispOnOffGroup, "TxtSeteiOnOff"), (escKaiPageLine, "BtnKaiPageLine"),
                (comKaiPageLine, "BtnKaiPageLine"), (comHasuChoseiDisplay, "BtnHasuChoseiDisplay"), (comTaniRendo, "BtnTaniRendo"),
                (comBikoRendo, "BtnBikoRendo"), (grpHoteifukuri, "TxtHoteiFukuri"), (comHoteifukuri, "BtnHoteiFukuri"), (kakuninGroup, "TxtKakunin"),
                (loginInf, "BtnLoginInf"),
                // 参照
                (escSentakuGroup, "TxtSentaku"), (comSentakuGroup, "TxtSentaku"), (escKamokuSentaku, "BtnKamokuSentaku"),
                (comKamokuSentaku, "BtnKamokuSentaku"), (escMasterReference, "BtnMasterReference"), (comMasterReference, "BtnMasterReference"),
                (escZairyoMaster, "BtnMasterZairyo"), (comZairyoMaster, "BtnMasterZairyo"), (escKikakuMaster, "BtnMasterKikaku"),
                (comKikakuMaster, "BtnMasterKikaku"), (comBuiMaster, "BtnMasterBui"), (comBubunMaster, "BtnMasterBubun"), (comTypeMaster, "BtnMasterType"),
                (comHeyaMaster, "BtnMasterHeya"), (comTankaMaster, "BtnMasterTanka"), (comGaibuTankaMaster, "BtnMasterGaibuTanka"),
                (comRegistTankaMaster, "BtnRegistTankaMaster"), (escBuzaiSentaku, "BtnBuzaiSentaku"), (escSimulationGroup, "TxtSimulation"),
                (escSimulationScreen, "BtnSimulationScreen"), (escKyoryokugaishaHikakuGroup, "TxtKyoryokugaishaHikaku"),
                (escKyoryokugaishaHikakuScreen, "BtnKyoryokugaishaHikakuScreen"),
                (escKyoryokugaishaHikakuScreen_denki, "BtnKyoryokugaishaHikakuScreen_denki"),
                (escKyoryokugaishaHikakuScreen_eisei, "BtnKyoryokugaishaHikakuScreen_eisei"),
                (escKyoryokugaishaHikakuScreen_kucho, "BtnKyoryokugaishaHikakuScreen_kucho"), (escBukenReferenceGroup, "TxtBuken"),
                (escSameBukenReference, "BtnSameBukenReference"), (escOtherBukenReference, "BtnOtherBukenReference"),
                // 部材更新・ヘルプ
                (escBuzaiUpdateGroup, "TxtBuzaiUpdate"), (escBuzaiInsertOnOff, "BtnBuzaiInsertOnOff"), (escBuzaiUpdate1, "BtnBuzaiUpdate1"),
                (escBuzaiUpdate2, "BtnBuzaiUpdate2"), (escBuzaiUpdate3, "BtnBuzaiUpdate3"), (escBuzaiUpdate4, "BtnBuzaiUpdate4"),
                (escBuzaiUpdate5, "BtnBuzaiUpdate5"), (escHaijo, "BtnHaijo"), (escKoumokuSeteiGroup, "TxtKoumokuSetei"),
                (escKoumokuSeteiMenu, "BtnKoumokuSeteiMenu"), (escDataMitsumoriHide, "BtnMitsumoriHide"), (escMeisaiIchiranGroup, "TxtMeisaiIchiranHyoji"),
                (escMeisaiIchiranHyoji, "BtnMeisaiIchiranHyoji"), (escNarabeKae, "BtnNarabeKae"), (escNarabeKaeSettei, "BtnNarabeKaeSettei"),
                (escMeisaiUndoRedoGroup, "TxtMeisaiOptionGroup"), (escMeisaiUndoRedoEnable, "BtnMeisaiUndoRedoEnable"),
                (escDataCheckGroup, "TxtDataCheck"), (escDataCheck, "BtnDataCheck"), (escHelpGroup, "TxtHelp"), (comHelpGroup, "TxtHelp"),
                (escKeySosa, "BtnKeySosa"), (comKeySosa, "BtnKeySosa"), (faq, "BtnFaq"),
                // 下見積
                (comShitamitusmoriGroup, "TxtShitamitusmori"), (comGyoshaMitsuHikaku, "BtnGyoshaMitsuHikaku"), (comMitsumoriReturn, "BtnMitsumoriReturn"),
                (comMitsuIraiOutput, "BtnMitsuIraiOutput"), (comKakeritsuHenshu, "BtnKakeritsuHenshu"), (comGyoshaGroup, "TxtGyosha"),
                (comTakeInMitsuFile, "BtnTakeInMitsuFile"), (comGyoshaSave, "BtnGyoshaSave"), (comRateChange, "BtnRateChange"),
                (comTankaSaiyo, "BtnTankaSaiyo"), (comSaiyoDel, "BtnSaiyoDel"), (comGyoshaClear, "BtnGyoshaClear"),
                (comMitsuHikakuExcel, "BtnMitsuHikakuExcel"), (comGyoshaTaisho, "BtnGyoshaTaisho"), (comGyoshaSearch, "BtnGyoshaSearch"),
                (comSateiHikaku, "BtnSateiHikaku"), (comShitamitusmoriDispGroup, "TxtShitamitusmoriDisp"),
                (comSpreadDefaultWidthShitamitsumori, "BtnSpreadDefaultWidthShitamitsumori"), (comShitamitusmoriHasuChoseiDisplay, "BtnHasuChoseiDisplay"),
                // 科目別: the same jobs as on the other tabs
                (comKamokuChangeGroup, "TxtKamokubetsu"), (comKamokubetsu, "BtnKamokubetsu"), (comKamokuEditGroup, "TxtEdit"),
                (comKamokuUndo, "BtnUndo"), (comKamokuRedo, "BtnRedo"), (comKamokuCut, "BtnCut"), (comKamokuCopy, "BtnCopy"),
                (comKamokuPaste, "BtnPaste"), (comKamokuCheckTanka, "BtnCheckTanka"), (comKamokuCheckSuryo, "BtnCheckSuryo"),
                (comKamokuCursorGroup, "TxtCursor"), (comKamokuMoveCursor, "BtnMoveCursor"), (comKamokuMoveHorizontal, "BtnMoveHorizontal"),
                (comKamokuMoveVertical, "BtnMoveVertical"), (comKamokuMoveSuryoTanka, "BtnMoveSuryoTanka"), (comKamokuMoveTanka, "BtnMoveTanka"),
                (comKamokuMoveUninputtedTanka, "BtnMoveUninputtedTanka"), (comKamokuViewGroup, "TxtWindow"),
                (comKamokuFixWindowFrmOnOff, "BtnFixWindowFrmOnOff"), (comKamokuWindowNewOpen, "BtnWindowNewOpen"),
                (comKamokuSayuAlignment, "BtnSayuAlignment"), (comKamokuJogeAlignment, "BtnJogeAlignment"), (comKamokuUpdateGroup, "TxtUpdate"),
                (comKamokuWarikake, "BtnWarikake"), (comKamokuFusenGroup, "TxtFusenColor"), (comKamokuSimuGroup, "TxtSimulation"),
                (comKamokuSimulationMenu, "BtnSimulation"), (comKamokuSimulationTanka, "BtnSimulationTanka"),
                (comKamokuSimulationSogaku, "BtnSimulationSogaku"), (comKamokubetsuShitamitsumoriGroup, "TxtShitamitusmori"),
                (comKamokubetsuGyoshaMitsuHikaku, "BtnGyoshaMitsuHikaku"), (comKamokubetsuMitsuIraiOutput, "BtnMitsuIraiOutput"),
                // シミュレーション・単価自動更新
                (comSimMitsumoriReturn, "BtnMitsumoriReturn"), (comSimEditGroup, "TxtEdit"), (comSimCut, "BtnCut"), (comSimCopy, "BtnCopy"),
                (comSimPasteSplit, "BtnPaste"), (comSimClear, "BtnClear"), (comSimDelete, "BtnDelete"), (comSimRowGroup, "TxtRow"),
                (comSimCheck, "BtnCheck"), (comSimUnCheck, "BtnUnCheck"), (comSimSelectAll, "BtnSelectAll"), (comSimClearAll, "BtnClearAll"),
                (comSimTnKoteiGroupIpan, "TxtTankaKotei"), (comSimCheckTnKoteiIpan, "BtnCheck"), (comSimUnCheckTnKoteiIpan, "BtnUnCheck"),
                (comSimSelectAllTnKoteiIpan, "BtnSelectAll"), (comSimClearAllTnKoteiIpan, "BtnClearAll"), (comSimExeGroup, "TxtExecute"),
                (comSimJoken, "BtnJoken"), (comSimExecuste, "BtnExecute"), (comSimTnKoteiGroup_Hide, "TxtTankaKotei"),
                (comSimTnKoteiGroup, "TxtTankaKotei"), (comSimCheckTnKotei, "BtnCheck"), (comSimUnCheckTnKotei, "BtnUnCheck"),
                (comSimSelectAllTnKotei, "BtnSelectAll"), (comSimClearAllTnKotei, "BtnClearAll"), (comUpdTnJidoEditGroup, "TxtEdit"),
                (comUpdTnJidoCut, "BtnCut"), (comUpdTnJidoCopy, "BtnCopy"), (comUpdTnJidoPasteSplit, "BtnPaste"), (comUpdTnJidoClear, "BtnClear"),
                (comUpdTnJidoRowGroup, "TxtRow"), (comUpdTnJidoCheck, "BtnCheck"), (comUpdTnJidoUnCheck, "BtnUnCheck"),
                (comUpdTnJidoAllCheck, "BtnSelectAll"), (comUpdTnJidoAllUnCheck, "BtnClearAll"), (comUpdTnJidoExeGroup, "TxtExecute"),
                (comUpdTnJidoJoken, "BtnJoken"), (comUpdTnJidoExecute, "BtnExecute"), (comOneClickLCAGroup, "TxtOneClickLCA"),
                (comOneClickLCA, "BtnOneClickLCA"),
                // 表示形式・桁数・上書きモード・付箋色
                (escViewBySingle, "BtnViewBySingle"), (escViewByTekiyo, "BtnViewByTekiyo"), (escViewByMulti, "BtnViewByMulti"),
                (comViewBySingle, "BtnViewBySingle"), (comViewByTekiyo, "BtnViewByTekiyo"), (comViewByMulti, "BtnViewByMulti"),
                (escMeisho20, "TxtLength20"), (escMeisho32, "TxtLength32"), (escMeisho64, "TxtLength64"), (escTekiyo20, "TxtLength20"),
                (escTekiyo32, "TxtLength32"), (escTekiyo64, "TxtLength64"), (comMeisho20, "TxtLength20"), (comMeisho32, "TxtLength32"),
                (comMeisho64, "TxtLength64"), (comTekiyo20, "TxtLength20"), (comTekiyo28, "TxtLength28"), (comTekiyo32, "TxtLength32"),
                (comTekiyo64, "TxtLength64"), (escUwagakiModeAuto, "BtnUpdateAuto"), (escUwagakiModeManual, "BtnUpdateManual"),
                (escUwagakiModeHide, "BtnUpdateHide"), (escUwagakiModeOff, "BtnUpdateOff"), (escFusenColor1, "BtnFusen1"),
                (escFusenColor2, "BtnFusen2"), (escFusenColor3, "BtnFusenMeisho"), (comFusenColor1, "BtnFusen1"), (comFusenColor2, "BtnFusen2"),
                (comKamokuFusenColor1, "BtnFusen1"), (comKamokuFusenColor2, "BtnFusen2") })
            {
                // No Source is given, so the path is read from the element's inherited
                // DataContext. For (escUndo, "BtnUndo") this binds ButtonTool.CaptionProperty on
                // escUndo to BtnUndo, and a group such as escEditGroup falls through
                // CaptionPropertyOf to RibbonGroup.CaptionProperty. A path that does not exist
                // leaves the caption at its default instead of throwing.
                element.SetBinding(CaptionPropertyOf(element), new Binding(caption));
            }
        }

        /// <summary>
        /// The Caption property of a ribbon tool, menu or group.
        /// </summary>
        private static DependencyProperty CaptionPropertyOf(FrameworkElement element)
        {
            // The type tests run top to bottom and the first match wins. Anything that matches
            // none of them falls through to RibbonGroup.CaptionProperty, which is how every
            // RibbonGroup in the tables is handled. An element of another type passed in would
            // also get RibbonGroup.CaptionProperty, which is not its own caption property.
            return element is IgRibbon.ButtonTool ? IgRibbon.ButtonTool.CaptionProperty
                : element is IgRibbon.ToggleButtonTool ? IgRibbon.ToggleButtonTool.CaptionProperty
                : element is IgRibbon.MenuToolBase ? IgRibbon.MenuToolBase.CaptionProperty
                : element is IgRibbon.RadioButtonTool ? IgRibbon.RadioButtonTool.CaptionProperty
                : element is IgRibbon.LabelTool ? IgRibbon.LabelTool.CaptionProperty : IgRibbon.RibbonGroup.CaptionProperty;
        }

        /// <summary>
        /// ツールのイベント設定
        /// </summary>
        private void AttachToolEvents()
        {
            // Field tools get their handlers here, after the ribbon is built. Those handlers are
            // separate from the ones on the resource tool instances.
            panelOpen.Click += panelOpen_Click;
            // samePanelOpen has no keyed resource copy, so this menu entry is the only tool
            // running samePanelOpen_Click.
            samePanelOpen.Click += samePanelOpen_Click;
            appClose.Click += close_Click;

            // Keys pressed in the search box are previewed here, before the window-level
            // PreviewKeyDown sees them.
            searchInput.PreviewKeyDown += searchInput_PreviewKeyDown;
            // search_Click handles the button, and searchInput_PreviewKeyDown sees keys first.
            // Neither search control has a command binding, so all search behaviour lives in these
            // two handlers.
            search.Click += search_Click;

            // From here the esc tools get their handlers. Each handler attached below is also used
            // by a keyed resource or a com tool, except escHaijo_Click, which only escHaijo uses.
            escOkiniiriSetting.Click += okiniiriSetting_Click;
            // The paste menu hooks Opening, not Click, so RibbonPasteSplit_Opening runs as the
            // drop-down opens, before any of the four paste items can be picked.
            escPasteSplit.Opening += RibbonPasteSplit_Opening;
            escKyocho.Click += escKyochoEdit_Click;
            escRegistViewColumnPattern.Click += registViewColumnPattern_Click;
            escTreeFloat.Click += treeFloat_Click;
            escGaibuTorikomiEdit.Click += escGaibuTorikomiEdit_Click;
            escMoveVerticalOnOff.Click += moveVertical_Click;
            escFixWindowFrmOnOff.Click += fixWindowFrmOnOff_Click;
            escWindowNewOpen.Click += windowNewOpen_Click;
            // escKaiPageLine is a toggle but uses the shared toggleFocus_Click instead of its own
            // handler.
            escKaiPageLine.Click += toggleFocus_Click;
            escSameBukenReference.Click += sameBukenReference_Click;
            escOtherBukenReference.Click += otherBukenReference_Click;
            escUwagakiModeAuto.Click += escUwagakiModeAuto_Click;
            escUwagakiModeHide.Click += escUwagakiModeHide_Click;
            escBuzaiUpdate1.Click += buzaiUpdate1_Click;
            escBuzaiUpdate2.Click += buzaiUpdate2_Click;
            escBuzaiUpdate3.Click += buzaiUpdate3_Click;
            escBuzaiUpdate4.Click += buzaiUpdate4_Click;
            escBuzaiUpdate5.Click += buzaiUpdate5_Click;
            escHaijo.Click += escHaijo_Click;
            // These two toggles subscribe their _Checked handlers to Click, so each handler runs
            // on every click, whether that click checks or unchecks the tool.
            escMeisaiIchiranHyoji.Click += escMeisaiIchiranHyoji_Checked;
            escNarabeKae.Click += escNarabeKae_Checked;
            escNarabeKaeSettei.Click += escNarabeKaeSettei_Click;
            escMeisaiUndoRedoEnable.Click += escMeisaiUndoRedoEnable_Checked;
            escKeySosa.Click += keySosa_Click;

            // The com tools reuse the esc handlers, so each shared handler must work for whichever
            // tool raised it.
            comOkiniiriSetting.Click += okiniiriSetting_Click;
            comPasteSplit.Opening += RibbonPasteSplit_Opening;
            // comNotInputSetting has no esc twin; its handler is shared only with the keyed
            // toolNotInputSetting.
            comRegistViewColumnPattern.Click += registViewColumnPattern_Click;
            comTreeFloat.Click += treeFloat_Click;
            comNotInputSetting.Click += notInputSetting_Click;
            comMoveHorizontal.Click += moveHorizontal_Click;
            comMoveVertical.Click += moveVertical_Click;
            comMoveSuryoTanka.Click += moveSuryoTanka_Click;
            comMoveTanka.Click += moveTanka_Click;
            comMoveUninputtedTanka.Click += moveUninputtedTanka_Click;
            comMoveUpperSuryoTanka.Click += moveUpperSuryoTanka_Click;
            comMoveUnderSuryoTanka.Click += moveUnderSuryoTanka_Click;
            comMoveUpperAll.Click += moveUpperAll_Click;
            comFixWindowFrmOnOff.Click += fixWindowFrmOnOff_Click;
            comWindowNewOpen.Click += windowNewOpen_Click;
            // comTaihiScrollOnOff and comKyouryokuGyoushaOnOff have no esc twins. Their handlers
            // are shared only with toolTaihiScrollOnOff and toolKyouryokuGyoushaOnOff.
            comTaihiScrollOnOff.Click += TaihiScrollOnOff_Click;
            comKyouryokuGyoushaOnOff.Click += KyouryokuGyoushaOnOff_Click;
            mCallBukenHikakuData.Click += CallBukenHikakuDataBtnClick;
            comCheckTanka.Click += checkTanka_Click;
            comCheckSuryo.Click += checkSuryo_Click;
            comShukeiGroupRef.Click += shukeiGroupRef_Click;
            // Four com toggles share toggleFocus_Click with escKaiPageLine and the four
            // toolToggleFocus keys, nine tools in all. If the handler needs to know which one
            // fired, only its sender can tell it.
            comKaiPageLine.Click += toggleFocus_Click;
            comTaniRendo.Click += toggleFocus_Click;
            comBikoRendo.Click += toggleFocus_Click;
            comShitamitusmoriHasuChoseiDisplay.Click += toggleFocus_Click;
            // The subject-view cursor toggles reuse the main cursor handlers.
            comKamokuMoveHorizontal.Click += moveHorizontal_Click;
            comKamokuMoveVertical.Click += moveVertical_Click;
            comKamokuMoveSuryoTanka.Click += moveSuryoTanka_Click;
            comKamokuMoveTanka.Click += moveTanka_Click;
            comKamokuMoveUninputtedTanka.Click += moveUninputtedTanka_Click;
            // The Kamoku window toggles share fixWindowFrmOnOff_Click and windowNewOpen_Click with
            // the esc and com view tabs. The Kamoku alignment buttons act through CmdSayuJoge
            // instead of a handler.
            comKamokuFixWindowFrmOnOff.Click += fixWindowFrmOnOff_Click;
            comKamokuWindowNewOpen.Click += windowNewOpen_Click;
            comKeySosa.Click += keySosa_Click;
            // faq_Click is attached last; the keyed copy toolFaq runs it too.
            faq.Click += faq_Click;
        }

        /// <summary>
        /// リボンのコマンド設定: each tool gets the command and parameter of MitViewModel that
        /// setRibbonCommand creates for it (a property it leaves null leaves the tool without one).
        /// </summary>
        private void AttachToolCommands()
        {
            // Most application-menu, option and reference buttons use this one command path, so
            // the Prm path alone picks the child job. Keeping it in one variable shortens the
            // rows, but every row using it depends on that single property name.
            var show = "CmdShowChild";
            // Each row is (tool, command path, parameter path or null), typed as ButtonBase.
            // Toggles and radios such as escFilterOnOff or escMeisho20 fit that slot because they
            // derive from ButtonBase, while menus such as escMasterReference do not appear here.
            foreach (var (tool, cmd, prm) in new (ButtonBase, string, string)[] {
                (appSave, "CmdSave", null), (appNameSave, show, "PrmNameSava"), (appHyoshiKagami, show, "PrmHyoshiKagami"),
                (appPrintMitsumori, show, "PrmPrint"), (appPrintExcel, show, "PrmPrintExcel"), (appSokatsuHyo, show, "PrmSoukatsuHyo"),
                (appCodeShukeiBukenSakusei, show, "PrmCodeShukeiBukenSakusei"), (appOutputCompass, "CmdDataExport", "PrmDataExportCompass"),
                (appOutputBcs, "CmdDataExport", "PrmDataExportBcs"), (appOutputRncp, "CmdDataExport", "PrmDataExportRncp"),
                (appOutputExcel, "CmdDataExport", "PrmDataExportExcel"), (appOutputCompassCsv, "CmdDataExport", "PrmDataExportCompassCsv"),
                (appOutputGACCI, "CmdDataExport", "PrmDataExportGACCI"), (appExcelOutputTeisyutsu, show, "PrmDataExportGyoushabetsuTeishutsu"),
                (appExcelOutputShanai, show, "PrmDataExportGyoushabetsuShanai"), (appReuptakeExcelOutput, show, "PrmReuptakeExcelOutput"),
                (appReuptakeExcelInput, show, "PrmReuptakeExcelInput"), (veanken, "CmdVESearch", null),
                // 共通
                (commonUndo, "CmdUndo", null), (commonRedo, "CmdRedo", null), (commonKamokuSentaku, show, "PrmKamokuSaimoku"),
                (commonBuzaiSentaku, show, "PrmBuzaiSelect"), (commonUpperNode, "CmdMoveTree", "PrmMoveTreeUpper"),
                (commonLowerNode, "CmdMoveTree", "PrmMoveTreeUnder"), (commonPrevNode, "CmdMoveTree", "PrmMoveTreePrev"),
                (commonNextNode, "CmdMoveTree", "PrmMoveTreeNext"),
                // esc / com: the same jobs on both tab sets
                (escUpload, show, "PrmUpload"), (comUpload, show, "PrmUpload"), (escFileTable, show, "PrmFileList"), (comFileTable, show, "PrmFileList"),
                (comSokatsuHyo, show, "PrmSoukatsuHyo"), (escUndo, "CmdUndo", null), (comUndo, "CmdUndo", null), (escRedo, "CmdRedo", null),
                (comRedo, "CmdRedo", null), (escCut, "CmdCutAndCopy", "PrmCut"), (comCut, "CmdCutAndCopy", "PrmCut"),
                (escCopy, "CmdCutAndCopy", "PrmCopy"), (comCopy, "CmdCutAndCopy", "PrmCopy"), (escPaste, "CmdPaste", "PrmPasteNormal"),
                (comPaste, "CmdPaste", "PrmPasteNormal"), (escPasteKaisu, "CmdPaste", "PrmPasteRowRepeat"), (comPasteKaisu, "CmdPaste", "PrmPasteRowRepeat"),
                (escPasteMinus, "CmdPaste", "PrmPasteRowMinus"), (comPasteMinus, "CmdPaste", "PrmPasteRowMinus"),
                (escPastePrv, "CmdPaste", "PrmPasteRowPreviousIns"), (comPastePrv, "CmdPaste", "PrmPasteRowPreviousIns"), (comClear, "CmdClear", null),
                (escAddRow, "CmdAddRow", "PrmAddRowMeisai"), (comAddRow, "CmdAddRow", "PrmAddRowMeisai"), (escAddRowKei, "CmdAddRow", "PrmAddRowKei"),
                (comAddRowKei, "CmdAddRow", "PrmAddRowKei"), (escAddRowComment, "CmdAddRow", "PrmAddRowComment"), (comAddRowComment, "CmdAddRow", "PrmAddRowComment"),
                (escDelRowChild, "CmdDelRow", "PrmDelRowChild"), (comDelRowChild, "CmdDelRow", "PrmDelRowChild"),
                (escDelRowCurrent, "CmdDelRow", "PrmDelRowCurrent"), (comDelRowCurrent, "CmdDelRow", "PrmDelRowCurrent"),
                (escDelRow, "CmdDelRow", "PrmDelRowFlag"), (comDelRow, "CmdDelRow", "PrmDelRowFlag"), (escAddTekiyo, "CmdTekiyo", "PrmInsert"),
                (comAddTekiyo, "CmdTekiyo", "PrmInsert"), (escDelTekiyo, "CmdTekiyo", "PrmDelete"), (comDelTekiyo, "CmdTekiyo", "PrmDelete"),
                (escSearchReplace, "CmdKensaku", "PrmKensakuSearch"), (comSearchReplace, "CmdKensaku", "PrmKensakuSearch"),
                (escDetailSetting, show, "PrmDetail"), (escHanyoKensaku, "CmdHanyoKensaku", "PrmHanyoKensaku"),
                (comCreateHyoshi, "CmdComFunc", "PrmHyoshi"), (comBukenCompare, "CmdComFunc", "PrmBukenCompare"),
                (comUchiwakeKigo, "CmdComFunc", "PrmUchiwakeKigo"), (escFilterOnOff, "CmdFilterSort", "PrmFilter"), (comFilterOnOff, "CmdFilterSort", "PrmFilter"),
                (escSortOnOff, "CmdFilterSort", "PrmSort"), (comSortOnOff, "CmdFilterSort", "PrmSort"), (escSpreadDefaultWidth, "CmdSpreadDefaultWidth", null),
                (comSpreadDefaultWidth, "CmdSpreadDefaultWidth", null), (escTreeTomei, "CmdTomeido", null), (comTreeTomei, "CmdTomeido", null),
                (escViewBySingle, "CmdChangeViewType", "PrmChgViewSingle"), (comViewBySingle, "CmdChangeViewType", "PrmChgViewSingle"),
                (escViewByTekiyo, "CmdChangeViewType", "PrmChgViewTekiyo"), (comViewByTekiyo, "CmdChangeViewType", "PrmChgViewTekiyo"),
                (escViewByMulti, "CmdChangeViewType", "PrmChgViewMulti"), (comViewByMulti, "CmdChangeViewType", "PrmChgViewMulti"),
                (comViewByTwoRecord, "CmdChangeViewType", "PrmChgViewTwoRec"), (comViewByTwoRecordWork, "CmdChangeViewType", "PrmChgViewTwoRecWork"),
                (comGyoushabetsu, "CmdGyoushabetsuFunc", "PrmGyoushabetsuTransition"), (comGyoushabetsuReturn, "CmdGyoushabetsuFunc", "PrmGyoushabetsuTransition"),
                (escSayuAlignment, "CmdSayuJoge", "PrmSayu"), (comSayuAlignment, "CmdSayuJoge", "PrmSayu"), (comKamokuSayuAlignment, "CmdSayuJoge", "PrmSayu"),
                (escJogeAlignment, "CmdSayuJoge", "PrmJoge"), (comJogeAlignment, "CmdSayuJoge", "PrmJoge"), (comKamokuJogeAlignment, "CmdSayuJoge", "PrmJoge"),
                (henshumode, "CmdComFunc", "PrmHenshumodeChange"),
                // 一括・明細
                (escIkatsuClear, "CmdIkatsu", "PrmIkatsuClear"), (comClearMototei, "CmdIkatsu", "PrmIkatsuClear"), (escIkatsuSort, "CmdIkatsu", "PrmIkatsuSort"),
                (escDelSuryoZero, "CmdComFunc", "PrmDeleteSuryoZero"), (comDelSuryoZero, "CmdComFunc", "PrmDeleteSuryoZero"),
                (escKigoUpper, "CmdKigo", "PrmKigoAlphaDai"), (escKigoLower, "CmdKigo", "PrmKigoAlphaSho"), (escKigoRomeNum, "CmdKigo", "PrmKigoNumRoman"),
                (escKigoFullNum, "CmdKigo", "PrmKigoNumZen"), (escKigoHalfNum, "CmdKigo", "PrmKigoNumHan"), (escKigoAiu, "CmdKigo", "PrmKigoKanaMoji"),
                (escKigoIroha, "CmdKigo", "PrmKigoIrohaMoji"), (escSaiShukei, "CmdReCalc", null), (comSaiShukei, "CmdReCalc", null),
                (escChangeShosuIkatsu, "CmdComFunc", "PrmChangeShosuIkatsu"), (comChangeShosuIkatsu, "CmdComFunc", "PrmChangeShosuIkatsu"),
                (escReturnKakeritsu, "CmdIkatsu", "PrmReturnKakeritsu"), (comReturnKakeritsu, "CmdIkatsu", "PrmReturnKakeritsu"),
                (escSLMitsumoriWarihuri, show, "PrmSLMitsumoriWarimodoshi"), (escIkatsuNebiki, "CmdIkatsunebiki", "PrmIkatsunebiki"),
                (escArariShisan, "CmdArariShisan", null), (escCreateIshikimonoexe, "CmdexeIshikimono", null), (escCreateIshikimono, "CmdIshikimono", null),
                (escAutoCalcOnOff, "CmdAutoCalc", null), (comClearFormula, "CmdFormula", "PrmFormulaClear"), (comWarikake, "CmdComFunc", "PrmWarikake"),
                (comSimulationTanka, "CmdSimulationFunc", "PrmSimulationTanka"), (comSimulationSuryo, "CmdSimulationFunc", "PrmSimulationSuryo"),
                (comSimulationSogaku, "CmdSimulationFunc", "PrmSimulationSogaku"), (comSimulationGroup, "CmdSimulationFunc", "PrmSimulationGroup"),
                (comCopyMototei, "CmdIkatsu", "PrmCopyMototei"), (comCopyMototei_FromKakutei, "CmdIkatsu", "PrmCopyMototei_FromKakutei"),
                (comCopyMototei_FromSagyo1, "CmdIkatsu", "PrmCopyMototei_FromSagyo1"), (comCopyMototei_ToSagyo2, "CmdIkatsu", "PrmCopyMototei_ToSagyo2"),
                (comCopyMototei_SpcToSpc, "CmdIkatsu", "PrmCopyMototei_SpcToSpc"), (comCopyTaniBikou, "CmdIkatsu", "PrmCopyTaniBikou"),
                (comAutoSetTankaMaster, "CmdComFunc", "PrmUpdateTankaJido"), (comConvMinus, "CmdMinusCnv", null), (comRemoveComma, "CmdComFunc", "PrmDeleteComma"),
                (comMeisaiTotal, "CmdComFunc", "PrmMeisaiAddUp"), (comDelCommentPAll, "CmdComFunc", "PrmDeleteCommentP"),
                (comDelShosuZero, "CmdComFunc", "PrmDeleteShosuZero"), (comConvStringTo32, "CmdComConv", "PrmComConv32"),
                (comConvStringTo20, "CmdComConv", "PrmComConv20"), (comCutSpace, "CmdComConv", "PrmComConvSpace"),
                (comGenkaisoCal, "CmdComFunc", "PrmGenkaisoNebikiIkatsuKeisan"), (comzeroCheck, "CmdComFunc", "PrmZeroCheck"),
                // 属性
                (comAttribute, "CmdZokusei", "PrmZokuseiDisp"), (comRowMeisai, "CmdZokusei", "PrmZokuseiMeisai"), (comRowCommentC, "CmdZokusei", "PrmZokuseiCommentC"),
                (comRowCommentP, "CmdZokusei", "PrmZokuseiCommentP"), (comRowShoshoKei, "CmdZokusei", "PrmZokuseiShoshoKei"),
                (comRowShoKei, "CmdZokusei", "PrmZokuseiShoKei"), (comRowKei, "CmdZokusei", "PrmZokuseiKei"), (comRowChuKei, "CmdZokusei", "PrmZokuseiChuKei"),
                (comRowDaiKei, "CmdZokusei", "PrmZokuseiDaiKei"), (comRowGoKei, "CmdZokusei", "PrmZokuseiGoKei"), (comRowKaiKei, "CmdZokusei", "PrmZokuseiKaiKei"),
                (comRowSoKei, "CmdZokusei", "PrmZokuseiSoKei"), (comRowDaiDaiKei5, "CmdZokusei", "PrmZokuseiDaiDaiKei5"),
                (comRowDaiDaiKei6, "CmdZokusei", "PrmZokuseiDaiDaiKei6"), (comRowDaiDaiKei7, "CmdZokusei", "PrmZokuseiDaiDaiKei7"),
                (comRowDaiDaiKei8, "CmdZokusei", "PrmZokuseiDaiDaiKei8"), (comRowDaiDaiKei9, "CmdZokusei", "PrmZokuseiDaiDaiKei9"),
                (comRowSankoKei, "CmdZokusei", "PrmZokuseiSankoKei"), (comConsumptionTax, "CmdZokusei", "PrmZokuseiShohizei"),
                (comRowRelationOff, "CmdZokusei", "PrmZokuseiRelationOff"), (comRowKaiPage, "CmdZokusei", "PrmZokuseiKaiPage"),
                (comNoNumber, "CmdZokusei", "PrmZokuseiNoNumber"),
                // オプション・参照
                (escBukenSetei, show, "PrmBukenSetei"), (comBukenSetei, show, "PrmBukenSetei"), (escHyoshiKagami, show, "PrmHyoshiKagami"),
                (comHyoshiKagami, show, "PrmHyoshiKagami"), (escMstBango, show, "PrmMstBango"), (comMstBango, show, "PrmMstBango"),
                (escMstTani, show, "PrmMstTani"), (comMstTani, show, "PrmMstTani"), (escMstHasu, show, "PrmMstHasu"), (comMstHasu, show, "PrmMstHasu"),
                (escEntryGakushuMaster, show, "PrmGakushuMaster"), (comEntryGakushuMaster, show, "PrmGakushuMaster"),
                (escCharacterRecognitionReapplication, show, "PrmCharacterRecognitionReapplication"),
                (comMstKyouryokuGyousha, show, "PrmMstKyouryokuGyousha"), (loginInf, show, "PrmLoginInf"),
                (escMeisho20, "CmdChangeMeishoLength", "PrmMeishoLength20"), (comMeisho20, "CmdChangeMeishoLength", "PrmMeishoLength20"),
                (escMeisho32, "CmdChangeMeishoLength", "PrmMeishoLength32"), (comMeisho32, "CmdChangeMeishoLength", "PrmMeishoLength32"),
                (escMeisho64, "CmdChangeMeishoLength", "PrmMeishoLength64"), (comMeisho64, "CmdChangeMeishoLength", "PrmMeishoLength64"),
                (escTekiyo20, "CmdChangeTekiyoLength", "PrmTekiyoLength20"), (comTekiyo20, "CmdChangeTekiyoLength", "PrmTekiyoLength20"),
                (comTekiyo28, "CmdChangeTekiyoLength", "PrmTekiyoLength28"), (escTekiyo32, "CmdChangeTekiyoLength", "PrmTekiyoLength32"),
                (comTekiyo32, "CmdChangeTekiyoLength", "PrmTekiyoLength32"), (escTekiyo64, "CmdChangeTekiyoLength", "PrmTekiyoLength64"),
                (comTekiyo64, "CmdChangeTekiyoLength", "PrmTekiyoLength64"), (escKaiPageLine, "CmdCheckKaiPageLine", null),
                (comKaiPageLine, "CmdCheckKaiPageLine", null), (comHasuChoseiDisplay, "CmdCheckHasuChoseiDisplay", null),
                (comShitamitusmoriHasuChoseiDisplay, "CmdCheckHasuChoseiDisplay", null), (comTaniRendo, "CmdRendo", "PrmTaniRendo"),
                (comBikoRendo, "CmdRendo", "PrmBikoRendo"), (comHoteifukuri, "CmdHoteiFukuri", null),
                (escKamokuSentaku, show, "PrmKamokuSaimoku"), (comKamokuSentaku, show, "PrmKamokuSaimoku"), (escBuzaiSentaku, show, "PrmBuzaiSelect"),
                (comBuiMaster, show, "PrmMstBui"), (escZairyoMaster, show, "PrmMstZairyo"), (comZairyoMaster, show, "PrmMstZairyo"),
                (escKikakuMaster, show, "PrmMstTekiyo"), (comKikakuMaster, show, "PrmMstTekiyo"), (comBubunMaster, show, "PrmMstBubun"),
                (comTypeMaster, show, "PrmMstType"), (comHeyaMaster, show, "PrmMstHeya"), (comTankaMaster, show, "PrmMstTanka"),
                (comGaibuTankaMaster, show, "PrmMstGaibuTanka"), (comRegistTankaMaster, "CmdComFunc", "PrmRegistTanka"),
                (escSimulationScreen, show, "PrmSimulationScreen"), (escKyoryokugaishaHikakuScreen_denki, show, "PrmKyoryokugaishaHikakuScreen_denki"),
                (escKyoryokugaishaHikakuScreen_eisei, show, "PrmKyoryokugaishaHikakuScreen_eisei"),
                (escKyoryokugaishaHikakuScreen_kucho, show, "PrmKyoryokugaishaHikakuScreen_kucho"), (comOneClickLCA, show, "PrmOneClickLCA"),
                // 部材更新
                (escUwagakiModeManual, "CmdBuzaiUpdateButtons", "PrmBuzaiButtons2"), (escUwagakiModeOff, "CmdBuzaiUpdateButtons", "PrmBuzaiButtons4"),
                (escKoumokuSetei1, "CmdKoumokuSetei", "PrmKoumokuSetei1"), (escKoumokuSetei2, "CmdKoumokuSetei", "PrmKoumokuSetei2"),
                (escKoumokuSetei3, "CmdKoumokuSetei", "PrmKoumokuSetei3"), (escKoumokuSetei4, "CmdKoumokuSetei", "PrmKoumokuSetei4"),
                (escKoumokuSetei5, "CmdKoumokuSetei", "PrmKoumokuSetei5"), (escDataMitsumoriHide, show, "PrmMitsumoriHide"),
                (escDataCheck, show, "PrmDataCheck"),
                // 下見積
                (comGyoshaMitsuHikaku, "CmdShitaMitFunc", "PrmGyoshaHikaku"), (comMitsumoriReturn, "CmdShitaMitFunc", "PrmGyoshaHikaku"),
                (comKamokubetsuGyoshaMitsuHikaku, "CmdShitaMitFunc", "PrmGyoshaHikaku"), (comMitsuIraiOutput, "CmdShitaMitFunc", "PrmIraiOutput"),
                (comKamokubetsuMitsuIraiOutput, "CmdShitaMitFunc", "PrmIraiOutput"), (comKakeritsuHenshu, "CmdShitaMitFunc", "PrmKakeritsuHenshu"),
                (comTakeInMitsuFile, "CmdShitaMitFunc", "PrmFileInput"), (comGyoshaSave, "CmdShitaMitFunc", "PrmGyoshaRegist"),
                (comRateChange, "CmdShitaMitFunc", "PrmRateChange"), (comTankaSaiyo, "CmdShitaMitFunc", "PrmGyoshaSaiyo"),
                (comSaiyoDel, "CmdShitaMitFunc", "PrmGyoshaSaiyoCancel"), (comGyoshaClear, "CmdShitaMitFunc", "PrmGyoshaClear"),
                (comMitsuHikakuExcel, "CmdShitaMitFunc", "PrmHikakuOutput"), (comGyoshaTaisho, "CmdShitaMitFunc", "PrmGyoshaTaisho"),
                (comGyoshaSearch, "CmdShitaMitFunc", "PrmGyoshaSearch"), (comSateiHikaku, "CmdShitaMitFunc", "PrmSateiHikaku"),
                (comSpreadDefaultWidthShitamitsumori, "CmdShitaMitFunc", "PrmSpreadDefaultWidthShitamitsumori"),
                // 科目別
                (comKamokubetsu, "CmdKamokubetsuFunc", "PrmKamokuTransition"), (comKamokubetsuReturn, "CmdKamokubetsuFunc", "PrmKamokuTransition"),
                (comKamokuUndo, "CmdUndo", null), (comKamokuRedo, "CmdRedo", null), (comKamokuCut, "CmdKamokuEdit", "PrmKamokuCut"),
                (comKamokuCopy, "CmdKamokuEdit", "PrmKamokuCopy"), (comKamokuPaste, "CmdKamokuEdit", "PrmKamokuPaste"),
                (comKamokuCheckTanka, "CmdKamokubetsuFunc", "PrmKamokuCheckTanka"), (comKamokuCheckSuryo, "CmdKamokubetsuFunc", "PrmKamokuCheckSuryo"),
                (comKamokuWarikake, "CmdKamokuUpdate", "PrmKamokuWarikake"), (comKamokuSimulationTanka, "CmdSimulationFunc", "PrmSimulationKamokuTanka"),
                (comKamokuSimulationSogaku, "CmdSimulationFunc", "PrmSimulationKamokuSougaku"),
                // シミュレーション
                (comSimMitsumoriReturn, "CmdSimulationFunc", "PrmSimulationReturn"), (comSimCut, "CmdSimulationSpreadEdit", "PrmSimulationSpreadCut"),
                (comSimCopy, "CmdSimulationSpreadEdit", "PrmSimulationSpreadCopy"), (comSimPasteSplit, "CmdSimulationSpreadEdit", "PrmSimulationSpreadPaste"),
                (comSimClear, "CmdSimulationSpreadEdit", "PrmSimulationSpreadClear"), (comSimDelete, "CmdSimulationSpreadEdit", "PrmSimulationSpreadDelete"),
                (comSimCheck, "CmdSimulationRowFunc", "PrmSimulationRowCheck"), (comSimUnCheck, "CmdSimulationRowFunc", "PrmSimulationRowUnCheck"),
                (comSimSelectAll, "CmdSimulationRowFunc", "PrmSimulationRowAllSelect"), (comSimClearAll, "CmdSimulationRowFunc", "PrmSimulationRowAllClear"),
                (comSimCheckTnKoteiIpan, "CmdSimulationRowFunc", "PrmSimulationRowCheckTnKotei"), (comSimCheckTnKotei, "CmdSimulationRowFunc", "PrmSimulationRowCheckTnKotei"),
                (comSimUnCheckTnKoteiIpan, "CmdSimulationRowFunc", "PrmSimulationRowUnCheckTnKotei"), (comSimUnCheckTnKotei, "CmdSimulationRowFunc", "PrmSimulationRowUnCheckTnKotei"),
                (comSimSelectAllTnKoteiIpan, "CmdSimulationRowFunc", "PrmSimulationRowAllSelectTnKotei"), (comSimSelectAllTnKotei, "CmdSimulationRowFunc", "PrmSimulationRowAllSelectTnKotei"),
                (comSimClearAllTnKoteiIpan, "CmdSimulationRowFunc", "PrmSimulationRowAllClearTnKotei"), (comSimClearAllTnKotei, "CmdSimulationRowFunc", "PrmSimulationRowAllClearTnKotei"),
                (comSimJoken, "CmdSimulationExeFunc", "PrmSimulationExeFuncDisplayMode"), (comSimExecuste, "CmdSimulationExeFunc", "PrmSimulationExeFuncExecuteMode"),
                // 単価自動更新
                (comUpdTnJidoReturn, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncReturn"), (comUpdTnJidoCut, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncCut"),
                (comUpdTnJidoCopy, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncCopy"), (comUpdTnJidoPasteSplit, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncPaste"),
                (comUpdTnJidoClear, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncClear"), (comUpdTnJidoCheck, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncCheck"),
                (comUpdTnJidoUnCheck, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncUnCheck"), (comUpdTnJidoAllCheck, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncAllCheck"),
                (comUpdTnJidoAllUnCheck, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncAllUnCheck"),
                (comUpdTnJidoJoken, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncShowDigDisplay"),
                (comUpdTnJidoExecute, "CmdUpdateTankaJidoFunc", "PrmUpdateTankaJidoFuncShowDigExec") })
            {
                // The parameter is bound first, so the command's first CanExecute sees it.
                if (prm != null) tool.SetBinding(ButtonBase.CommandParameterProperty, new Binding(prm) { Source = MitViewModel });
                // Both bindings name MitViewModel as their Source, so unlike the caption bindings
                // they do not depend on the tool's place in the tree. For (escCut,
                // "CmdCutAndCopy", "PrmCut"), escCut.Command becomes MitViewModel.CmdCutAndCopy
                // and its CommandParameter becomes MitViewModel.PrmCut. For (appSave, "CmdSave",
                // null), only Command is bound and CommandParameter keeps its default null.
                tool.SetBinding(ButtonBase.CommandProperty, new Binding(cmd) { Source = MitViewModel });
            }

            // Toggles whose job runs through the state they show: their command reads it, or the
            // panel acts on its change (filter, sort, row-height adjust: E010_MitsumoriPanel.PropertyChangedEvents).
            foreach (var (tool, state) in new (ToggleButton, string)[] {
                (escFilterOnOff, "IsFilter"), (comFilterOnOff, "IsFilter"), (escSortOnOff, "IsSort"), (comSortOnOff, "IsSort"),
                (escAutoAdjust, "AutoAdjust"), (comAutoAdjust, "AutoAdjust"),
                (escKaiPageLine, "IsCheckKaiPageLine"), (comKaiPageLine, "IsCheckKaiPageLine"), (comTaniRendo, "IsTaniRendo"),
                (comBikoRendo, "IsBikoRendo"), (comHasuChoseiDisplay, "IsCheckHasuChoseiDisplay"),
                (comShitamitusmoriHasuChoseiDisplay, "IsCheckHasuChoseiDisplay"), (escAutoCalcOnOff, "IsAutoCalc"),
                (comViewByTwoRecord, "IsCheckTwoRecord"), (comViewByTwoRecordWork, "IsCheckTwoRecordWork"), (comRowMeisai, "IsRowMeisai"),
                (comRowCommentC, "IsRowCommentC"), (comRowCommentP, "IsRowCommentP"), (comRowShoshoKei, "IsRowShoshoKei"),
                (comRowShoKei, "IsRowShoKei"), (comRowKei, "IsRowKei"), (comRowChuKei, "IsRowChuKei"), (comRowDaiKei, "IsRowDaiKei"),
                (comRowGoKei, "IsRowGoKei"), (comRowKaiKei, "IsRowKaiKei"), (comRowSoKei, "IsRowSoKei"), (comRowDaiDaiKei5, "IsRowDaiDaiKei5"),
                (comRowDaiDaiKei6, "IsRowDaiDaiKei6"), (comRowDaiDaiKei7, "IsRowDaiDaiKei7"), (comRowDaiDaiKei8, "IsRowDaiDaiKei8"),
                (comRowDaiDaiKei9, "IsRowDaiDaiKei9"), (comRowSankoKei, "IsRowSankoKei"), (comConsumptionTax, "IsRowShohizei"),
                (comRowRelationOff, "IsRowRelationOff"), (comRowKaiPage, "IsRowKaiPage"), (comNoNumber, "IsRowNoNumber"),
                (escMeisaiIchiranHyoji, "IsHyojiMeisaiIchiran"), (escNarabeKae, "IsNarabeKae") })
            {
                // TwoWay makes a click write the new IsChecked back into the named MitViewModel
                // property, and lets a change to that property check or uncheck the tool. Twins
                // bound to one property, such as escFilterOnOff and comFilterOnOff on IsFilter,
                // therefore show the same state.
                tool.SetBinding(ToggleButton.IsCheckedProperty, new Binding(state) { Source = MitViewModel, Mode = BindingMode.TwoWay });
            }
        }

        /// <summary>
        /// Items are added in argument order, and that order becomes the display order. An empty
        /// argument list adds nothing. The parent is not checked for null.
        /// </summary>
        private static void AddItems(ItemsControl parent, params object[] items)
        {
            // A tool that already has a logical parent makes Items.Add throw, so each field
            // appears in exactly one AddItems or similar Add call across the build methods.
            foreach (object item in items)
            {
                parent.Items.Add(item);
            }
        }

        /// <summary>
        /// Groups go into RibbonGroups, not Items, in argument order.
        /// </summary>
        private static void AddGroups(IgRibbon.RibbonTabItem tab, params IgRibbon.RibbonGroup[] groups)
        {
            foreach (IgRibbon.RibbonGroup group in groups)
            {
                // Each group object is passed to exactly one AddGroups call, so every group has a
                // single tab as its parent.
                tab.RibbonGroups.Add(group);
            }
        }

        /// <summary>
        /// The handler is attached at creation and never detached. A null handler leaves the tool
        /// with no Click action.
        /// </summary>
        private static IgRibbon.ButtonTool CreateButtonTool(RoutedEventHandler handler)
        {
            IgRibbon.ButtonTool tool = new IgRibbon.ButtonTool();
            tool.Click += handler;
            return tool;
        }

        /// <summary>
        /// Works like CreateButtonTool but returns a ToggleButtonTool. Click is raised after the
        /// toggle has flipped, so when the handler runs, IsChecked already holds the new value, for
        /// both checking and unchecking clicks.
        /// </summary>
        private static IgRibbon.ToggleButtonTool CreateToggleButtonTool(RoutedEventHandler handler)
        {
            IgRibbon.ToggleButtonTool tool = new IgRibbon.ToggleButtonTool();
            tool.Click += handler;
            return tool;
        }

        /// <summary>
        /// Works like the other two helpers but returns a RadioButtonTool. It is used only for
        /// toolUwagakiModeAuto and toolUwagakiModeHide.
        /// </summary>
        private static IgRibbon.RadioButtonTool CreateRadioButtonTool(RoutedEventHandler handler)
        {
            IgRibbon.RadioButtonTool tool = new IgRibbon.RadioButtonTool();
            tool.Click += handler;
            return tool;
        }
    }
}
