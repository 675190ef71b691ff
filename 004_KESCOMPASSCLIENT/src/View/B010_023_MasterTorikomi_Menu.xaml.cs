/*
 * Lets the user import master data from an Excel workbook into generation-managed masters, either
 * creating new generations or overwriting an existing one. On load, initialize fetches common
 * names, generation lists, generation-management records, branches and fiscal years from web
 * services and fills the view model's per-master base and new-generation lists. Picking a file
 * opens a B010_021_MasterTorikomi sub-window that parses the workbook; when it closes, the parsed
 * data goes into ExcelUDTData and its sheet-presence flags go into the view model. The import
 * button validates the chosen new generation names, asks for confirmation, builds a WsMstTorikomi
 * from ExcelUDTData and the view-model selections, and posts it to the write service. A file must
 * be parsed before any import can be written.
 */
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// B010_023_MasterTorikomi_Menu.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_023_MasterTorikomi_Menu : KXamRibbonWindow {
        /// <summary>
        /// View model taken from the grid's DataContext in the constructor; every handler reads and
        /// writes screen state through it, so it must be a VmMasterTorikomiMenu before any command
        /// or handler runs.
        /// </summary>
        private VmMasterTorikomiMenu vm { get; set; }
        private IEnumerable<UdtMstSedaiKanri> mstSedaiKanriList { get; set; }
        /// <summary>
        /// getSedaiList assigns the raw deserialized generation list here before it checks the
        /// service status, so the value reflects the latest response whether or not that response
        /// reported a DB error.
        /// </summary>
        private IEnumerable<UdtSedaiRet> allSedaiList { get; set; }
        private IEnumerable<UdtSedaiRet> allTeikakeSedaiList { get; set; }
        private UdtHanyoNameRet teiKakeritsuSedaiOriginalNm { get; set; }

        private const string NO_DATA_COMBO = "-"; //表示されているマスタが存在しない際に表示するハイフン

        //新規作成の一覧の候補となるので記録
        private const string NEW_BUZAITANKA = "部材単価";
        private const string NEW_ISHIKIMONO = "一式物";
        private const string NEW_GAIBUBUZAIHENKAN = "外部部材変換";
        private const string NEW_INJIJUN = "印字順";
        private const string NEW_YOTOSEKOBUGAKARI = "用途施工別歩掛";
        private const string NEW_SHUSAIKAMOKU = "種目・科目・細目";
        private const string NEW_ROMUTANKA = "労務単価";
        private const string NEW_YAKANKUBUN = "夜間区分";
        private const string NEW_KINGAKUTAISHOGAI = "金額対象外区分";
        private const string NEW_ISHIKISHUYAKU = "一式物集約";
        private const string NEW_KAISOHASU = "階層端数調整";

        private string currentExcelFile { get; set; }
        private string Txt_BuzaiMst1 { get; set; }
        private string Txt_BuzaiMst2 { get; set; }
        private string Txt_BuzaiMst3 { get; set; }
        private string Txt_BuzaiMst4 { get; set; }
        private string Txt_BuzaiMst5 { get; set; }
        private string Txt_TeiKakeMst { get; set; }
        private string Txt_GrpMeiMst { get; set; }
        private string Txt_BukenGaiBunMst { get; set; }
        private string Txt_GentaniMst { get; set; }
        private string Txt_YoSeKakeMst1 { get; set; }
        private string Txt_YoSeKakeMst2 { get; set; }
        private string Txt_ShuSaiKamokuMst { get; set; }
        private string Txt_RomuTnMst { get; set; }
        private string Txt_YakanKbn { get; set; }
        private string Txt_KgTaishogai { get; set; }
        private string Txt_IshikiShuyaku { get; set; }
        private string Txt_KaisoHasu { get; set; }

        //拠点コード
        public int torikomi_mainMenu_shitenCD { get; set; }
        public int torikomi_mainMenu_nendo { get; set; }

        //新規世代に関する項目
        //部材単価関連
        private bool createNewBuzaiShiten1 { get; set; }
        private bool createNewBuzaiNendo1 { get; set; }
        private string shinki_BuzaiCombo1_SedaiNM { get; set; }
        private string shinki_BuzaiCombo1_ShitenCD { get; set; }
        private int? shinki_BuzaiCombo1_Nendo { get; set; }
        //一式物
        private bool createNewBuzaiShiten2 { get; set; }
        private bool createNewBuzaiNendo2 { get; set; }
        private string shinki_BuzaiCombo2_SedaiNM { get; set; }
        private string shinki_BuzaiCombo2_ShitenCD { get; set; }
        private int? shinki_BuzaiCombo2_Nendo { get; set; }
        //外部部材変換
        private bool createNewBuzaiShiten3 { get; set; }
        private bool createNewBuzaiNendo3 { get; set; }
        private string shinki_BuzaiCombo3_SedaiNM { get; set; }
        private string shinki_BuzaiCombo3_ShitenCD { get; set; }
        private int? shinki_BuzaiCombo3_Nendo { get; set; }
        //印字順
        private bool createNewBuzaiShiten4 { get; set; }
        private bool createNewBuzaiNendo4 { get; set; }
        private string shinki_BuzaiCombo4_SedaiNM { get; set; }
        private string shinki_BuzaiCombo4_ShitenCD { get; set; }
        private int? shinki_BuzaiCombo4_Nendo { get; set; }
        //種目・科目・細目
        private bool createNewBuzaiShiten5 { get; set; }
        private bool createNewBuzaiNendo5 { get; set; }
        private string shinki_BuzaiCombo5_SedaiNM { get; set; }
        private string shinki_BuzaiCombo5_ShitenCD { get; set; }
        private int? shinki_BuzaiCombo5_Nendo { get; set; }

        //定率掛け
        private bool createNewTeishutsuKakeritsuShiten { get; set; }
        private bool createNewTeishutsuKakeritsuNendo { get; set; }
        private string shinki_TeishutsuKakeritsu_SedaiNM { get; set; }
        private string shinki_Teikake_ShitenCD { get; set; }
        private int? shinki_Teikake_Nendo { get; set; }

        //歩掛グループ名
        private bool createNewGrpMeiTaShiten { get; set; }
        private bool createNewGrpMeiTaNendo { get; set; }
        private string shinki_GrpMeiTa_SedaiNM { get; set; }
        private string shinki_GrpMei_ShitenCD { get; set; }
        private int? shinki_GrpMei_Nendo { get; set; }

        //物件概要分析
        private bool createNewBukenGaiyoBunsekiShiten { get; set; }
        private bool createNewBukenGaiyoBunsekiNendo { get; set; }
        private string shinki_BukenGaiyoBunseki_SedaiNM { get; set; }
        private string shinki_BukenGaiBunseki_ShitenCD { get; set; }
        private int? shinki_BukenGaiBunseki_Nendo { get; set; }

        //現単位
        private bool createNewGentaniShiten { get; set; }
        private bool createNewGentaniNendo { get; set; }
        private string shinki_Gentani_SedaiNM { get; set; }
        private string shinki_Gentani_ShitenCD { get; set; }
        private int? shinki_Gentani_Nendo { get; set; }

        //用途施工別歩掛
        private bool createNewYotoSekoBugakari1Shiten { get; set; }
        private bool createNewYotoSekoBugakari1Nendo { get; set; }
        private string shinki_YotoSekoBugakari1_SedaiNM { get; set; }
        private string shinki_YoSeBetsu1_ShitenCD { get; set; }
        private int? shinki_YoSeBetsu1_Nendo { get; set; }
        private bool createNewYotoSekoBugakari2Shiten { get; set; }
        private bool createNewYotoSekoBugakari2Nendo { get; set; }
        private string shinki_YotoSekoBugakari2_SedaiNM { get; set; }
        private string shinki_YoSeBetsu2_ShitenCD { get; set; }
        private int? shinki_YoSeBetsu2_Nendo { get; set; }

        //種別・科目・細目
        private bool createNewShuSaiKamokuShiten { get; set; }
        private bool createNewShuSaiKamokuNendo { get; set; }
        private string shinki_ShuSaiKamoku_SedaiNM { get; set; }
        private string shinki_ShuSaiKamoku_ShitenCD { get; set; }
        private int? shinki_ShuSaiKamoku_Nendo { get; set; }

        //夜間区分
        private bool createYakanKbnShiten { get; set; }
        private bool createNewYakanKbnNendo { get; set; }
        private string shinki_YakanKbn_SedaiNM { get; set; }
        private string shinki_YakanKbn_ShitenCD { get; set; }
        private int? shinki_YakanKbn_Nendo { get; set; }

        //金額対象外
        private bool createKgTaishogaiShiten { get; set; }
        private bool createNewKgTaishogaiNendo { get; set; }
        private string shinki_KgTaishogai_SedaiNM { get; set; }
        private string shinki_KgTaishogai_ShitenCD { get; set; }
        private int? shinki_KgTaishogai_Nendo { get; set; }

        //一式物集約
        private bool createIshikiShuyakuShiten { get; set; }
        private bool createNewIshikiShuyakuNendo { get; set; }
        private string shinki_IshikiShuyaku_SedaiNM { get; set; }
        private string shinki_IshikiShuyaku_ShitenCD { get; set; }
        private int? shinki_IshikiShuyaku_Nendo { get; set; }

        //階層端数調整
        private bool createKaisoHasuShiten { get; set; }
        private bool createNewKaisoHasuNendo { get; set; }
        private string shinki_KaisoHasu_SedaiNM { get; set; }
        private string shinki_KaisoHasu_ShitenCD { get; set; }
        private int? shinki_KaisoHasu_Nendo { get; set; }

        //労務単価
        private bool createRomuTnShiten { get; set; }
        private bool createNewRomuTnNendo { get; set; }
        private string shinki_RomuTn_SedaiNM { get; set; }
        private string shinki_RomuTn_ShitenCD { get; set; }
        private int? shinki_RomuTn_Nendo { get; set; }

        //マスタ取込用新規世代管理
        private string new_BuzaiTanka_Sedai_NM { get; set; }
        private string new_IsshikiMono_Sedai_NM { get; set; }
        private string new_GaibuBuzaiHenkan_Sedai_NM { get; set; }
        private string new_InjiJun_Sedai_NM { get; set; }
        private string new_ShuSaiKamoku_Sedai_NM { get; set; }
        private string new_YoSeBugakari_Sedai_NM { get; set; }
        private string new_RomuTanka_Sedai_NM { get; set; }
        private string new_Yakan_Sedai_NM { get; set; }
        private string new_KgTaishogai_Sedai_NM { get; set; }
        private string new_IsshikiShuyaku_Sedai_NM { get; set; }
        private string new_KaisoHasu_Sedai_NM { get; set; }
        private string new_TeiKakeritsu_Sedai_NM { get; set; }

        private string char_New_BUZAI_TANKA_SHITEN_CD { get; set; } //部材単価
        private string char_New_ISSHIKI_MN_SHITEN_CD { get; set; }//一式物管理
        private string char_New_GAIBU_BUZAI_HENKAN_SHITEN_CD { get; set; }//外部部材変換
        private string char_New_INJI_JUN_SHITEN_CD { get; set; }//印字順
        private string char_New_SHUU_SAI_SHITEN_CD { get; set; }//種目・科目・細目
        private string char_New_ROMU_TANKA_SHITEN_CD { get; set; }//労務単価
        private string char_New_YOSE_BUGAKARI_SHITEN_CD { get; set; }//用途施工別歩掛
        private string char_New_YAKAN_SHITEN_CD { get; set; }//夜間区分
        private string char_New_KINGAI_SHITEN_CD { get; set; }//金額対象外区分
        private string char_New_ISSHIKI_SHUYAKU_SHITEN_CD { get; set; }//一式物集約
        private string char_New_KAISOHASU_SHITEN_CD { get; set; }//階層端数

        private int? int_New_BUZAI_TANKA_MITSUMORIKI_KBN { get; set; } //部材単価
        private int? int_New_ISSHIKI_MN_MITSUMORIKI_KBN { get; set; }//一式物管理
        private int? int_New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN { get; set; }//外部部材変換
        private int? int_New_INJI_JUN_MITSUMORIKI_KBN { get; set; }//印字順
        private int? int_New_SHUU_SAI_MITSUMORIKI_KBN { get; set; }//種目・科目・細目
        private int? int_New_ROMU_TANKA_MITSUMORIKI_KBN { get; set; }//労務単価
        private int? int_New_YOSE_BUGAKARI_MITSUMORIKI_KBN { get; set; }//用途施工別歩掛
        private int? int_New_YAKAN_MITSUMORIKI_KBN { get; set; }//夜間区分
        private int? int_New_KINGAI_MITSUMORIKI_KBN { get; set; }//金額対象外区分
        private int? int_New_ISSHIKI_MITSUMORIKI_KBN { get; set; }//一式物集約
        private int? int_New_KAISOHASU_MITSUMORIKI_KBN { get; set; }//階層端数

        //拠点リスト
        private IEnumerable<UdtReadShitenListRet> shitenList { get; set; }
        //年度リスト
        private IEnumerable<UdtHanyoNameRet> nendoList { get; set; }

        //ベース世代の選択項目が変更したかどうか記録する用
        bool baseSedaiIsChanged { get; set; }
        //新規世代の拠点コード選択項目が変更したかどうか記録する用
        bool newShitenIsChanged { get; set; }
        //新規世代の年度の選択項目が変更したかどうか記録する用
        bool newNendoIsChanged { get; set; }
        //選択した拠点コード
        string newShitenCode { get; set; }
        //選択した世代の積見利区分
        int? newMitsumoriKiKBN { get; set; }

        private bool sedaiNM_textBoxValueChanged { get; set; }

        /// <summary>
        /// Set only in masterTorikomi_Closing, and only when the sub-window produced parsed data;
        /// getWriteMstTorikomiParam dereferences it for every sheet, so it must be assigned before
        /// an import is written.
        /// </summary>
        private WsMstTorikomi ExcelUDTData { get; set; }
        private IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriDetail { get; set; }
        private IEnumerable<UdtSedaiRet> allSedai { get; set; }

        private String searchTextBox = string.Empty;
        /// <summary>
        /// InitializeComponent must run first so that the grid and its DataContext exist; both
        /// relay commands are then attached to the view model here, so the XAML bindings to
        /// SelectIndivisually and CreateNewItem work from the first render.
        /// </summary>
        public B010_023_MasterTorikomi_Menu() {
            InitializeComponent();
            vm = this.grid.DataContext as VmMasterTorikomiMenu;
            // The individual-selection command can always execute; its validation happens inside
            // the execute handler, which shows its own messages.
            var commandRelay = new N010_010_RelayCommand() { CanExecuteHandler = selectIndivisuallyCommand_CanExecute, ExecuteHandler = selectIndivisuallyCommand_Execute };
            vm.SelectIndivisually = commandRelay;

            //新規作成コマンド
            var creaNewItemCommand = new N010_010_RelayCommand() { CanExecuteHandler = createNewItemCommand_CanExecute, ExecuteHandler = createNewItemCommand_Execute };
            vm.CreateNewItem = creaNewItemCommand;
        }

        /// <summary>
        /// The command parameter supplied by the XAML must be a VmMasterTorikomiMenu.MASTER_KBN
        /// value, because the cast here throws InvalidCastException for any other type; the awaited
        /// result is not used further.
        /// </summary>
        private async void createNewItemCommand_Execute(object parameter) {
            var res = await createNewItem((VmMasterTorikomiMenu.MASTER_KBN)parameter);
        }

        /// <summary>
        /// Two rules decide the button state: for YOSO_TEIKAKE it needs create-new mode and a
        /// non-blank NewYosoName, and for every other master it needs
        /// IsAvailableSelectImportTargetMaster and a non-blank SedaiNameNew. For example, a
        /// SedaiNameNew of three spaces disables the button for all masters except YOSO_TEIKAKE.
        /// </summary>
        private bool createNewItemCommand_CanExecute(object parameter) {
            //パッケージを付けることも出来るが、kUserControl に依存すると、他のウィンドウで使いまわせないため、
            //このような実装になっている。
            //コンバーターが機能せず、ロジックで設定しているが、正しい設計とは言えないが、現在の技術で自然な実装。
            if ((VmMasterTorikomiMenu.MASTER_KBN)parameter == VmMasterTorikomiMenu.MASTER_KBN.YOSO_TEIKAKE) {
                return vm.HasCreateNewly && !string.IsNullOrWhiteSpace(vm.NewYosoName);
            }
            return vm.IsAvailableSelectImportTargetMaster && !string.IsNullOrWhiteSpace(vm.SedaiNameNew);
        }

        private bool selectIndivisuallyCommand_CanExecute(object parameter) {
            return true;
        }



        /// <summary>
        /// 個別取込機能
        /// </summary>
        /// <param name="parameter"></param>
        private async void selectIndivisuallyCommand_Execute(object parameter) {
            // Validation runs first through setSedaiToCombExec, which shows its own error dialog;
            // on success, outside create-new mode target selection is forced off, while in
            // create-new mode it toggles, so pressing the button twice returns it to the state it
            // started in.
            var isValid = await setSedaiToCombExec();
            if (isValid) {
                if (!vm.HasCreateNewly) {
                    vm.IsAvailableSelectImportTargetMaster = false;
                } else {
                    vm.IsAvailableSelectImportTargetMaster = !vm.IsAvailableSelectImportTargetMaster;
                }
            }
        }

        /// <summary>
        /// Copies display resource strings into the view model's label properties; every caption on
        /// the screen comes from here rather than from the XAML, so a new label needs both a
        /// view-model property and an assignment in this method.
        /// </summary>
        public override void setWindowText() {
            //ウインドウ
            this.Title = Display.WIN_B010_025;

            //ファイル
            vm.ExcelFileText = EXCEL_FILE;

            // 世代選択
            vm.MasterBulkSelection = Display.TXT_SEDAI_BULK_SELECT;
            vm.MasterDiscreteSelection = Display.TXT_SEDAI_DISCRETE_SELECT;

            //取込オプション
            vm.CreateNew = Display.TXT_NEW_CREATE;
            vm.OverWrite = Display.TXT_OVERWRITE_EXISTING;
            vm.Arrow = Display.TXT_ARROW;

            //ファイル取込
            vm.MasterTorikomiFileSelect = Display.TXT_SELECT_TORIKOMI_FILE;

            //世代設定
            vm.BaseSedaiLabel = Display.TXT_BASE_SEDAI;
            vm.NewSedaiNameLabel = Display.TXT_NEW_SEDAI_NM_CREATE;

            //ラベル
            vm.Sedai = Display.TXT_SEDAI_LABEL;

            //新規世代設定
            vm.Shiten = Display.TXT_SHITEN_NM;
            vm.Year = Display.TXT_YEAR_NM;

            //拾得先設定
            vm.TorikomiDesitnation = Display.TXT_TORIKOMI_DEST;

            //チェック対象
            vm.FileName = Display.TXT_FILENAME;

            //ボタン
            vm.SelectFile = Display.BTN_FILE_SELECT;
            vm.SedaiKobetsuSet = Display.BTN_SEDAI_KOBETSU_SET;

            //チェックボックス
            vm.SysCommonColon = Display.TXT_SYS_COMMON_COLON;

            //チェックボックス
            vm.StandardColon = Display.TXT_STANDARD + Display.TXT_MST_COLON;
            vm.ChkSysCommonMst = Display.TXT_SYS_COMMON_MST;
            vm.ChkBuzaiMstSheet = Display.TXT_BUZAI_MST_SHEET;
            vm.ChkBuzaiKaisoMst = Display.TXT_BUZAI_KAISO_MST;
            vm.ChkBuzaiMeishoMst = Display.TXT_BUZAI_MEISHO_MST;
            vm.ChkBuzaiTekiyoMst = Display.TXT_BUZAI_TEKIYO_MST;
            vm.ChkBuzaiMeishoDetail = Display.TXT_BUZAI_DETAIL_MST;

            vm.ChkYotoMstSheet = Display.TXT_YOTO_MST_SHEET;
            vm.ChkYotoMst = Display.TXT_YOTO_MST;

            vm.ChkSekoMstSheet = Display.TXT_SEKO_MST_SHEET;
            vm.ChkSekoMst = Display.TXT_SEKO_MST;

            vm.ChkKosuShubetsuMstSheet = Display.TXT_KOSUSHUBETSU_MST_SHEET;
            vm.ChkKosuShubetsuMst = Display.TXT_KOSU_SHUBETSU_MST;

            vm.ChkTaniMstSheet = Display.TXT_TANI_MST_SHEET;
            vm.ChkTaniMst = Display.TXT_TANI_MST;

            vm.ChkTaniHenkanMstSheet = Display.TXT_TANI_HENKAN_MST_SHEET;
            vm.ChkTaniHenkanMst = Display.TXT_TANI_HENKAN_MST;

            vm.ChkStandardMst = Display.TXT_STANDARD_MST;
            vm.ChkBuzaiTankaMst = Display.TXT_BUZAI_TANKA_MST;
            vm.ChkIshikimonoMst = Display.TXT_ISHIKI_MONO_MST;
            vm.ChkGaibuBuzaiHenkanMst = Display.TXT_GAIBU_BUZAI_HENKAN_MST;
            vm.ChkInjiJunMst = Display.TXT_INJIJUN_MST;

            vm.ChkyotoSekoMstSheet = Display.TXT_YOTO_SEKO_MST_SHEET;
            vm.ChkyotoSekoMst = Display.TXT_YOSE_BETSU_KAKE_MST;

            vm.ChkShumokuKamokuSaimokuMstSheet = Display.TXT_SHUMOKU_KAMOKU_SAIMOKU_MST_SHEET;
            vm.ChkShumokuKamokuSaimokuMst = Display.TXT_SHU_KA_SAI_MOKU_MST;

            vm.ChkRomuTankaMstSheet = Display.TXT_ROMU_TANKA_SHEET;
            vm.ChkRomuTankaMst = Display.TXT_ROMU_TN_MST;

            vm.ChkYakanKbnMstSheet = Display.TXT_YAKAN_MST_SHEET;
            vm.ChkYakanKbnMst = Display.TXT_YAKAN_MST;

            vm.ChkKingaiMstSheet = Display.TXT_KINGAI_MST_SHEET;
            vm.ChkKingaiMst = Display.TXT_KINGAI_MST;

            vm.ChkIshikiShuyakuMstSheet = Display.TXT_ISHIKI_SHUYAKU_MST_SHEET;
            vm.ChkIshikiShuyakuMst = Display.TXT_ISHIKI_SHUYAKU_MST;

            vm.ChkKaisoHasuChoseiMstSheet = Display.TXT_KAISO_HASU_CHOSEI_MST_SHEET;
            vm.ChkKaisoHasuChoseiMst = Display.TXT_KAISO_HASU_MST;

            vm.ChkTeacakeMstSheet = Display.TXT_TEI_KAKE_MST_SHEET;
            vm.ChkTeacakeMst = Display.TXT_TEI_KAKERITSU_MEISHO;

            vm.ChkBukenGaiyoBunsekiMstSheet = Display.TXT_BUKEN_GAIYO_BUNSEKI_MST_SHEET;
            // String.Format fills the resource's placeholder with the caption text from
            // CaptionChangeUtility.PJ_BUKEN_txt_Buken, so the label follows that configurable
            // caption.
            vm.ChkBukenGaiyoBunsekiMst = String.Format(Display.TXT_BUKEN_GAIYO_BUNSEKI_MST, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            vm.ChkGentaniMstSheet = Display.TXT_GENTANI_MST_SHEET;
            vm.ChkGentaniMst = Display.TXT_GENTANI_MST;

            vm.ChkGroupNameMstSheet = Display.TXT_GTOUP_NAME_MST_SHEET;
            vm.ChkGroupNameMst = Display.TXT_GTOUP_NAME_MST;

            //フッター
            vm.CancelButton = Display.BTN_CANCEL;
            vm.TorikomiButton = Display.BTN_TORIKOMI;
        }

        /// <summary>
        /// Runs initialize when the window finishes loading; the window is already visible while
        /// the service calls are pending, and vm.Initialized only becomes true once every list has
        /// been filled.
        /// </summary>
        private async void B010_023_MasterTorikomi_Menu_Loaded(object sender, RoutedEventArgs e) {
            var initialized = await initialize();
        }

        /// <summary>
        /// Order matters here: vm.SedaiList must be filled before the Yoso lists and before any
        /// getSedaiListFilteredKbn call, because those calls read SedaiList (and
        /// vm.ExistsSedaiList). The method completes with true whether or not the individual
        /// service calls succeeded, because each failed call only leaves an empty or unset list
        /// behind.
        /// </summary>
        private async Task<bool> initialize() {

            //全取込にはない新規作成時の環境の差分は、ここから

            //新規作成は許可する
            this.vm.HasCreateNewly = true;

            List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            // Requests a single common-name category; the first name returned becomes both the
            // base system-common name and the default new system-common name, which
            // masterTorikomi_Closing later replaces with the workbook name.
            kbnMeiList.Add(new UdtHanyoNamePrm(8660));
            var sysCommonNameList = await getHanyoNameListAsync(kbnMeiList);
            // A failed lookup (null) or an empty result leaves the system common names unset.
            if (sysCommonNameList != null && sysCommonNameList.Any()) {
                this.vm.SysCommonBaseName = sysCommonNameList.First().HANYO_NM;
                this.vm.NewSystemName = sysCommonNameList.First().HANYO_NM;
            }

            // getTeiKakeSedaiName can return null; the labels then show no Teikake name.
            this.vm.teikakeConst = await getTeiKakeSedaiName();
            this.vm.ChkYoso = this.vm.teikakeConst?.HANYO_NM + Display.TXT_SEDAI_ARI;
            this.vm.TeikakeColon = this.vm.teikakeConst?.HANYO_NM + Display.TXT_MST_COLON;

            //世代区分リスト：SEDAI_MASTE_KBN
            vm.MasterKbnList = Enum.GetValues(typeof(SEDAI_MASTE_KBN)).Cast<int>();

            // Each getter returns null when its service call fails, and the ?? substitutes an
            // empty sequence, so all three collections are non-null for bindings and for the LINQ
            // queries that follow.
            this.vm.SedaiKanriDetailList = new System.Collections.ObjectModel.ObservableCollection<UdtMstSedaiKanriDetail>((await getSedaiKanriDetailList()) ?? Enumerable.Empty<UdtMstSedaiKanriDetail>());
            this.vm.SedaiList = new System.Collections.ObjectModel.ObservableCollection<UdtSedaiRet>((await getSedaiList()) ?? Enumerable.Empty<UdtSedaiRet>());
            this.vm.SedaiKanriList = new System.Collections.ObjectModel.ObservableCollection<UdtMstSedaiKanri>((await getSedaiKanriMaster()) ?? Enumerable.Empty<UdtMstSedaiKanri>());

            //予掛の世代のみを抽出する
            this.vm.YosoList = new System.Collections.ObjectModel.ObservableCollection<UdtSedaiRet>(CommonUtility.DeepCopy(this.vm.SedaiList).Where(x => x.MASTER_KBN == 26).OrderBy(x => x.SEDAI_NO.HasValue).ThenByDescending(x => x.SEDAI_NO));
            // A second deep copy, so entries added to the new-generation Yoso list through
            // AddNewItemIfNeeded do not appear in the base Yoso list.
            this.vm.YosoListNew = CommonUtility.DeepCopy(this.vm.YosoList);

            // getShitenList returns an empty list on failure, and on success a list whose first
            // item is a blank UdtReadShitenListRet, so the branch combo box starts with an empty
            // choice.
            var shitenRetList = await getShitenList();
            if (shitenRetList != null) {
                this.vm.ShitenList = new System.Collections.ObjectModel.ObservableCollection<UdtReadShitenListRet>(shitenRetList);
            }

            // getNendoList returns an empty sequence instead of null when the service reports an
            // error, so this constructor call receives a sequence in either case.
            this.vm.NendoList = new System.Collections.ObjectModel.ObservableCollection<UdtHanyoNameRet>(await getNendoList());


            // Fills each master's base combo-box list from the generations with the matching
            // MASTER_KBN; the 900-range enum values have no case and are skipped, and each call
            // returns a separate deep copy, so no two combo boxes share item objects.
            foreach (SEDAI_MASTE_KBN value in Enum.GetValues(typeof(SEDAI_MASTE_KBN))) {
                Int32 intValue = (Int32)value;
                switch (value) {
                    case SEDAI_MASTE_KBN.BUZAI_TANKA:
                        vm.BuzaiTankaList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.YOTO_SEKO_BUGAKARI:
                        vm.YotoSekoBetsuKakeritsuList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.ROMU_TANKA:
                        vm.RomuTankaList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.ISHIKIMONO:
                        vm.IshikiList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.INJIJUN:
                        vm.InjiJunList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.ISHIKI_SHUYAKU:
                        vm.IshikiShuyakuList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.KAISO_HASU_CHOSEI:
                        vm.KaisoHasuChoseiList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.KINGAI:
                        vm.KingaiList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.YAKAN:
                        vm.YakanKbnList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.GAIBU_BUZAI_HENKAN:
                        vm.GaibuBuzaiHenkanList = getSedaiListFilteredKbn(intValue);
                        break;
                    case SEDAI_MASTE_KBN.SHUMOKU:
                        vm.ShumokuKamokuSaimokuList = getSedaiListFilteredKbn(intValue);
                        break;
                }
            }
            // 各マスタの新規世代リストも予掛と同じく世代一覧の写しから始める
            foreach (VmMasterTorikomiMenu.MASTER_KBN kbn in Enum.GetValues(typeof(VmMasterTorikomiMenu.MASTER_KBN))) {
                // YOSO_TEIKAKE is skipped because YosoListNew was already built above; for every
                // other kind the enum's numeric value is passed to getSedaiListFilteredKbn, which
                // compares it with UdtSedaiRet.MASTER_KBN, so MASTER_KBN's values must equal the
                // service's master codes.
                if (kbn != VmMasterTorikomiMenu.MASTER_KBN.YOSO_TEIKAKE) {
                    vm.SetNewSedaiList(kbn, getSedaiListFilteredKbn((int)kbn));
                }
            }
            // Set only after all lists are in place, so anything that waits on Initialized sees
            // complete data.
            vm.Initialized = true;
            return true;
        }

        /// <summary>
        /// Returns an empty collection when vm.ExistsSedaiList is false; otherwise it returns deep
        /// copies of the generations whose MASTER_KBN equals kbn. For example, with entries of kind
        /// 1, 5 and 5, a kbn of 5 gives a new collection holding copies of the two kind-5 entries.
        /// </summary>
        private ObservableCollection<UdtSedaiRet> getSedaiListFilteredKbn(int kbn) {
            var res = vm.ExistsSedaiList ?
                CommonUtility.DeepCopy(vm.SedaiList.Where(x => x.MASTER_KBN == kbn).ToArray()) :
                Enumerable.Empty<UdtSedaiRet>().ToArray();
            return new ObservableCollection<UdtSedaiRet>(res);
        }

        /// <summary>
        /// Looks up the fiscal-year names under one common-name category and narrows them with
        /// HanyoNameUtility.GetHanyoNameList for that same category; a DB error gives null from
        /// getHanyoNameListAsync, which is turned into an empty sequence here.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getNendoList() {
            List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            kbnMeiList.Add(new UdtHanyoNamePrm(4140));
            var nendoList = await this.getHanyoNameListAsync(kbnMeiList);
            return nendoList != null ? HanyoNameUtility.GetHanyoNameList(nendoList, 4140, true) : Enumerable.Empty<UdtHanyoNameRet>();
        }

        /// <summary>
        /// The dialog filter allows only .xlsx files. A fresh B010_021_MasterTorikomi parses the
        /// chosen file in display_do; on success this window is disabled and the sub-window is
        /// shown modelessly, and the Closing handler enables this window again. On failure a
        /// warning is shown and this window stays enabled. The final cursor reset covers the cancel
        /// and failure paths.
        /// </summary>
        private async void fileSelect_Click(object sender, RoutedEventArgs e) {

            //変数宣言
            OpenFileDialog ofd;

            //ダイアログ表示
            ofd = new OpenFileDialog();

            // ファイルの種類
            ofd.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            if (ofd.ShowDialog() == true) {
                // Replaces the masterInp field each time, and masterTorikomi_Closing reads the
                // field, so the handler always works with the most recently opened sub-window.
                masterInp = new B010_021_MasterTorikomi(ofd);

                //サブウインドウに表示する際に親ウインドウを指定
                masterInp.Owner = this;

                Mouse.OverrideCursor = Cursors.Wait;
                var check = await masterInp.display_do();
                if (check) {
                    //親ウインドウを操作不可にする
                    this.IsEnabled = false; // xaml.cs
                    //サブウインドウが閉じてる時イベント
                    masterInp.Closing -= new CancelEventHandler(masterTorikomi_Closing);
                    masterInp.Closing += new CancelEventHandler(masterTorikomi_Closing);
                    Mouse.OverrideCursor = null;
                    masterInp.Show();

                } else {
                    _ = MessageBox.Show(Message.EB010_024, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Shared between fileSelect_Click, which creates and shows the sub-window, and
        /// masterTorikomi_Closing, which reads its parsed result.
        /// </summary>
        private B010_021_MasterTorikomi masterInp;

        //masterInp のウインドウが閉じた時に呼ばれる
        /// <summary>
        /// 各シートの Check の状態を制御する
        /// </summary>
        private void masterTorikomi_Closing(object sender, CancelEventArgs e) {
            //親ウインドウを操作可能にする
            this.IsEnabled = true;
            // A null ExcelUDT means nothing was parsed, and all previous names and selections stay
            // as they were. Otherwise the workbook name without .xlsx becomes the default system,
            // generation and Yoso names; for example, "Book.xlsx" gives SedaiNameNew "Book" and
            // NewYosoName "Book " plus the Teikake name, or just "Book " when teikakeConst is
            // null.
            if (masterInp.ExcelUDT != null) {
                vm.NewSystemName = trimExcelExtension(masterInp.currentExcelFile);
                vm.SedaiNameNew = trimExcelExtension(masterInp.currentExcelFile);
                vm.NewYosoName = trimExcelExtension(masterInp.currentExcelFile) + " " + vm.teikakeConst?.HANYO_NM;
                vm.ExcelFileName = masterInp.currentExcelFile;
                this.ExcelUDTData = masterInp.ExcelUDT;
                // setON_AllExistingSheet runs after FullCheck, so the per-sheet flags it writes
                // are the values left in place afterwards.
                vm.FullCheck();
                setON_AllExistingSheet(masterInp);
            }
        }

        /// <summary>
        /// Removes only a trailing ".xlsx", ignoring case: "Book.XLSX" becomes "Book", while
        /// "Book.xlsx.bak" and "Book.xls" are returned unchanged. A null fileName makes
        /// Regex.Replace throw ArgumentNullException.
        /// </summary>
        private string trimExcelExtension(string fileName) {
            return Regex.Replace(fileName, @"\.xlsx$", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Each sheet flag is copied from the parsed sub-window into the view model, so a sheet
        /// that is missing from the workbook is unselected and one that is present is selected,
        /// whatever the user had chosen before.
        /// </summary>
        private void setON_AllExistingSheet(B010_021_MasterTorikomi sheet) {
            vm.IsSelectedSystemCommonBuzaiMasterSheet = sheet.has_Buzai_Mst;
            vm.IsSelectedTeikakeMasterSheet = sheet.has_TeiShutsuKakeritsu_Mst;//台算定率予掛
            vm.IsSelectedGroupMaasterSheet = sheet.has_GrpMeiTa;
            vm.IsSelectedBukenGaiyoBunsekiMasterSheet = sheet.has_BukenGaiyoBunseki_Mst;

            vm.IsSelectedGentaniMasterSheet = sheet.has_Gentani_Mst;
            vm.IsSelectedYotoMasterSheet = sheet.has_Yoto_Mst;
            vm.IsSelectedSekoMasterSheet = sheet.has_Seko_Mst;
            vm.IsSelectedYotoSekoBetsuKakeritsuMasterSheet = sheet.has_YotoSekoBugakari_Mst;
            vm.IsSelectedKosuShubetsuMasterSheet = sheet.has_KosuShubetsu_Mst;
            vm.IsSelectedShumokuKamokuSaimokuMasterSheet = sheet.has_Shumoku_Mst;
            vm.IsSelectedTaniMasterSheet = sheet.has_Tani_Mst;
            vm.IsSelectedTaniHenkanMasterSheet = sheet.has_TainHenkan_Mst;
            vm.IsSelectedRomuTankaMasterSheet = sheet.has_RomuTn_Mst;
            vm.IsSelectedYakanKbnMasterSheet = sheet.has_YakanKbn_Mst;
            vm.IsSelectedKingaiMasterSheet = sheet.has_KgTaishogai_Mst;
            vm.IsSelectedIshikiShuyakuMasterSheet = sheet.has_IshikiShuyaku_Mst;
            vm.IsSelectedKaisoHasuChoseiMasterSheet = sheet.has_KaisoHasu_Mst;
        }

        /// <summary>
        /// Closes without writing anything; parsed data held in ExcelUDTData is dropped with the
        /// window.
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Three gates must pass before the write: a file has been selected; in create-new mode
        /// every master resolves to a new generation name and SedaiNameNew is not blank; and the
        /// user confirms with OK. The window is disabled during the write to block repeated clicks,
        /// and the finally block restores the cursor and enables the window on every exit path,
        /// exceptions included.
        /// </summary>
        private async void torikomiClick_Click(object sender, RoutedEventArgs e) {
            if (!vm.IsSelectedExcelFile) {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EB010_021,
                Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                Mouse.OverrideCursor = null;
                return;
            }

            //新規作成時で、部材単価が存在しない状態で、取込
            if (vm.HasCreateNewly) {
                // getSedaiNm returns an empty string when the selected value is not found in a New
                // list that is not the Yoso list, so any master without a resolvable new
                // generation name triggers the same error, which names the NEW_SEDAI field.
                if (string.IsNullOrWhiteSpace(getSedaiNm(vm.BuzaiTankaListNew, vm.BuzaiTankaSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.IshikiListNew, vm.IshikimonoSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.GaibuBuzaiHenkanListNew, vm.GaibuBuzaiHenkanSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.InjiJunListNew, vm.InjiJunSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.ShumokuKamokuSaimokuListNew, vm.ShumokuKamokuSaimokuSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.RomuTankaListNew, vm.RomuTankaSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.YotoSekoBetsuKakeritsuListNew, vm.YotoSekoBugakariSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.YakanKbnListNew, vm.YanakKbnSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.KingaiListNew, vm.KingakuTaishoGaiSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.IshikiShuyakuListNew, vm.IshikiMonoShuyakuSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.KaisoHasuChoseiListNew, vm.KaisoHasuChoseiSelectedValue)) ||
                    string.IsNullOrWhiteSpace(getSedaiNm(vm.YosoListNew, vm.NewYosoSelectedValue)) ||
                    string.IsNullOrWhiteSpace(vm.SedaiNameNew)
                    ) {
                    _ = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EB010_019 + "\n" + string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EB010_016, NEW_SEDAI), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    Mouse.OverrideCursor = null;
                    return;
                }
            }

            // Any result other than OK, including closing the dialog, cancels the import with
            // nothing sent.
            if (
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IB010_004,
                    Display.DLG_SAVE_CHECK,
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Question
                    ) != MessageBoxResult.OK
                ) {
                Mouse.OverrideCursor = null;
                return;
            }


            try {
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false; // xaml.cs
                var res = await writeMstTorikomi();
                // A failed write keeps the window open and shows the server's WRITE_ERR text under
                // the general error message, so the user can change the selections and try again.
                if (!res.WRITE_RESULT) {
                    _ = MessageBox.Show(this, string.Concat(K_ESCOMPASS_CLIENT.Resource.Message.EB010_002, "\n \n", res.WRITE_ERR),
                    Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    Mouse.OverrideCursor = null;
                    return;
                }

                _ = MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IB010_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                Mouse.OverrideCursor = null;
                Mouse.OverrideCursor = null;
                // Closes only after a successful write; the finally block still runs afterwards
                // and enables the closing window.
                this.Close();
                return;
            } finally {
                Mouse.OverrideCursor = null;
                this.IsEnabled = true; // xaml.cs
            }
        }

        //「新規」ボタンを押した時の動作
        /// <summary>
        /// 新規作成のコマンドを押下下際
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void newCreate(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="parameter"></param>
        private async Task<bool> createNewItem(VmMasterTorikomiMenu.MASTER_KBN parameter) {
            if (vm.HasCreateNewly) {

                string sedaiNM = vm.GetSelectedNewSedaiName(parameter).SEDAI_NM;
                var kbn = vm.GetSelectedSedaiMasterKbn(parameter);
                B010_024_MasterTorikomi_NewCreate masterTrk_new =
                    new B010_024_MasterTorikomi_NewCreate(
                        sedaiNM,//initialName
                        sedaiNM,
                        0,
                        0
                    );
                masterTrk_new.Owner = this;

                // Hiding stops the user from working in this window while the creation dialog is
                // open; the window is shown again below with ShowDialog, so the awaited task
                // finishes only when that dialog session ends.
                this.Hide();
                _ = masterTrk_new.ShowDialog();

                bool? res = masterTrk_new.DialogResult;
                if (res == true) {
                    await vm.AddNewItemIfNeeded(masterTrk_new.shinki_BuzaiCombo1_SedaiNM, true, parameter);
                }

                // The selected entry is looked up again after AddNewItemIfNeeded, and it gets the
                // currently selected new branch code whether the dialog was accepted or cancelled.
                vm.GetSelectedNewSedaiName(parameter).SHITEN_CD = vm.SelectedNewShitenCd;
                this.ShowDialog();


                return true;
            }
            return true;
        }

        /// <summary>
        /// Starts validation without awaiting it; any error is reported by the message boxes in
        /// check_inputMasterSedaiIkatsu, so the returned task is not needed here.
        /// </summary>
        private void setSedaiToCombo(object sender, RoutedEventArgs e) {
            Task<bool> task = setSedaiToCombExec();
        }

        /// <summary>
        /// Wraps the synchronous check in a Task&lt;bool&gt;; it contains no await, so it completes
        /// before returning, with the same result as check_inputMasterSedaiIkatsu.
        /// </summary>
        private async Task<bool> setSedaiToCombExec() {
            var res = check_inputMasterSedaiIkatsu();
            if (!res) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trims target, then removes every match of beginChar, one character that is not an ASCII
        /// letter, and endChar. For example, with '【' and '】', "名称【1】" becomes "名称" while "名称【A】"
        /// is unchanged. Both characters are inserted into the pattern without escaping, so regex
        /// metacharacters keep their regex meaning.
        /// </summary>
        private string newSedaiNm(string target, char beginChar, char endChar) {
            string result = System.Text.RegularExpressions.Regex.Replace(target.Trim(), beginChar + "[^a-zA-Z]" + endChar, "");
            return result;
        }


        /// <summary>
        /// 全取込ウィンドウでは、世代がなければエラーだが、新規作成ウィンドウでは、取込をしていなくても世代が0の状態で始めるため、
        /// try-catchで例外処理を行わない。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiRet>> getSedaiList() {
            // The request body is a null int?; the status is parsed into K0B0_MST_SEDAI_KANRI, and
            // Enum.Parse throws if the status text is not a member name of that enum.
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", (int?)null);
            var fetchResult = ServiceUtility.GetStatus(httpResponse);
            var getSedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse);
            allSedaiList = getSedaiList;

            if (
                    (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(
                    typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.Z999_ERROR_DB
                ) {
                // Only a DB error leads to this message and a null return; any other status
                // returns the deserialized list, which may itself be null, and initialize replaces
                // a null with an empty list.
                _ = MessageBox.Show(
                    Resource.Message.EB010_010,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand
                    );
                return null;
            }
            var getSedaiList2 = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse);
            return getSedaiList2;
        }

        /// <summary>
        /// A DB error or a null body shows the master-retrieval error and returns null. Otherwise
        /// the records are ordered by SHITEN_CD ascending and then by SEDAI_KANRI_NO descending;
        /// for example, (B,1), (A,2), (A,5) become (A,5), (A,2), (B,1). The ordering is deferred
        /// and runs when initialize enumerates it into an ObservableCollection.
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanri>> getSedaiKanriMaster() {
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriList");
            var fetchResult = ServiceUtility.GetStatus(httpResponse);
            var sedaiKanriList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanri>>(httpResponse);

            if (
                    (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(
                    typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.Z999_ERROR_DB || sedaiKanriList == null
                ) {
                _ = MessageBox.Show(
                    Resource.Message.EB010_010,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand
                    );
                return null;
            }
            sedaiKanriList = sedaiKanriList.OrderBy(x => x.SHITEN_CD).ThenByDescending(y => y.SEDAI_KANRI_NO);
            return sedaiKanriList;
        }

        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailList() {
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList");
            var fetchResult = ServiceUtility.GetStatus(httpResponse);

            // A DB error and a null body are both treated as failures and return null, which
            // initialize replaces with an empty list.
            if (
                    (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(
                    typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.Z999_ERROR_DB || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(httpResponse) == null
                ) {
                _ = MessageBox.Show(
                    Resource.Message.EB010_010,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand
                    );
                return null;
            }
            // The response is deserialized again here, separately from the null check above, so
            // the caller receives a fresh object built from the same response.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(httpResponse);
        }

        /// <summary>
        /// The status is parsed with the K0B0_MST_SEDAI_KANRI enum, as the other lookups do. On a
        /// DB error or a null body it shows EZ999_003 and returns an empty list, never null. On
        /// success a default UdtReadShitenListRet is inserted at index 0, so [A, B] becomes [blank,
        /// A, B].
        /// </summary>
        private async Task<IEnumerable<UdtReadShitenListRet>> getShitenList() {
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
            var fetchResult = ServiceUtility.GetStatus(httpResponse);
            var shitenRetList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(httpResponse);

            if (
                    (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(
                    typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.Z999_ERROR_DB || shitenRetList == null
                ) {
                _ = MessageBox.Show(
                    Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand
                    );
                return Enumerable.Empty<UdtReadShitenListRet>();
            }
            var list = shitenRetList.ToList();
            list.Insert(0, new UdtReadShitenListRet());
            return list;
        }

        /// <summary>
        /// Shared lookup used by initialize and getNendoList: it sends the requested categories
        /// together with the option code from KengenUtility. A DB error returns null without any
        /// message; any other status returns the deserialized list, which callers still check for
        /// null.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList) {
            var prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = kbnMeiList;
            prm.OptionCd = KengenUtility.GetOptionCode();

            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);
            var fetchResult = ServiceUtility.GetStatus(httpResponse);

            if (
                    (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Z999_ERROR_DB
                ) {
                return null;
            }

            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(httpResponse);
            return result;
        }


        /// <summary>
        /// The first WsMstTorikomi is replaced at once by getWriteMstTorikomiParam. This request
        /// passes null where the other service calls pass this window. Both branches return the
        /// deserialized UdtMstTorikomi_WriteRet, so success is decided by the caller from
        /// WRITE_RESULT, not from the status; Enum.Parse throws on a status name outside
        /// B010_MST_TORIKOMI.
        /// </summary>
        private async Task<UdtMstTorikomi_WriteRet> writeMstTorikomi() {
            WsMstTorikomi prm = new WsMstTorikomi();

            prm = getWriteMstTorikomiParam();

            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<WsMstTorikomi>(
                null, "K0A0_MstTorikomi.svc/writeMstTorikomi", prm);
            var fetchResult = ServiceUtility.GetStatus(httpResponse);

            if (
                                        (ServiceStatusConstant.B010_MST_TORIKOMI)Enum.Parse(
                                        typeof(ServiceStatusConstant.B010_MST_TORIKOMI),
                                        fetchResult
                                        ) ==
                                        ServiceStatusConstant.B010_MST_TORIKOMI.RESULT_OK
                    ) {

                UdtMstTorikomi_WriteRet result = ServiceUtility.GetResponseObject<UdtMstTorikomi_WriteRet>(httpResponse);
                return result;
            }

            var resultError = ServiceUtility.GetResponseObject<UdtMstTorikomi_WriteRet>(httpResponse);
            return resultError;
        }

        /// <summary>
        /// Assembles the write request in layers: the parsed sheet data from ExcelUDTData, the
        /// selected generation number for each master, a 0/1 target flag for each master, the base
        /// and overwrite management numbers, and the new names, branch codes and year classes.
        /// ExcelUDTData must be set before this runs.
        /// </summary>
        private WsMstTorikomi getWriteMstTorikomiParam() {
            WsMstTorikomi prm = new WsMstTorikomi();

            prm.BuzaiMaster = ExcelUDTData.BuzaiMaster;
            prm.GroupMei_8600 = ExcelUDTData.GroupMei_8600;
            prm.GroupMei_8610 = ExcelUDTData.GroupMei_8610;
            prm.GroupMei_8620 = ExcelUDTData.GroupMei_8620;
            prm.GroupMei_8630 = ExcelUDTData.GroupMei_8630;
            prm.BukenGaiyoBunseki = ExcelUDTData.BukenGaiyoBunseki;
            prm.Gentani = ExcelUDTData.Gentani;
            prm.Yoto = ExcelUDTData.Yoto;
            prm.Seko = ExcelUDTData.Seko;
            prm.YotoSekoBugaKari = ExcelUDTData.YotoSekoBugaKari;
            prm.KamokuMaster = ExcelUDTData.KamokuMaster;
            prm.KosuShubetsuMaster = ExcelUDTData.KosuShubetsuMaster;
            prm.RomuTankaMaster = ExcelUDTData.RomuTankaMaster;
            prm.SaimokuMaster = ExcelUDTData.SaimokuMaster;
            prm.ShumokuMaster = ExcelUDTData.ShumokuMaster;
            prm.TaniMaster = ExcelUDTData.TaniMaster;
            prm.TaniHenkanMaster = ExcelUDTData.TaniHenkanMaster;
            prm.TeiKakeMaster = ExcelUDTData.TeiKakeMaster;
            prm.YakanKbnMaster = ExcelUDTData.YakanKbnMaster;
            prm.KgTaishogaiMaster = ExcelUDTData.KgTaishogaiMaster;
            prm.IsshikiShuyakuMaster = ExcelUDTData.IsshikiShuyakuMaster;
            prm.KaisoHasuMaster = ExcelUDTData.KaisoHasuMaster;

            prm.buzaiTankaSedai = vm.BuzaiTankaSelectedValue;
            prm.ishhikiMonoSedai = vm.IshikimonoSelectedValue;
            prm.gaibuBuzaiHenkanSedai = vm.GaibuBuzaiHenkanSelectedValue;
            prm.injiSedai = vm.InjiJunSelectedValue;
            // tree is always sent as null and kakeritsu as the fixed value 0.05, independent of
            // anything chosen on screen.
            prm.tree = null;
            prm.kakeritsu = 0.05m;
            prm.romuTankaSedai = vm.RomuTankaSelectedValue;
            prm.shuusaimokukosaiSedai = vm.ShumokuKamokuSaimokuSelectedValue;
            prm.yotoSekoBugaKariSedai = vm.YotoSekoBugakariSelectedValue;
            prm.yakanKbnSedai = vm.YanakKbnSelectedValue;
            prm.kingakuTaishogaiSedai = vm.KingakuTaishoGaiSelectedValue;
            prm.isshikiShuyakuSedai = vm.IshikiMonoShuyakuSelectedValue;
            prm.kaisoHasuSedai = vm.KaisoHasuChoseiSelectedValue;
            prm.teiKakeritsuSedai = vm.NewYosoSelectedValue;

            // convBoolToBit turns an unset (null) checkbox state into 0, just like false, so only
            // an explicitly checked master is flagged as an import target.
            prm.bit_Taisho_BuzaiKaiso = convBoolToBit(vm.IsSelectedBuzaiKaiso);
            prm.bit_Taisho_BuzaiMeisho = convBoolToBit(vm.IsSelectedBuzaiMeisho);
            prm.bit_Taisho_BuzaiTekiyo = convBoolToBit(vm.IsSelectedBuzaiTekiyo);
            prm.bit_Taisho_BuzaiDetail = convBoolToBit(vm.IsSelectedBuzaiDetail);
            prm.bit_Taisho_Yoto = convBoolToBit(vm.IsSelectedYoto);
            prm.bit_Taisho_Seko = convBoolToBit(vm.IsSelectedSeko);
            prm.bit_Taisho_KosuShubetsu = convBoolToBit(vm.IsSelectedKosuShubetsu);
            prm.bit_Taisho_Tani = convBoolToBit(vm.IsSelectedTani);
            prm.bit_Taisho_TaniHenkan = convBoolToBit(vm.IsSelectedTaniHenkan);
            prm.bit_Taisho_BuzaiTanka = convBoolToBit(vm.IsSelectedBuzaiTanka);
            prm.bit_Taisho_BuzaiIshiki = convBoolToBit(vm.IsSelectedBuzaiIshiki);
            prm.bit_Taisho_GaibuBuzaiHenkan = convBoolToBit(vm.IsSelectedGaibuBuzaiHenkan);
            prm.bit_Taisho_InjiJun = convBoolToBit(vm.IsSelectedInjiJun);
            prm.bit_Taisho_YotoSekoBugaKari = convBoolToBit(vm.IsSelectedYotoSekoBetsuBugakari);
            prm.bit_Taisho_YotoIshiki = convBoolToBit(vm.IsSelectedYotoSekoIshiki);
            prm.bit_Taisho_ShuKaSaimoku = convBoolToBit(vm.IsSelectedShumokuKamokuSaimoku);
            prm.bit_Taisho_RomuTanka = convBoolToBit(vm.IsSelectedRomuTanka);
            prm.bit_Taisho_Yakan = convBoolToBit(vm.IsSelectedYakanKbn);
            prm.bit_Taisho_IshikiShuyaku = convBoolToBit(vm.IsSelectedIshikiShuyaku);
            prm.bit_Taisho_KaisoHasu = convBoolToBit(vm.IsSelectedKaisoHasuChosei);
            prm.bit_Taisho_Kingai = convBoolToBit(vm.IsSelectedKingai);
            prm.bit_Taisho_TeiKake = convBoolToBit(vm.IsSelectedTeikake);
            prm.bit_Taisho_GroupMei = convBoolToBit(vm.IsSelectedGroup);
            prm.bit_Taisho_BukenGaiyoBunseki = convBoolToBit(vm.IsSelectedBukenGaiyoBunseki);
            prm.bit_Taisho_Gentani = convBoolToBit(vm.IsSelectedGentani);
            // Sent as a bool rather than converted to a bit, unlike the target flags above.
            prm.bit_CreateSedaiKanri = vm.HasCreateNewly;

            // A null selection is sent as -1; for example, with no base generation chosen,
            // base_SedaiKanri_No is -1.
            prm.base_SedaiKanri_No = vm.SelectedBaseSedaiKanriNo ?? -1;
            prm.base_Teikake_Sedai_No = vm.BaseYosoSelectedValue ?? -1;

            //世代ありの場合
            if (vm.HasCreateNewly) {
                //新規のみを含んで世代を作る(新規世代)
                //・部材単価 部材取込
                //・夜間区分 夜間取込
                //・労務単価 タンカ取込
                //・階層端数調整 階層端数
                //・一式物管理 一式取込
                //・金額対象外 金額対象外
                //・外部部材変換 外部部材変換
                //・用途施工別歩掛 用途施工
                //・印字順印字順
                //・種目科目細目管理 種科細取込

                /* 上の新規世代を作るために、物件だけ情報を更新する */
                prm.overwrite_SedaiKanri_No = vm.SelectedBaseSedaiKanriNo ?? -1;
            } else {
                // Outside create-new mode the generation chosen as the new target is the one
                // overwritten, or -1 when nothing is selected.
                prm.overwrite_SedaiKanri_No = vm.SelectedNewSedaiKanriNo ?? -1;
            }
            prm.str_NEW_SYS_COMMON_NM = vm.NewSystemName;
            prm.str_New_SEDAI_KANRI_NM = vm.SedaiNameNew;
            // Each name comes from getSedaiNm, which strips leading asterisks, so "*Gen" is sent
            // as "Gen"; a selection that cannot be found is sent as an empty string, except for
            // the Teikake name, which then falls back to NewYosoName.
            prm.str_New_BUZAI_TANKA_SD_NM = getSedaiNm(vm.BuzaiTankaListNew, vm.BuzaiTankaSelectedValue);
            prm.str_New_ISSHIKI_MN_SD_NM = getSedaiNm(vm.IshikiListNew, vm.IshikimonoSelectedValue);
            prm.str_New_GAIBU_BUZAI_HENKAN_SD_NM = getSedaiNm(vm.GaibuBuzaiHenkanListNew, vm.GaibuBuzaiHenkanSelectedValue);
            prm.str_New_INJI_JUN_SD_NM = getSedaiNm(vm.InjiJunListNew, vm.InjiJunSelectedValue);
            prm.str_New_SHUU_SAI_SD_NM = getSedaiNm(vm.ShumokuKamokuSaimokuListNew, vm.ShumokuKamokuSaimokuSelectedValue);
            prm.str_New_ROMU_TANKA_SD_NM = getSedaiNm(vm.RomuTankaListNew, vm.RomuTankaSelectedValue);
            prm.str_New_YOSE_BUGAKARI_SD_NM = getSedaiNm(vm.YotoSekoBetsuKakeritsuListNew, vm.YotoSekoBugakariSelectedValue);
            prm.str_New_YAKAN_SD_NM = getSedaiNm(vm.YakanKbnListNew, vm.YanakKbnSelectedValue);
            prm.str_New_KINGAI_SD_NM = getSedaiNm(vm.KingaiListNew, vm.KingakuTaishoGaiSelectedValue);
            prm.str_New_ISSHIKI_SHUYAKU_SD_NM = getSedaiNm(vm.IshikiShuyakuListNew, vm.IshikiMonoShuyakuSelectedValue);
            prm.str_New_KAISOHASU_SD_NM = getSedaiNm(vm.KaisoHasuChoseiListNew, vm.KaisoHasuChoseiSelectedValue);
            prm.str_New_TEI_KAKERITSU_NM = getSedaiNm(vm.YosoListNew, vm.NewYosoSelectedValue);

            // Every master's new generation gets the same branch code from the single branch
            // selection on screen.
            prm.char_New_BUZAI_TANKA_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_ISSHIKI_MN_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_GAIBU_BUZAI_HENKAN_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_INJI_JUN_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_SHUU_SAI_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_ROMU_TANKA_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_YOSE_BUGAKARI_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_YAKAN_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_KINGAI_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_ISSHIKI_SHUYAKU_SHITEN_CD = vm.SelectedNewShitenCd;
            prm.char_New_KAISOHASU_SHITEN_CD = vm.SelectedNewShitenCd;


            // In the same way, one fiscal-year selection supplies the estimate-period class for
            // every master's new generation.
            prm.New_BUZAI_TANKA_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_ISSHIKI_MN_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_INJI_JUN_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_SHUU_SAI_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_ROMU_TANKA_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_YOSE_BUGAKARI_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_YAKAN_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_KINGAI_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            prm.New_KAISOHASU_MITSUMORIKI_KBN = vm.SelectedNewNendoKbn;
            return prm;
        }

        /// <summary>
        /// Checks in a fixed order and stops at the first failure: a base generation must be
        /// selected; then, in create-new mode, a new generation name must be entered; otherwise an
        /// existing new generation must be selected. Each failure shows EB010_019 followed by
        /// EB010_016 filled with the missing field's label.
        /// </summary>
        private bool check_inputMasterSedaiIkatsu() {

            if (!vm.IsSelectedBaseSedai) {
                _ = MessageBox.Show(Message.EB010_019 + "\n" + string.Format(Message.EB010_016, BASE_SEDAI), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            if (vm.HasCreateNewly) {
                if (!vm.IsInputNewSedaiName) {
                    _ = MessageBox.Show(Message.EB010_019 + "\n" + string.Format(Message.EB010_016, NEW_SEDAI), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            } else if (!vm.IsSelectedNewSedai) {
                _ = MessageBox.Show(Message.EB010_019 + "\n" + string.Format(Message.EB010_016, NEW_SEDAI), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Maps true to 1, and both false and null to 0.
        /// </summary>
        private int convBoolToBit(bool? value) {
            int bitValue = 0;
            if (value == true) {
                bitValue = 1;
            } else {
                bitValue = 0;
            }
            return bitValue;
        }

        /// <summary>
        /// Requests one common-name category and returns its first entry whose HANYO_MEISHO_KBN is
        /// 26. It returns null on a DB error, a null body or no matching entry, and callers then
        /// build labels and default Yoso names without the Teikake name.
        /// </summary>
        private async Task<UdtHanyoNameRet> getTeiKakeSedaiName() {
            var list = new List<UdtHanyoNamePrm>();
            list.Add(new UdtHanyoNamePrm(100));

            var prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = list;
            prm.OptionCd = KengenUtility.GetOptionCode();

            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);
            var fetchResult = ServiceUtility.GetStatus(httpResponse);

            if (
                    (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST),
                    fetchResult
                    ) ==
                    ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Z999_ERROR_DB
                ) {
                return null;
            }

            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(httpResponse);

            if (result != null && result.Where(x => x.HANYO_MEISHO_KBN == 26).Any()) {
                UdtHanyoNameRet one = result.Where(x => x.HANYO_MEISHO_KBN == 26).FirstOrDefault();
                return one;
            }

            return null;
        }

        /// <summary>
        /// Finds the entry whose SEDAI_NO equals selectedValue (a null selection matches an entry
        /// whose SEDAI_NO is null) and returns its name with leading asterisks removed, so "**Gen"
        /// gives "Gen". When nothing matches, the Yoso list, recognised by a first entry with
        /// MASTER_KBN 26, falls back to vm.NewYosoName; an empty list or any other list gives an
        /// empty string.
        /// </summary>
        private string getSedaiNm(IEnumerable<UdtSedaiRet> enumerable, int? selectedValue) {
            var sedai = enumerable.FirstOrDefault(x => x.SEDAI_NO == selectedValue);
            if (sedai != null) {
                return sedai.SEDAI_NM.TrimStart(ASTERISK);
            }
            var first = enumerable.FirstOrDefault();
            if (first != null && first.MASTER_KBN == 26) {
                return vm.NewYosoName;
            }
            return string.Empty;
        }

        private const string NEW_ITEM = "*";
        /// <summary>
        /// Character that getSedaiNm trims from the start of generation names before they are
        /// validated or sent.
        /// </summary>
        private const char ASTERISK = '*';
        private const string NEW_SELECTED_VALUE = "SEDAI_NM";


        /// <summary>
        /// Values below 900 each have a case in initialize's switch that selects a base combo-box
        /// list; the 900-range values appear only in MasterKbnList. getSedaiListFilteredKbn
        /// compares these numbers with UdtSedaiRet.MASTER_KBN, so they must stay equal to the
        /// service's codes.
        /// </summary>
        private enum SEDAI_MASTE_KBN {
            BUZAI_TANKA = 1,
            YOTO_SEKO_BUGAKARI = 2,
            ROMU_TANKA = 5,
            ISHIKIMONO = 7,
            INJIJUN = 9,
            ISHIKI_SHUYAKU = 11,
            KAISO_HASU_CHOSEI = 12,
            KINGAI = 14,
            YAKAN = 16,
            GAIBU_BUZAI_HENKAN = 17,
            SHUMOKU = 18,

            BUZAI_KAISO = 900,
            BUZAI_MEISHO = 901,
            BUZAI_TEKIYO = 902,
            BUZAI_DETAIL = 903,
            YOTO = 904,
            SEKO = 905,
            KOSU_SHUBETSU = 906,
            TANI = 907,
            TANI_HENKAN = 908,
        }

        private const string NO_VALUE_SET = "未設定（共用）";
        private const string EXCEL_FILE = "Excelファイル";
        /// <summary>
        /// BASE_SEDAI and NEW_SEDAI fill the EB010_016 placeholder in the validation messages,
        /// naming the field that is missing.
        /// </summary>
        private const string BASE_SEDAI = "ベース(世代名称)";
        private const string NEW_SEDAI = "新規(世代名称)";
        private const string NEW_SHITEN = "新規(支店コード)";
        private const string NEW_NENDO = "新規(年度)";
    }
}
