/*
 * Backs the window that exports project data to an Excel template. The constructor prepares an
 * empty settings object and stores the window in mCommonInstance.Deal.Screen. The Loaded handler
 * sets the captions, binds ExcelExportInfo to the controls, loads the template's sheet list and
 * decides which group option buttons are visible, then calls initializeDisplay. The on-screen
 * settings live in ExcelExportInfo; the save handler copies them into a named preset and posts it
 * to the web service. The delete handler posts a chosen preset for removal and drops that name
 * from the local list excelTeikyo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        #region 取
        /// <summary>Excel定数</summary>
        private const string EXCEL_KAKUCYOSHI = ".xlsx";
        /// <summary>帳票出力設定</summary>
        private IEnumerable<UdtExcelTeikyo> excelTeikyo { get; set; }
        /// <summary>工事案件情報</summary>
        private UdtIOProjectBukenInf projectBukenInf { get; set; }
        /// <summary>見積帳票設定</summary>
        private WsMitsumoriPrintSeteiData misumoriPrintSeteiData { get; set; }
        /// <summary>部位設定</summary>
        private UdtIOBukenSetei bukenSetei { get; set; }
        /// <summary>部位設定サブ取得</summary>
        private IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail { get; set; }
        /// <summary>部位設定サブ取得</summary>
        private IEnumerable<UdtReadUchiwakeTreeRetShitei> uchiwakeTreeShitei { get; set; }
        /// <summary>汎用名称情報</summary>
        private IEnumerable<UdtHanyoNameRet> hanyoNameMaster;
        private bool _isSelectSetPointHooked;
        private bool IsSelectSetPointCommitting;
        #endregion
        #region コントロール
        #endregion
        #region メソッド
        /// <summary>
        /// Keeps the project record and starts with a fresh settings object and an empty preset
        /// list, so later handlers do not meet null, then builds the XAML controls.
        /// </summary>
        public H040_010_ExcelExportDetail(UdtIOProjectBukenInf bukenInf)
            : base(bukenInf)
        {
            this.projectBukenInf = bukenInf;
            // Created here so that guiDispRigster in the Loaded handler and every button handler
            // find a settings object to read and write.
            this.ExcelExportInfo = new VmExcelExportInfo();
            // Starts empty; the delete handler filters this list by preset name, and on an empty
            // list the filter simply yields nothing.
            this.excelTeikyo = new List<UdtExcelTeikyo>();
            // The window is registered as the shared screen before InitializeComponent, so it is
            // set before any control exists.
            this.mCommonInstance.Deal.Screen = this;
            InitializeComponent();
        }

        /// <summary>
        /// Sets every caption from Resource.Display, so the on-screen texts come from the resource
        /// class and not from the XAML. The Loaded handler calls it first, before the settings are
        /// bound.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_H000_030;
            this.setPoint.Content = Resource.Display.TXT_PRESET;
            this.setPointSave.Content = Resource.Display.BTN_PRESET_SAVE;
            this.setPointDelete.Content = Resource.Display.BTN_PRESET_DELETE;
            this.outputFile.Content = Resource.Display.TXT_OUTPUT_FILENAME;
            this.reference.Content = Resource.Display.BTN_REFERENCE;
            this.outputFileSheet.Content = Resource.Display.TXT_OUTPUT_FILESHEET;
            this.dataType.Content = Resource.Display.TXT_OUTPUT_DATATYPE;
            this.divisionTitle.Header = Resource.Display.TXT_SHEET_DIVISION;
            this.division1.Content = Resource.Display.TXT_NOT_DIVIDE;
            this.division2.Content = Resource.Display.TXT_EVERY_CLASS_DIVIDE;
            this.formulaTitle.Header = Resource.Display.TXT_FORMULA;
            this.formula1.Content = Resource.Display.TXT_IT_OUTPUT;
            this.formula2.Content = Resource.Display.TXT_IT_NOT_OUTPUT;
            this.dataFormatTitle.Header = Resource.Display.TXT_OUTPUT_DATAFORMAT;
            this.dataFormat1.Content = Resource.Display.TXT_ONE_STEP_OUTPUT;
            this.dataFormat2.Content = Resource.Display.TXT_TWO_STEP_OUTPUT;
            this.outputOrderTitle.Header = Resource.Display.TXT_OUTPUT_ORDER;
            this.outputOrder1.Content = Resource.Display.TXT_REP_DETAIL_LINE;
            this.outputOrder2.Content = Resource.Display.TXT_REP_PASES;
            this.PageNoOrderTitle.Header = Resource.Display.TXT_PAGE_NO;
            // The shared output and no-output captions are used by the formula, page number and
            // separate-sheet groups alike.
            this.PageNoOrder1.Content = Resource.Display.TXT_IT_OUTPUT;
            this.PageNoOrder2.Content = Resource.Display.TXT_IT_NOT_OUTPUT;
            this.besshioutOrderTitle.Header = Resource.Display.TXT_BESSHI_OUT_ORDER;
            this.besshioutOrder1.Content = Resource.Display.TXT_IT_OUTPUT;
            this.besshioutOrder2.Content = Resource.Display.TXT_IT_NOT_OUTPUT;
            this.detailsFormat.Content = Resource.Display.TXT_DETAIL_ROW_FORMAT;
            this.qpmSetup.Content = Resource.Display.TXT_QPM_SETUP;
            this.detailsLevel.Content = Resource.Display.TXT_DETAIL_LEVEL;
            this.shoshikiSetupTitle.Header = Resource.Display.TXT_SURYO_SHOSHIKI_SETEI;
            this.shoshikiSetup1.Content = Resource.Display.TXT_NYURYOKU_CHI_SHOSIKI;
            this.shoshikiSetup2.Content = Resource.Display.TXT_TEMPLATE_SHOSIKI_HOJI;
            this.UchiwakePrintTitle.Header = Resource.Display.TXT_UCHIWAKEPRINTAREA;
            this.uPrint_All.Content = Resource.Display.TXT_ALL_PRINT;
            this.uPrint_Select.Content = Resource.Display.TXT_SHITEI_INSATSU;
            this.btn_ItemSelect.Content = Resource.Display.BTN_ITEM_SELECT;
            // The item-select button is usable only when the saved setting UCHIWAKE_PRINT_AREA is
            // exactly 1; any other value, 0 included, disables it.
            if (Properties.Settings.Default.UCHIWAKE_PRINT_AREA == 1)
            {
                this.btn_ItemSelect.IsEnabled = true;
            }
            else
            {
                this.btn_ItemSelect.IsEnabled = false;
            }
            this.pmSetupTitle.Header = Resource.Display.TXT_PM_SETUP;
            this.pmSetup1.Content = Resource.Display.TXT_IT_PRINT;
            this.pmSetup2.Content = Resource.Display.TXT_IT_NOT_PRINT;
            this.remarksSetupTitle.Header = Resource.Display.TXT_REMARKS_PRINT_SETUP;
            this.remarksSetup1.Content = Resource.Display.TXT_IT_PRINT;
            this.remarksSetup2.Content = Resource.Display.TXT_IT_NOT_PRINT;
            this.OyaNmKuhakuSetupTitle.Header = Resource.Display.TXT_OYANM_KUHAKU_ORDER;
            this.OyaNmKuhakuSetup1.Content = Resource.Display.TXT_ACTION;
            this.OyaNmKuhakuSetup2.Content = Resource.Display.TXT_NOT_ACTION;
            this.pages.Content = Resource.Display.TXT_START_CLASS_PAGES;
            this.pageRowSetup.Content = Resource.Display.TXT_PAGE_ROW_SETUP;
            this.startRow.Content = Resource.Display.TXT_PAGE_TOP_START_ROW;
            this.totalRow.Content = Resource.Display.TXT_PAGE_ALL_ROW_NUM;
            this.detailsRow.Content = Resource.Display.TXT_PAGES_DETAILS_ITEM_ROW;
            this.detailsStartRow.Content = Resource.Display.TXT_DETAIL_START_ROW;
            this.detailsTotalRow.Content = Resource.Display.TXT_DETAIL_ROW_ALL_NUM;
            this.cmpOutputPoint.Content = Resource.Display.TXT_CMPY_OUTPUT_POINT;
            this.cmpPointCol.Content = Resource.Display.TXT_COLUMN;
            this.cmpPontRow.Content = Resource.Display.TXT_ROW;
            this.cmpOutputNa.Content = Resource.Display.TXT_CMPY_OUTPUT_NAME;
            this.ishikiTankaHyoji.Header = Resource.Display.TXT_ISHIKI_TANKA_HYOJI;
            this.TankaSetMode.Content = Resource.Display.TXT_TANKA_TO_TANKA;
            this.KingakuSetMode.Content = Resource.Display.TXT_TANKA_TO_KINGAKU;
            this.pagesOutputPoint.Content = Resource.Display.TXT_PAGES_NUM_OUTPUT_POINT;
            this.pagesPointCol.Content = Resource.Display.TXT_COLUMN;
            this.pagesPointRow.Content = Resource.Display.TXT_ROW;
            this.pagesPointInfo.Content = Resource.Display.TXT_OUTPUT_AJ;
            this.colSetup.Content = Resource.Display.TXT_PAGES_COL_SETUP;
            this.colSetupItemInfo1.Content = Resource.Display.TXT_COL_SETUP_ITEM_INFO;
            this.colSetupItemInfo2.Content = Resource.Display.TXT_OUTPUT_COL_ENG;
            this.colItem.Content = Resource.Display.TXT_COL_ITEM;
            this.colSign.Content = Resource.Display.TXT_SIGN;
            this.colName.Content = Resource.Display.TXT_NAME;
            this.colSummary.Content = Resource.Display.TXT_SUMMARY;
            this.colUnit.Content = Resource.Display.TXT_UNIT;
            this.colNum.Content = Resource.Display.TXT_NUM;
            this.colPrice.Content = Resource.Display.TXT_UNIT_PRICE;
            this.colMoney.Content = Resource.Display.TXT_MONEY;
            this.colRemarks.Content = Resource.Display.TXT_REMARKS;
            this.colTitle.Content = Resource.Display.TXT_COLUMN;
            this.colGyoZokusei.Content = Resource.Display.TXT_GYO_ZOKUSEI;
            this.colSaiyoGyosha.Content = Resource.Display.TXT_SAIYO_GYOSHA;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            // Called last, after every caption above has been assigned.
            this.setGroupPrintControl();
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void H040_010_Loaded(object sender, RoutedEventArgs e)
        {
            // Captions are set before the awaited template lookup below, which hands control back
            // to the UI thread, so the window is already labelled if it shows while the lookup
            // runs.
            this.setWindowText();
            // The general name master is read once per load and kept in hanyoNameMaster.
            this.hanyoNameMaster = this.GetHanyoNameMaster();

            this.guiDispRigster(ExcelExportInfo, this);
            // The awaited result may be null; in that case the sheet selection is left as it is,
            // and the group button setup below still runs.
            var sheetItemXml = await GetTemplateSheetItemInfo(true);

            if (sheetItemXml != null)
            {
                this.setSelectOutputFileSheet(sheetItemXml);
            }

            // グループコード表示・非表示設定
            var genkaTankaPrtoption = Properties.Settings.Default.GENKA_TANKA_PRT_OPTION;
            // When GENKA_TANKA_PRT_OPTION is 1, the group code buttons depend on the per-part row
            // attribute option and on saved data. For example, with the option checked and the
            // group summary folder present, On is shown and Off hidden; if the folder is missing,
            // Off is shown and On hidden.
            if (genkaTankaPrtoption == ConstManager.INT_VALUE_ONE)
            {
                // オプションが1の場合→明細集計オプション「部位毎に行属性を集計する」にチェックを入れた場合は引き続き同様仕様
                m5RaBtnGrpCodeOff.Visibility = Visibility.Hidden;
                m5RaBtnGrpCodeOn.Visibility = Visibility.Visible;
                // GetRaBtnBuikakugyo reports whether row attributes are summed per part; only when
                // it is true does the saved folder decide which button shows.
                if (NorrotoGenkaMarkMaker.GetRaBtnBuikakugyo() == true)
                {
                    // 部位毎に行属性を集計するにチェックが入っている場合以下の処理を行う。
                    // セーブパスを取得し表示非表示を判断する
                    string fileLocation = ProjectInfoManager.InitialDirectory();
                    // Joins the project's initial directory with the output folder name and then
                    // the group summary folder name. Only the folder's existence is tested, not
                    // its contents.
                    string grpShukeiFileLocation = NorrotoFileManager.CombinePath(fileLocation, BRATEFEN.ConstManager.INT_PFMG_DATA_SAVE_FOLDER_NAME_OUTPUT, BRATEFEN.ConstManager.STR_PFMG_DATA_SAVE_FOLDER_NAME_GROUP_SHUKEI);
                    if (Directory.Exists(grpShukeiFileLocation))
                    {
                        // グループコード集計データがある場合オプションONで表示               
                        this.m5RaBtnGrpCodeOff.Visibility = Visibility.Hidden;
                        this.m5RaBtnGrpCodeOn.Visibility = Visibility.Visible;
                    }
                    else 
                    {
                        // グループコード集計データが無い場合オプションOFFで表示 
                        this.m5RaBtnGrpCodeOff.Visibility = Visibility.Visible;
                        this.m5RaBtnGrpCodeOn.Visibility = Visibility.Hidden;
                    }
                }
                else 
                {
                    // 部位毎に行属性を集計するにチェックが入っていない場合はオプションOFFで表示（実行時にデータが無ければエラーになる。現行仕様踏襲。）
                    this.m5RaBtnGrpCodeOff.Visibility = Visibility.Visible;
                    this.m5RaBtnGrpCodeOn.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // オプションが1以外 → どのような状態でもOFFで作成
                m5RaBtnGrpCodeOff.Visibility = Visibility.Visible;
                m5RaBtnGrpCodeOn.Visibility = Visibility.Hidden;
            }

            // グループ情報表示・非表示設定
            var grpInfoOption = Properties.Settings.Default.GRP_INFO_OPTION_ON ? BRATEFEN.ConstManager.INT_VALUE_ONE : BRATEFEN.ConstManager.INT_VALUE_ZERO;
            if (grpInfoOption == ConstManager.INT_VALUE_ONE)
            {
                // オプションが1の場合→明細集計オプション「部位毎に行属性を集計する」にチェックの有無にかかわらず OFF/ON選択可能
                m5RaBtnGrpInfoOff.Visibility = Visibility.Visible;
                m5RaBtnGrpInfoOn.Visibility = Visibility.Visible;
            }
            else
            {
                // オプションが1以外 → どのような状態でもOFFで作成
                m5RaBtnGrpInfoOff.Visibility = Visibility.Visible;
                m5RaBtnGrpInfoOn.Visibility = Visibility.Hidden;
            }

            // 画面初期表示（コンボボックス、印刷設定、内訳指定、物件設定）
            this.initializeDisplay();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void setPointSave_Click(object sender, RoutedEventArgs e)
        {
            // The record sent to the server goes in its own list, so the combo's list of layouts
            // stays as it is.
            var win = new H040_020_ExcelExportPointsName();
            // Called before the name dialog opens, so it runs even when the dialog is cancelled.
            reset_eventRigster();
            // ShowDialog returns a nullable bool, which is cast here. False, as on cancel, ends
            // the handler with nothing sent.
            if ((bool)win.ShowDialog())
            {
                // A null or empty preset name is refused with the save-error message, and nothing
                // is posted.
                if (string.IsNullOrEmpty(win.pointName.Text))
                {
                    MessageManager.ShowMessage(Resource.Message.MSG_SET_ERROR_SBP);
                }
                else
                {
                    // The preset is built field by field from ExcelExportInfo, so it holds the
                    // settings on screen at the moment of saving, under the name typed in the
                    // dialog.
                    UdtExcelTeikyo data = new UdtExcelTeikyo();
                    data.teikyoName = win.pointName.Text;
                    data.outputFilePass = ExcelExportInfo.outPutFilePass;
                    data.outputFileSheet = ExcelExportInfo.selectOutPutFileSheet;
                    data.outputDivision = ExcelExportInfo.sheetDivision;
                    data.sikiDataOutput = ExcelExportInfo.sheetIsFormula;
                    data.outputOrder = ExcelExportInfo.printRowOutOrder;
                    data.detailRowDataOutput = ExcelExportInfo.detailsFormat;
                    data.printSetup = ExcelExportInfo.m1SelectQpmSetup;
                    data.detailLevel = ExcelExportInfo.m1SelectDetailsLevel;
                    data.suryoKakeru = ExcelExportInfo.dataFormat;
                    data.pageColumnOutPut = ExcelExportInfo.PageNoOrder;
                    data.uchiwakePrintArea = ExcelExportInfo.uchiwakePrint;
                    data.shoukeiBukkenSetei = ExcelExportInfo.shoshikiSetup;
                    data.outputPmSetei = ExcelExportInfo.pmSetup;
                    data.outputCmntSetei = ExcelExportInfo.remarksSetup;
                    data.oyaNmKuhakuOrder = ExcelExportInfo.OyaNmKuhakuSetup;
                    data.pagesNumTitle = ExcelExportInfo.m1PagesNumTitle;
                    data.pagesNumStartRow = ExcelExportInfo.m1PagesRowStart;
                    data.pagesNumEndRow = ExcelExportInfo.m1PagesRowTotal;
                    data.itemRow = ExcelExportInfo.m1DetailsRowNum;
                    data.detailGyoNum = ExcelExportInfo.m1DetailsStartRow;
                    data.allDisplayItemRowNum = ExcelExportInfo.m1DetailsTotalRowNum;
                    data.cmptRef = ExcelExportInfo.m1CmpOutputPointColNum;
                    data.cmptRech = ExcelExportInfo.m1CmpPoTcRowNum;
                    data.cmptName = ExcelExportInfo.m1CmpOutputName;
                    data.pageRef = ExcelExportInfo.m1PagesPointColNum;
                    data.pageRech = ExcelExportInfo.m1PagesPointRowNum;
                    data.ajOutput = ExcelExportInfo.m1PagesPointInfo;
                    data.tankaSetMode = ExcelExportInfo.m1IshikiTankaSetMode;
                    data.itemColumn = ExcelExportInfo.m1ColSignNum;
                    data.kigoColumn = ExcelExportInfo.m1ColNameNum;
                    data.kaishouColumn = ExcelExportInfo.m1ColSummaryNum;
                    data.namecolumn = ExcelExportInfo.m1ColNumNum;
                    data.tani = ExcelExportInfo.m1ColUnitNum;
                    data.kazu = ExcelExportInfo.m1ColPriceNum;
                    data.tanka = ExcelExportInfo.m1ColMoneyNum;
                    data.kingaku = ExcelExportInfo.m1ColRemarksNum;
                    data.biko = ExcelExportInfo.m1ColGyoZokuseiNum;
                    data.grpCodeOnOff = ExcelExportInfo.m1ColSaiyoGyoshaNum;
                    data.grpInfoOnOff = ExcelExportInfo.m5GrpInfoSetMode;
                    // Wrapped in a one-element list because the request body is a serialized list
                    // of presets.
                    var saveTeikyo = new List<UdtExcelTeikyo> { data };
                    try
                    {
                        // Posts the serialized list, encoded as UTF-8, to
                        // this.connectionToMitasiType joined with the save route. The await keeps
                        // the UI thread free while the request runs.
                        string message = await NorrotoWebServiceCommon.execute(APIType.WT_POST, string.Concat(this.connectionToMitasiType, ConstManager.SAVE_POINTS_SETTE), SerializeHelper.ObjectToSerializerStreamString(saveTeikyo), Encoding.UTF8);
                        // The reply text is stored in pointsSetterData exactly as received; unlike
                        // the delete reply, it is not parsed here.
                        ExcelExportInfo.pointsSetterData = message;
                    }
                    catch (WebException)
                    {
                        // A WebException and any other exception end in the same save-error
                        // message. pointsSetterData then keeps its earlier value, because the
                        // assignment above never runs.
                        MessageManager.ShowMessage(Resource.Message.MSG_SET_ERROR_SBP);
                    }
                    catch (Exception)
                    {
                        // An unreachable server or an HTTP error is a failed save too, as in the delete.
                        MessageManager.ShowMessage(Resource.Message.MSG_SET_ERROR_SBP);
                    }
                }
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void setPointDelete_Click(object sender, RoutedEventArgs e)
        {
            // The record to delete is sent in its own list; the combo's list only loses that entry.
            var win = new H040_030_ExcelExportPointsNameDelete();
            // Cancel in the delete dialog ends the handler without contacting the server or
            // touching the local list.
            if ((bool)win.ShowDialog())
            {
                // The combo's text is empty, not null, while nothing is picked.
                if (string.IsNullOrEmpty(win.selectPointName.Text))
                {
                    MessageManager.ShowMessage(Resource.Message.MSG_ERROR_NOT_SELECT);
                }
                else
                {
                    // The try covers the post and the reply check. The local list is filtered
                    // after it, so every entry named like win.data leaves excelTeikyo even when
                    // the server reports an error or the call throws. That filter is a deferred
                    // Where, so it is evaluated each time excelTeikyo is enumerated.
                    try
                    {
                        // The record taken from the delete dialog is sent as it is, in a
                        // one-element list like the save request.
                        var deleteTeikyo = new List<UdtExcelTeikyo> { win.data };
                        string message =
                            await NorrotoWebServiceCommon.execute(
                                APIType.WT_POST,
                                string.Concat(this.connectionToMitasiType, ConstManager.DELETE_POINTS_SETTE),
                                SerializeHelper.ObjectToSerializerStreamString(deleteTeikyo),
                                Encoding.UTF8);

                        // The reply is read as a list of UdtIOHandan. Any entry at all is treated
                        // as a failure and shows the delete error; an empty list counts as success
                        // and shows nothing.
                        if (SerializeHelper.DeserializeFromString<List<UdtIOHandan>>(message).Count > 0)
                        {
                            MessageManager.ShowMessage(Resource.Message.MSG_ERROR_DELETE);
                        }
                    }
                    catch (WebException)
                    {
                        // Network failures and any other exception show the same delete-error
                        // message. This includes an exception raised while reading the reply,
                        // since the reply is read inside the try.
                        MessageManager.ShowMessage(Resource.Message.MSG_ERROR_DELETE);
                    }
                    catch (Exception)
                    {
                        MessageManager.ShowMessage(Resource.Message.MSG_ERROR_DELETE);
                    }
                    //コンボボックス領域の削除
                    this.excelTeikyo = this.excelTeikyo.Where(s => s.teikyoName != win.data.teikyoName);
                }
            }
        }

        /// <summary>
        /// 参照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reference_Click(object sender, RoutedEventArgs e)
        {
            // An open dialog is used because an existing template workbook is chosen; the filter
            // offers .xlsx files and macro-enabled .xlsm files.
            Microsoft.Win32.OpenFileDialog fd = new Microsoft.Win32.OpenFileDialog(); 
            fd.Title = Resource.Display.DLG_SAVE;
            fd.RestoreDirectory = true;
            //ファイルの種類フィルタ c#ダイアログ.*のは名称のとおり拡張子でその種類に絞るものです
            fd.Filter = "EXCEL files (*.xlsx)|*.xlsx|EXCEL(macro) files (*.xlsm)|*.xlsm";
            // 「保存先」のパス
            if (String.IsNullOrEmpty(this.ExcelExportInfo.outPutFilePass))
            {
                // With no path chosen yet, the dialog starts in the Excel folder next to the
                // running assembly: an assembly in <dir> gives <dir>\Excel. Once a path exists,
                // InitialDirectory is not set and the dialog picks its own starting folder.
                string excelDir = Assembly.GetExecutingAssembly().Location;
                excelDir = System.IO.Path.Combine(Path.GetDirectoryName(excelDir), "Excel");
                fd.InitialDirectory = excelDir;
            }
            //"開く"ボタンが押されると
            if (fd.ShowDialog() == true)
            {
                // The chosen file name goes into both the output path and the selected sheet
                // value, and then setTemplateSheetItems runs against the new path. Cancel leaves
                // both values unchanged.
                this.ExcelExportInfo.outPutFilePass = fd.FileName;
                this.ExcelExportInfo.selectOutPutFileSheet = fd.FileName;
                this.setTemplateSheetItems();
            }
        }

        /// <summary>
        /// 項目選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void itemSelect_Click(object sender, RoutedEventArgs e)
        {
            // On OK the breakdowns to print are chosen in the tree and their print flags saved.
            var win = new H060_030_UchiwakePrintSelect();
            // Nothing in this handler is awaited, so it runs synchronously on the UI thread. On OK
            // it passes its own sender and event args on to uchiwakeButton_Click.
            if ((bool)win.ShowDialog())
            {
                uchiwakeButton_Click(sender, e);
            }
        }

        #endregion
    }
}
