/*
 * Declares the constants, flags and data fields that a ribbon window uses to write master tables
 * to named sheets of a template workbook, and fills in the window's captions. Nineteen sheet-name
 * constants are gathered into sheetNameList. Each SHEET_INDEX_ constant is the position of its
 * sheet in that array, not in the order the names are declared: SHEET_YAKAN_KBN is declared after
 * the 労務単価 name, yet it sits at index 8. Each master also has its own Boolean out_ property and
 * IEnumerable field, next to the generation (世代) lists, deleteSheetList, an XlsxCreator and a
 * SaveFileDialog. The constructor builds the XAML controls, and setWindowText then sets their
 * captions from Resource.Display entries.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using JalvoRia.ExcelCreator.Xlsx;
using System.IO.Packaging;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタ_Excel出力
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        #region 出力対象シート名List
        /// <summary>
        /// 部材マスタ
        /// </summary>
        private const string SHEET_BUZAI_MASTER = "部材マスタ";
        /// <summary>
        /// 提出掛率マスタ
        /// </summary>
        private const string SHEET_TEI_KAKE_MASTER = "提出掛率マスタ";
        /// <summary>
        /// グループ名他
        /// </summary>
        private const string SHEET_GRP_MEI = "グループ名他";
        /// <summary>
        /// 物件概要分析マスタ
        /// </summary>    
        private const string SHEET_BUKEN_GAIYO_BUNSEKI = "物件概要分析マスタ";
        /// <summary>
        /// 原単位マスタ
        /// </summary>
        private const string SHEET_GENTANI = "原単位マスタ";
        /// <summary>
        /// 用途マスタ
        /// </summary>
        private const string SHEET_YOTO = "用途マスタ";
        /// <summary>
        /// 施工マスタ
        /// </summary>
        private const string SHEET_SEKO = "施工マスタ";
        /// <summary>
        /// 用途施工別歩掛マスタ
        /// </summary>
        private const string SHEET_YOTO_SEKO_BUGAKARI = "用途施工別歩掛マスタ";
        /// <summary>
        /// 工数種別マスタ
        /// </summary>
        private const string SHEET_KOSU_SHUBETSU_MASTER = "工数種別マスタ";
        /// <summary>
        /// 種目マスタ
        /// </summary>
        private const string SHEET_SHUMOKU_MASTER = "種目マスタ";
        /// <summary>
        /// 科目マスタ
        /// </summary>
        private const string SHEET_KAMOKU_MASTER = "科目マスタ";
        /// <summary>
        /// 細目マスタ
        /// </summary>
        private const string SHEET_SAIMOKU_MASTER = "細目マスタ";
        /// <summary>
        /// 単位マスタ
        /// </summary>
        private const string SHEET_TANI_MASTER = "単位マスタ";
        /// <summary>
        /// 単位変換マスタ
        /// </summary>
        private const string SHEET_TANI_HENKAN_MASTER = "単位変換マスタ";
        /// <summary>
        /// 労務単価マスタ
        /// </summary>
        private const string SHEET_ROMU_TN_MASTER = "労務単価マスタ";
        /// <summary>
        /// 夜間区分
        /// </summary>
        private const string SHEET_YAKAN_KBN = "夜間区分";
        /// <summary>
        /// 金額対象外リスト
        /// </summary>
        private const string SHEET_KINGAKU_TAISHOGAI = "金額対象外区分";
        /// <summary>
        /// 一式物集約区分リスト
        /// </summary>
        private const string SHEET_ISSHIKI_SHUYAKU = "一式物集約";
        /// <summary>
        /// 階層端数調整マスタ
        /// </summary>
        private const string SHEET_KAISO_HASU = "階層端数調整マスタ";
        #endregion

        #region 汎用区分種別ID
        ///<summary>汎用区分種別ID</summary>
        private const int HANYO_PRM_CATEGORY_8600 = 8600;
        ///<summary>汎用区分種別ID[経費科目]</summary>
        private const int HANYO_PRM_CATEGORY_8610 = 8610;
        ///<summary>汎用区分種別ID[歩掛登録]</summary>
        private const int HANYO_PRM_CATEGORY_8620 = 8620;
        ///<summary>汎用区分種別ID[樹木抽出条件]</summary>
        private const int HANYO_PRM_CATEGORY_8630 = 8630;
        #endregion
        #region 世代
        /// <summary>
        /// 新の世代選択
        /// </summary>
        private const string NEW_SELECTED_VALUE = "SEDAI_NM";

        /// <summary>
        /// 確定した世代情報の選択
        /// </summary>
        private const string DEFAULT_SELECTED_VALUE = "SEDAI_NO";
        #endregion
        #region Excelシート対応IndexNo
        /// <summary>
        /// Excelシート[部材マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_BUZAI_MST = 0;
        /// <summary>
        /// Excelシート[提出掛率マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_TEIKAKE_MST = 1;
        /// <summary>
        /// Excelシート[グループ名他]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_GRPMEI_MST = 2;
        /// <summary>
        /// Excelシート[物件概要分析マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_BUKEN_GAI_BUNSEKI_MST = 3;
        /// <summary>
        /// Excelシート[原単位マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_GENTANI_MST = 4;
        /// <summary>
        /// Excelシート[用途マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_YOTO_MST = 5;
        /// <summary>
        /// Excelシート[施工マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_SEKO_MST = 6;
        /// <summary>
        /// Excelシート[用途施工別歩掛マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_YOTOSEKO_BG_MST = 7;
        /// <summary>
        /// Excelシート[夜間区分]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_YAKAN_MST = 8;
        /// <summary>
        /// Excelシート[金額対象外区分]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_KG_TAISHOGAI_MST = 9;
        /// <summary>
        /// Excelシート[一式物集約]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_ISHIKI_SHUYAKU_MST = 10;
        /// <summary>
        /// Excelシート[階層端数調整マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_KAISOHASU_MST = 11;
        /// <summary>
        /// Excelシート[工数種別マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_KOSU_SHUBETSU_MST = 12;
        /// <summary>
        /// Excelシート[種目マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_SHUMOKU_MST = 13;
        /// <summary>
        /// Excelシート[科目マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_KAMOKU_MST = 14;
        /// <summary>
        /// Excelシート[細目マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_SAIMOKU_MST = 15;
        /// <summary>
        /// Excelシート[単位マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_TANI_MST = 16;
        /// <summary>
        /// Excelシート[単位変換マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_TANI_HENKAN_MST = 17;
        /// <summary>
        /// Excelシート[労務単価マスタ]対応List順番Index
        /// </summary>
        private const int SHEET_INDEX_ROMU_TN_MST = 18;
        /// <summary>
        /// シート未選択
        /// </summary>
        private const string NO_SELECTED_SHEET = "NO_SELECTED";
        #endregion
        #region テンプレート関連
        /// <summary>
        /// 出力先Excelファイル名
        /// </summary>
        private const string TEMPLATE_FILE_NAME = "マスタ一括出力.xlsx";
        #endregion

        /// <summary>
        /// ボタン制御用プロパティ
        /// 部材マスタ
        /// </summary>
        private Boolean out_BuzaiMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 提出掛率マスタ
        /// </summary>
        private Boolean out_TeishutsuKakeritsuMaster {get;set;}
        /// <summary>
        /// ボタン制御用プロパティ
        /// グループ名他
        /// </summary>
        private Boolean out_GroupMei { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 物件概要分析マスタ
        /// </summary>
        private Boolean out_BukenGaiyouBunsekiMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 原単位マスタ
        /// </summary>
        private Boolean out_GentaniMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 用途マスタ
        /// </summary>
        private Boolean out_YotoMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 施工マスタ
        /// </summary>
        private Boolean out_SekoMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 用途施工別歩掛マスタ
        /// </summary>
        private Boolean out_YotoSekoBugakariMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 工数種別マスタ
        /// </summary>
        private Boolean out_KosuShubetsuMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 種目マスタ
        /// </summary>
        private Boolean out_ShumokuMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 科目マスタ
        /// </summary>
        private Boolean out_KamokuMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 細目マスタ
        /// </summary>
        private Boolean out_SaimokuMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 単位マスタ
        /// </summary>
        private Boolean out_TaniMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 単位変換マスタ
        /// </summary>
        private Boolean out_TaniHenkanMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 労務単価マスタ
        /// </summary>
        private Boolean out_RomuTanKaMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 夜間区分リスト
        /// </summary>
        private Boolean out_YakanKubunMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 金額対象外リスト
        /// </summary>
        private Boolean out_KingakuTaishogaiMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        ///  一式集約リスト
        /// </summary>
        private Boolean out_IshikiShubetsuMaster { get; set; }
        /// <summary>
        /// ボタン制御用プロパティ
        /// 階層端数調整マスタ
        /// </summary>
        private Boolean out_KaisoHasuMaster { get; set; }

        #region "世代管理する為の設定"
        /// <summary>
        /// 世代管理List
        /// </summary>
        private IEnumerable<UdtMstSedaiKanri> mstSedaiKanriList { get; set; }
        /// <summary>
        /// 世代管理詳細List
        /// </summary>
        private IEnumerable<UdtMstSedaiKanriDetail> mstSedaiKanriDetailList { get; set; }
        /// <summary>
        /// 世代管理詳細List-Copy用
        /// </summary>
        private IList<UdtMstSedaiKanriDetail> mstSedaiKanriDetailListCopy { get; set; }
        /// <summary>
        /// 取り込み対象の世代情報List
        /// </summary>
        private List<UdtMstSedaiKanri> importSedaiKanriList { get; set; }
        /// <summary>
        /// 取り込み対象の世代詳細List
        /// </summary>
        private List<UdtMstSedaiKanriDetail> importSedaiKanriDetailList { get; set; }
        /// <summary>
        /// 新を含む世代List
        /// </summary>
        private IEnumerable<UdtSedaiRet> allSedaiList { get; set; }
        /// <summary>
        /// 全提出世代List
        /// </summary>
        private IEnumerable<UdtSedaiRet> allTeiKakeritsuSedaiList { get; set; }
        #endregion

        /// <summary>
        /// 単位変換マスタ用List
        /// </summary>
        private IEnumerable<UdtMstTani> mstTaniList { get; set; }
        /// <summary>部材取得処理返却用List</summary>
        private IEnumerable<UdtMstShutsuryoku_Buzai> buzai_Mst { get; set; }
        /// <summary>提出掛率取得処理返却用List</summary>
        private IEnumerable<UdtMstTeiKakeritsuNew> teiKakeritsu_Mst { get; set; }
        /// <summary>グループ名他</summary>
        private IEnumerable<UdtHanyoNameRet> groupName_Mst { get; set; }
        /// <summary>物件概要分析マスタ取得処理返却用List</summary>
        private IEnumerable<UdtGaiyoBunsekiJoho> bukenGaiyoBunseki_Mst { get; set; }
        /// <summary>原単位マスタ取得処理返却用List</summary>
        private IEnumerable<UdtGentaniJoho> gentani_Mst { get; set; }
        /// <summary>用途マスタ取得処理返却用List</summary>
        private IEnumerable<UdtMstYoto> yoto_Mst { get; set; }
        /// <summary>施工マスタ取得処理返却用List</summary>
        private IEnumerable<UdtMstSeko> seko_Mst { get; set; }
        /// <summary>工数種別マスタ</summary>
        private IEnumerable<UdtMstKosuShubetsu> kosuShubetsu_Mst { get; set; }
        /// <summary>用途×施工別歩掛マスタ</summary>
        private IEnumerable<UdtMstShutsuryokuYotoSekoBugakari> yotoSekoBetsu_Mst { get; set; }
        /// <summary>種目マスタ</summary>
        private IEnumerable<UdtMstShumoku> shumoku_Mst { get; set; }
        /// <summary>細目マスタ</summary>
        private IEnumerable<UdtMstSaimoku> saimoku_Mst { get; set; }
        /// <summary>科目マスタ</summary>
        private IEnumerable<UdtMstKamoku> kamoku_Mst { get; set; }
        /// <summary>単位マスタ</summary>
        private IEnumerable<UdtMstTani> tani_Mst { get; set; }
        /// <summary>単位変換マスタ</summary>
        private IEnumerable<UdtMstTaniHenkan> taniHenkan_Mst { get; set; }
        /// <summary>労務単価マスタ</summary>
        private IEnumerable<UdtMstRomuTanka> romuTn_Mst { get; set; }
        /// <summary>夜間作業区分-現場区分マスタ取得用</summary>
        private IEnumerable<UdtMstYakanKbn> yakanKbn_Mst { get; set; }
        /// <summary>金額対象外区分取得用</summary>
        private IEnumerable<UdtMstKigakuTaishogai> kgTaishogai_Mst { get; set; }
        /// <summary>一式物集約区分</summary>
        private IEnumerable<UdtMstIshikiShuyaku> ishikiShuyaku_Mst { get; set; }
        /// <summary>階層端数調整マスタ</summary>
        private IEnumerable<UdtMstKaisoHasu> kaisoHasu_Mst { get; set; }

        /// <summary>取り込み対象ファイル</summary>
        private FileInfo excelForPrint { get; set; }
        /// <summary>一時ファイル作成用ディレクトリ</summary>
        private DirectoryInfo tmpDir { get; set; }

        /// <summary>Excel出力用</summary>
        private XlsxCreator excelCreator { get; set; }
        /// <summary>保存ダイアログ</summary>
        private SaveFileDialog savediag { get; set; }

        /// <summary>初期値作成有無フラグ</summary>
        private Boolean setDefaultFileName { get; set; }

        /// <summary>Excelシート名リスト</summary>
        private string[] sheetNameList = new string[]{ SHEET_BUZAI_MASTER, SHEET_TEI_KAKE_MASTER, SHEET_GRP_MEI, SHEET_BUKEN_GAIYO_BUNSEKI, SHEET_GENTANI, SHEET_YOTO, SHEET_SEKO,
                                                        SHEET_YOTO_SEKO_BUGAKARI, SHEET_YAKAN_KBN, SHEET_KINGAKU_TAISHOGAI, SHEET_ISSHIKI_SHUYAKU, SHEET_KAISO_HASU, SHEET_KOSU_SHUBETSU_MASTER, SHEET_SHUMOKU_MASTER,
                                                        SHEET_KAMOKU_MASTER, SHEET_SAIMOKU_MASTER, SHEET_TANI_MASTER, SHEET_TANI_HENKAN_MASTER, SHEET_ROMU_TN_MASTER };

        /// <summary>削除対象シート名リスト</summary>
        private List<string> deleteSheetList = new List<string>();

        /// <summary>
        /// Resolved once, as a field initializer, so it is ready before the constructor body runs.
        /// Path.Combine joins three parts: the folder holding the entry assembly's file, the
        /// TEMPLATE_PATH application setting, and TEMPLATE_FILE_NAME. With the program in folder D
        /// and a setting of Template, the result is D\Template\マスタ一括出力.xlsx. Path.Combine restarts
        /// from any rooted argument, so an absolute TEMPLATE_PATH replaces the program folder
        /// entirely. The field is not readonly, so code in this class can reassign the path after
        /// construction.
        /// </summary>
        private string MST_EXCEL_TEMPLATE_PATH = System.IO.Path.Combine(
                                        System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                                        Properties.Settings.Default.TEMPLATE_PATH, TEMPLATE_FILE_NAME);

        /// <summary>
        /// Field initializers run before this body, so sheetNameList, deleteSheetList and
        /// MST_EXCEL_TEMPLATE_PATH already hold values when it starts. The per-master IEnumerable
        /// properties, the generation lists, excelCreator and savediag are still null here, and
        /// every out_ flag and setDefaultFileName are still false until other code sets them.
        /// </summary>
        public B010_022_MasterExcelShutsuRyoku() {
            // Loads the window's XAML and assigns the named controls that setWindowText writes to,
            // such as Lbl_BzMst, btn_EXCEL and cancel. Until this call has finished, those fields
            // are null, so any caption assignment must come after it.
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウのタイトル表示
        /// </summary>
        public override void setWindowText() {
            // Overrides the base window's setWindowText. Every caption set below is read from a
            // Resource.Display entry rather than written in code, so changing a text means
            // changing the resource, not this method. The window title comes first, then the
            // generation label, the three buttons, and one label per master group.
            this.Title = Resource.Display.WIN_B010_024;
            // Text for the label of the master generation (世代) selection area.
            this.Lbl_masterSedaiSentaku.Content = Resource.Display.TXT_MST_SEDAI_SENTAKU;
            // Caption for Btn_kobetsuSentaku, the individual-selection button. Only its text is
            // set here; what it does on click is handled elsewhere in the class.
            this.Btn_kobetsuSentaku.Content = Resource.Display.BTN_KOBETSU_SENTAKU;
            // Caption for btn_EXCEL, the output button. Once a run has started, the template path
            // resolved above and the save dialog field are the state it works with.
            this.btn_EXCEL.Content = Resource.Display.BTN_EXCEL_OUTPUT;
            // Caption for the cancel button. Like the other buttons, its text comes from
            // Resource.Display, which keeps all captions of this window in one resource source.
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            // Caption for the label that stands for outputting every sheet at once, as opposed to
            // picking sheets one by one.
            this.Lbl_selectAll.Content = Resource.Display.TXT_ZEN_SHEET_OUT;
            // Caption for the 部材マスタ entry, the sheet at index 0 (SHEET_INDEX_BUZAI_MST) of
            // sheetNameList.
            this.Lbl_BzMst.Content = Resource.Display.TXT_BUZAI_MST;
            // Caption for the 提出掛率 entry, index 1 in sheetNameList. The resource key names a 名称
            // text, while the sheet constant reads 提出掛率マスタ, so the screen wording and the sheet
            // name are set independently.
            this.Lbl_TeiKakeMst.Content = Resource.Display.TXT_TEI_KAKERITSU_MEISHO;
            // Caption for グループ名他, index 2. Its data field, groupName_Mst, holds UdtHanyoNameRet
            // rows.
            this.Lbl_GrpMeiTa.Content = Resource.Display.TXT_GRP_MEI_TA;
            // This is the only caption built with string.Format. The term from
            // CaptionChangeUtility.PJ_BUKEN_txt_Buken is placed into the format placeholder of the
            // resource text. If the entry were {0}概要分析マスタ and the term were 物件, the label would
            // read 物件概要分析マスタ, the same as SHEET_BUKEN_GAIYO_BUNSEKI. With a different term, only
            // the screen label changes; the sheet-name constant stays 物件概要分析マスタ.
            this.Lbl_BukenGaiMst.Content = string.Format(Resource.Display.TXT_BUKEN_GAIYO_BUNSEKI_MST, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // Caption for 原単位マスタ, index 4 in sheetNameList.
            this.Lbl_GentaniMst.Content = Resource.Display.TXT_GENTANI_MST;
            // Caption for 用途マスタ, index 5. Its data comes from yoto_Mst.
            this.Lbl_YotoMst.Content = Resource.Display.TXT_YOTO_MST;
            // Caption for 施工マスタ, index 6. Its data comes from seko_Mst.
            this.Lbl_SekoMst.Content = Resource.Display.TXT_SEKO_MST;
            // Caption for the 用途施工別歩掛 entry, index 7. Its rows come from yotoSekoBetsu_Mst, which
            // uses a dedicated output row type rather than a plain master type.
            this.Lbl_YoSeKakeMst.Content = Resource.Display.TXT_YOSE_BETSU_KAKE_MST;
            // Caption for 工数種別マスタ. Its label is set here, between the 用途施工 and 種目 labels, but its
            // sheet index is 12 because the index constants follow sheetNameList order.
            this.Lbl_KosuShubetsu.Content = Resource.Display.TXT_KOSU_SHUBETSU_MST;
            // A single label covers the 種目, 科目 and 細目 masters together. Each of the three still
            // has its own sheet, its own index (13 for 種目, 14 for 科目, 15 for 細目) and its own out_
            // flag.
            this.Lbl_Shu_Ka_Sai_Moku_Mst.Content = Resource.Display.TXT_SHU_KA_SAI_MOKU_MST;
            // Caption for 単位マスタ, index 16. tani_Mst holds its rows, and a separate mstTaniList of
            // the same element type is declared for the 単位変換 master.
            this.Lbl_TaniMst.Content = Resource.Display.TXT_TANI_MST;
            // Caption for 単位変換マスタ, index 17, whose rows are held in taniHenkan_Mst.
            this.Lbl_TaniHenkanMst.Content = Resource.Display.TXT_TANI_HENKAN_MST;
            // Caption for 労務単価マスタ, index 18, the last entry in sheetNameList.
            this.Lbl_RomuTnMst.Content = Resource.Display.TXT_ROMU_TN_MST;
            // Caption for 夜間区分. Its label is set after 労務単価, but in sheetNameList it sits at index
            // 8, between 用途施工別歩掛 and 金額対象外区分.
            this.Lbl_YakanKbn.Content = Resource.Display.TXT_YAKAN_KBN_LIST;
            // Caption for the 金額対象外 entry, index 9. Its sheet name constant reads 金額対象外区分, while
            // the resource key refers to a list.
            this.Lbl_KingakuTaishogai.Content = Resource.Display.TXT_KG_TAISHOGAI_LIST;
            // Caption for 一式物集約, index 10. Its data comes from ishikiShuyaku_Mst, and its flag is
            // out_IshikiShubetsuMaster.
            this.Lbl_IshikiShuyaku.Content = Resource.Display.TXT_ISHIKISHUYAKU_LIST;
            // Last caption, for 階層端数調整マスタ at index 11. After this line every label and button
            // named in this method has a text from Resource.Display.
            this.Lbl_KaisoHasu.Content = Resource.Display.TXT_KAISO_HASU_MST;
        }
    }
}
