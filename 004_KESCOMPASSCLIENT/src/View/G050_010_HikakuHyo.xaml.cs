/*
 * Drives a dialog that compares the estimate amounts of one base property against up to five
 * chosen comparison properties and writes the comparison into an Excel template, which is then
 * saved as xlsx, converted to PDF or printed. The selection handlers fill the shared hikakuInf
 * view model with property numbers and names, breakdown scope, submission kinds and the sheet
 * split flag. The controls bind to that model, and createExcelFile posts it to the comparison
 * service. createExcelFile copies the template into a temporary folder and feeds the returned rows
 * through addOutputRow, writeTotalRow and writeAllTotalRow, which share the row cursors and
 * running totals; the filled copy is left in chukanFileInfo. Each output handler must set pdfFlag
 * before calling createExcelFile, because page length depends on it, and deletes tempDirectory
 * afterwards.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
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
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G050_010_HikakuHyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G050_010_HikakuHyo : KXamRibbonWindow
    {
        /// <summary>
        /// Single view model shared by every bound control on the window. It is also the request
        /// body of GetHikakuList, so whatever the handlers store in it (property numbers, chosen
        /// breakdown lists, submission kinds, sheet split flag) decides which amounts the service
        /// returns.
        /// </summary>
        private VmHikakuInf hikakuInf { get; set; }
        /// <summary>
        /// Base property passed to the constructor. It supplies the property number for the base
        /// submission-kind list and is the property handed to the breakdown-tree dialog for group
        /// 0.
        /// </summary>
        private UdtIOProjectBukenInf tosyaProjectBuken { get; set; }
        /// <summary>
        /// Comparison properties for slots 1 to 5. bukenSelect_Click sets them and clear_Click
        /// nulls them; selectUchiwake passes the matching one to the breakdown-tree dialog.
        /// </summary>
        private UdtIOProjectBukenInf hikaku1ProjectBuken { get; set; }
        private UdtIOProjectBukenInf hikaku2ProjectBuken { get; set; }
        private UdtIOProjectBukenInf hikaku3ProjectBuken { get; set; }
        private UdtIOProjectBukenInf hikaku4ProjectBuken { get; set; }
        private UdtIOProjectBukenInf hikaku5ProjectBuken { get; set; }

        /// <summary>
        /// Work folder created by createExcelFile for the template copy. The PDF, Excel and print
        /// handlers delete it with its contents in their finally blocks and ignore a failed delete.
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// Filled copy of the template inside tempDirectory. It is meaningful only after
        /// createExcelFile returns true; the handlers then either copy it to the user's path or
        /// convert it to PDF.
        /// </summary>
        private FileInfo chukanFileInfo { get; set; }

        /// <summary>
        /// List loaded once in initDataAsync. The comparison combos bind to it directly until a
        /// property is chosen, and GetCmbMotoTeiKbn builds each per-property list starting from it.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnHanyoNameRet { get; set; }

        /// <summary>
        /// Excelファイル作成クラスのインスタンスを取得
        /// </summary>
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// Header cells for the property names: A1 for the base property, and D1, F1, H1, J1 and L1
        /// for comparison slots 1 to 5. A slot's cell is written only when that slot has a name.
        /// </summary>
        private const string HEAD_BUKENNAME = "A1";
        private const string HEAD_BUKENNAME1 = "D1";
        private const string HEAD_BUKENNAME2 = "F1";
        private const string HEAD_BUKENNAME3 = "H1";
        private const string HEAD_BUKENNAME4 = "J1";
        private const string HEAD_BUKENNAME5 = "L1";
        /// <summary>
        /// Row index where detail output starts on every sheet. The cell API takes this value as
        /// is, while the formulas add 1 to it, so it is worksheet row 3 in formula terms.
        /// </summary>
        private const int MEISAI_START_ROW = 2;
        /// <summary>
        /// Number of detail rows per printed page. addOutputRow cycles pageRowCount through 1 to 56
        /// and inserts a page break when the count reaches 56.
        /// </summary>
        private const int MEISAI_TOTAL_ROWS = 56;
        /// <summary>
        /// Page height in PDF mode: the 56 detail rows plus the two rows addOutputRow copies in at
        /// each break. pageStartRow therefore advances by 58 in PDF mode and by 56 for Excel
        /// output.
        /// </summary>
        private const int PAGE_TOTAL_ROWS = 58;
        /// <summary>
        /// 印刷結果
        /// </summary>
        private enum PRINT_RESULT
        {
            /// <summary>
            /// 費目列
            /// </summary>
            COL_HIMOKU = 0,
            /// <summary>
            /// 工事項目列
            /// </summary>
            COL_KOJIKOMOKU = 1,
            /// <summary>
            /// 本事積列
            /// </summary>
            COL_MOTOZUMORI = 2,
            /// <summary>
            /// 比較①金額
            /// </summary>
            COL_KINGAKU1 = 3,
            /// <summary>
            /// 比較①差額
            /// </summary>
            COL_SAGAKU1 = 4,
            /// <summary>
            /// 比較②金額
            /// </summary>
            COL_KINGAKU2 = 5,
            /// <summary>
            /// 比較②差額
            /// </summary>
            COL_SAGAKU2 = 6,
            /// <summary>
            /// 比較③金額
            /// </summary>
            COL_KINGAKU3 = 7,
            /// <summary>
            /// 比較③差額
            /// </summary>
            COL_SAGAKU3 = 8,
            /// <summary>
            /// 比較④金額
            /// </summary>
            COL_KINGAKU4 = 9,
            /// <summary>
            /// 比較④差額
            /// </summary>
            COL_SAGAKU4 = 10,
            /// <summary>
            /// 比較⑤金額
            /// </summary>
            COL_KINGAKU5 = 11,
            /// <summary>
            /// 比較⑤差額
            /// </summary>
            COL_SAGAKU5 = 12,
        }
        /// <summary>
        /// 出力開始行指定
        /// </summary>
        private int outputRow;
        /// <summary>
        /// ページ開始行
        /// </summary>
        private int pageStartRow;
        /// <summary>
        /// ページ印刷行数
        /// </summary>
        private int pageRowCount;
        /// <summary>
        /// 印刷ファイルフラグ
        /// Trueの場合はPDFファイル、Falseの場合はExcelファイル
        /// </summary>
        private bool pdfFlag;

        /// <summary>
        /// 小計を出力する行を指定
        /// </summary>
        private int shukeiRow;

        /// <summary>
        /// 科目計・頁計の下見積書の見積金額を保持しておく作業域
        /// </summary>
        private decimal tosyaTotal;
        /// <summary>
        /// 総合計の下見積書の見積金額を保持しておく作業域
        /// </summary>
        private decimal tosyaAllTotal;
        /// <summary>
        /// 科目計・頁計の比較①の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku1Total;
        /// <summary>
        /// 総合計の比較①の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku1AllTotal;
        /// <summary>
        /// 科目計・頁計の比較②の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku2Total;
        /// <summary>
        /// 総合計の比較②の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku2AllTotal;
        /// <summary>
        /// 科目計・頁計の比較③の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku3Total;
        /// <summary>
        /// 総合計の比較③の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku3AllTotal;
        /// <summary>
        /// 科目計・頁計の比較④の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku4Total;
        /// <summary>
        /// 総合計の比較④の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku4AllTotal;
        /// <summary>
        /// 科目計・頁計の比較⑤の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku5Total;
        /// <summary>
        /// 総合計の比較⑤の見積金額を保持しておく作業域
        /// </summary>
        private decimal hikaku5AllTotal;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G050_010_HikakuHyo(UdtIOProjectBukenInf bukenInf)
        {
            // Sets the initial choices before InitializeComponent. Sheet splitting is on, "all
            // breakdowns" is chosen for the base group and all five comparison groups, and the
            // base name is built by joining the property's two name parts.
            hikakuInf = new VmHikakuInf();
            hikakuInf.BukenName0 = bukenInf.BUKEN_NM_1 + bukenInf.BUKEN_NM_2;
            hikakuInf.BukenNo0 = bukenInf.BUKEN_NO;
            hikakuInf.SheetbunkatsuOn = true;
            hikakuInf.SheetbunkatsuOff = false;
            hikakuInf.UchiwakeAll0 = true;
            hikakuInf.UchiwakeShitei0 = false;
            hikakuInf.UchiwakeAll1 = true;
            hikakuInf.UchiwakeShitei1 = false;
            hikakuInf.UchiwakeAll2 = true;
            hikakuInf.UchiwakeShitei2 = false;
            hikakuInf.UchiwakeAll3 = true;
            hikakuInf.UchiwakeShitei3 = false;
            hikakuInf.UchiwakeAll4 = true;
            hikakuInf.UchiwakeShitei4 = false;
            hikakuInf.UchiwakeAll5 = true;
            hikakuInf.UchiwakeShitei5 = false;
            this.tosyaProjectBuken = bukenInf;

            InitializeComponent();
        }

        /// <summary>
        /// 表示文字列の設定
        /// </summary>
        public override void setWindowText()
        {
            // Assigns every caption from the Display resources. Labels that mention the property
            // term are built with string.Format around CaptionChangeUtility.PJ_BUKEN_txt_Buken, so
            // they follow whatever that term is set to.
            this.Title = Display.WIN_G050_010;
            this.tosha.Header = Display.TXT_TOSHARAN;
            this.bukenName0Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.sheetbunkatsuLabel.Content = Display.TXT_SHEETBUNKATSU;
            this.sheetbunkatsuOn.Content = Display.TXT_AUCTION;
            this.sheetbunkatsuOff.Content = Display.TXT_NOT_AUCTION;
            this.uchiwakePrintArea0.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll0.Content = Display.TXT_ALL;
            this.uchiwakeShitei0.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect0.Content = Display.BTN_ITEM_SELECT;
            this.motoTeiKbn0Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku1.Header = string.Format(Display.TXT_HIKAKU1 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //比較1
            this.bukenName1Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.bukenSelect1.Content = string.Format(Display.BTN_BUKEN_SELECT ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件選択
            this.motoTeiKbn1Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.clear1.Content = Display.BTN_CLEAR; //クリア
            this.uchiwakePrintArea1.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll1.Content = Display.TXT_ALL;
            this.uchiwakeShitei1.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect1.Content = Display.BTN_ITEM_SELECT;

            this.hikaku2.Header = string.Format(Display.TXT_HIKAKU2 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //比較2
            this.bukenName2Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.bukenSelect2.Content = string.Format(Display.BTN_BUKEN_SELECT ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件選択
            this.motoTeiKbn2Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.clear2.Content = Display.BTN_CLEAR; //クリア
            this.uchiwakePrintArea2.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll2.Content = Display.TXT_ALL;
            this.uchiwakeShitei2.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect2.Content = Display.BTN_ITEM_SELECT;

            this.hikaku3.Header = string.Format(Display.TXT_HIKAKU3 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //比較3
            this.bukenName3Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.bukenSelect3.Content = string.Format(Display.BTN_BUKEN_SELECT ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件選択
            this.motoTeiKbn3Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.clear3.Content = Display.BTN_CLEAR; //クリア
            this.uchiwakePrintArea3.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll3.Content = Display.TXT_ALL;
            this.uchiwakeShitei3.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect3.Content = Display.BTN_ITEM_SELECT;

            this.hikaku4.Header = string.Format(Display.TXT_HIKAKU4 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //比較4
            this.bukenName4Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.bukenSelect4.Content = string.Format(Display.BTN_BUKEN_SELECT ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件選択
            this.motoTeiKbn4Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.clear4.Content = Display.BTN_CLEAR; //クリア
            this.uchiwakePrintArea4.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll4.Content = Display.TXT_ALL;
            this.uchiwakeShitei4.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect4.Content = Display.BTN_ITEM_SELECT;

            this.hikaku5.Header = string.Format(Display.TXT_HIKAKU5 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //比較5
            this.bukenName5Label.Content = string.Format(Display.TXT_BUKEN_NAME ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件名
            this.bukenSelect5.Content = string.Format(Display.BTN_BUKEN_SELECT ,CaptionChangeUtility.PJ_BUKEN_txt_Buken); //物件選択
            this.motoTeiKbn5Label.Content = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.clear5.Content = Display.BTN_CLEAR; //クリア
            this.uchiwakePrintArea5.Header = Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll5.Content = Display.TXT_ALL;
            this.uchiwakeShitei5.Content = Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect5.Content = Display.BTN_ITEM_SELECT;

            this.pdfout.Content = Display.BTN_PDF;
            this.excelout.Content = Display.BTN_EXCEL;
            this.print.Content = Display.BTN_PRINT;
            this.cancel.Content = Display.BTN_CLOSE;

        }

        /// <summary>
        /// Loadedイベントハンドラ
        /// </summary>
        private async void G050_010_Loaded(object sender, RoutedEventArgs e)
        {
            // initDataAsync returns false when the general-name service reports NG. The window
            // then shows a load error and sets DialogResult to false, which closes the dialog.
            bool ret = await this.initDataAsync();
            if (ret == false)
            {
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }
        }
        /// <summary>
        ///  コンボボックスの初期化メソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> initDataAsync()
        {
            //費目区分
            var param = new List<UdtHanyoNamePrm>();
            // Requests general-name category 1, the same number that GetHanyoNameList uses below
            // to pick the matching entries out of the response.
            param.Add(new UdtHanyoNamePrm(1));
            var wsReq = new WsHanyoMeisho();
            wsReq.HanyoMeishoList = param;
            wsReq.OptionCd = KengenUtility.GetOptionCode();
            var client = EsHttpClient.Instance;
            var message = await client.SendRequestAsync(this,
                "Z010_HanyoName.svc/GetHanyoNameList",
                wsReq);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(message);
            // Enum.Parse turns the status string into the service's status enum. A string that is
            // not a member makes Enum.Parse throw instead of returning false.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG) return false;    // 異常終了

            // vewModelにセット
            var res =  BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(message);
            // This must run before GetCmbMotoTeiKbn, which builds its per-property list from
            // motoTeiKbnHanyoNameRet. The base combo gets a list adjusted for the base property,
            // while the five comparison combos share the unadjusted list until a property is
            // picked for them.
            motoTeiKbnHanyoNameRet = HanyoNameUtility.GetHanyoNameList(res, 1);
            this.motoTeiKbn0.ItemsSource = await this.GetCmbMotoTeiKbn(tosyaProjectBuken.BUKEN_NO);
            this.motoTeiKbn1.ItemsSource = motoTeiKbnHanyoNameRet;
            this.motoTeiKbn2.ItemsSource = motoTeiKbnHanyoNameRet;
            this.motoTeiKbn3.ItemsSource = motoTeiKbnHanyoNameRet;
            this.motoTeiKbn4.ItemsSource = motoTeiKbnHanyoNameRet;
            this.motoTeiKbn5.ItemsSource = motoTeiKbnHanyoNameRet;
            // Resets all six submission-kind selections to 0 once the lists are attached.
            hikakuInf.MotoTeiKbn0 = 0;
            hikakuInf.MotoTeiKbn1 = 0;
            hikakuInf.MotoTeiKbn2 = 0;
            hikakuInf.MotoTeiKbn3 = 0;
            hikakuInf.MotoTeiKbn4 = 0;
            hikakuInf.MotoTeiKbn5 = 0;

            // Every control binds to the same hikakuInf instance. The radio buttons, names and
            // combos therefore read and write the very fields later posted to the comparison
            // service.
            this.bukenName0.DataContext = hikakuInf;
            this.sheetbunkatsuOn.DataContext = hikakuInf;
            this.sheetbunkatsuOff.DataContext = hikakuInf;
            this.uchiwakeAll0.DataContext = hikakuInf;
            this.uchiwakeShitei0.DataContext = hikakuInf;
            this.motoTeiKbn0.DataContext = hikakuInf;

            this.bukenName1.DataContext = hikakuInf;
            this.motoTeiKbn1.DataContext = hikakuInf;
            this.uchiwakeAll1.DataContext = hikakuInf;
            this.uchiwakeShitei1.DataContext = hikakuInf;

            this.bukenName2.DataContext = hikakuInf;
            this.motoTeiKbn2.DataContext = hikakuInf;
            this.uchiwakeAll2.DataContext = hikakuInf;
            this.uchiwakeShitei2.DataContext = hikakuInf;

            this.bukenName3.DataContext = hikakuInf;
            this.motoTeiKbn3.DataContext = hikakuInf;
            this.uchiwakeAll3.DataContext = hikakuInf;
            this.uchiwakeShitei3.DataContext = hikakuInf;

            this.bukenName4.DataContext = hikakuInf;
            this.motoTeiKbn4.DataContext = hikakuInf;
            this.uchiwakeAll4.DataContext = hikakuInf;
            this.uchiwakeShitei4.DataContext = hikakuInf;

            this.bukenName5.DataContext = hikakuInf;
            this.motoTeiKbn5.DataContext = hikakuInf;
            this.uchiwakeAll5.DataContext = hikakuInf;
            this.uchiwakeShitei5.DataContext = hikakuInf;
            // The comparison groups start with "specified breakdown" disabled because no
            // comparison property is chosen yet. setBuken enables the option for its group and
            // clear_Click disables it again.
            this.uchiwakeShitei1.IsEnabled = false;
            this.uchiwakeShitei2.IsEnabled = false;
            this.uchiwakeShitei3.IsEnabled = false;
            this.uchiwakeShitei4.IsEnabled = false;
            this.uchiwakeShitei5.IsEnabled = false;

            return true;
        }
        /// <summary>
        /// 内訳選択ラジオボタンCheckChangedイベントハンドラ
        /// </summary>
        private void uchiwakeAll_CheckChanged(object sender, RoutedEventArgs e)
        {
            // One handler serves all six "all breakdowns" radio buttons and checks every group,
            // not only the sender. It returns at once when none of them is checked.
            if (uchiwakeAll0.IsChecked != true
                && uchiwakeAll1.IsChecked != true
                && uchiwakeAll2.IsChecked != true
                && uchiwakeAll3.IsChecked != true
                && uchiwakeAll4.IsChecked != true
                && uchiwakeAll5.IsChecked != true) return;
            // For each group set to "all", the item-select button is disabled and the chosen
            // breakdown list is dropped. A later switch back to "specified" therefore needs a
            // fresh selection, because checkInput rejects a null list.
            if (uchiwakeAll0.IsChecked == true && uchiwakeAll0.IsChecked != null)
            {
                this.uchiwakeSelect0.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList0 = null;
            }
            if (uchiwakeAll1.IsChecked == true && uchiwakeAll1.IsChecked != null)
            {
                this.uchiwakeSelect1.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList1 = null;
            }
            if (uchiwakeAll2.IsChecked == true && uchiwakeAll2.IsChecked != null)
            {
                this.uchiwakeSelect2.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList2 = null;
            }
            if (uchiwakeAll3.IsChecked == true && uchiwakeAll3.IsChecked != null)
            {
                this.uchiwakeSelect3.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList3 = null;
            }
            if (uchiwakeAll4.IsChecked == true && uchiwakeAll4.IsChecked != null)
            {
                this.uchiwakeSelect4.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList4 = null;
            }
            if (uchiwakeAll5.IsChecked == true && uchiwakeAll5.IsChecked != null)
            {
                this.uchiwakeSelect5.IsEnabled = false;
                this.hikakuInf.UchiwakeNoList5 = null;
            }
        }

        /// <summary>
        /// 内訳選択ラジオボタンCheckChangedイベントハンドラ
        /// </summary>
        private void uchiwakeShitei_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Counterpart of uchiwakeAll_CheckChanged. It enables the item-select button of every
            // group whose "specified" option is checked and leaves any breakdown list already
            // chosen in place.
            if (uchiwakeShitei0.IsChecked != true
                && uchiwakeShitei1.IsChecked != true
                && uchiwakeShitei2.IsChecked != true
                && uchiwakeShitei3.IsChecked != true
                && uchiwakeShitei4.IsChecked != true
                && uchiwakeShitei5.IsChecked != true) return;
            if (uchiwakeShitei0.IsChecked == true && uchiwakeShitei0.IsChecked != null)
            {
                this.uchiwakeSelect0.IsEnabled = true;
            }
            if (uchiwakeShitei1.IsChecked == true && uchiwakeShitei1.IsChecked != null)
            {
                this.uchiwakeSelect1.IsEnabled = true;
            }
            if (uchiwakeShitei2.IsChecked == true && uchiwakeShitei2.IsChecked != null)
            {
                this.uchiwakeSelect2.IsEnabled = true;
            }
            if (uchiwakeShitei3.IsChecked == true && uchiwakeShitei3.IsChecked != null)
            {
                this.uchiwakeSelect3.IsEnabled = true;
            }
            if (uchiwakeShitei4.IsChecked == true && uchiwakeShitei4.IsChecked != null)
            {
                this.uchiwakeSelect4.IsEnabled = true;
            }
            if (uchiwakeShitei5.IsChecked == true && uchiwakeShitei5.IsChecked != null)
            {
                this.uchiwakeSelect5.IsEnabled = true;
            }
        }

        /// <summary>
        /// 物件選択ボタンClickイベントハンドラ
        /// </summary>
        private async void bukenSelect_Click(object sender, RoutedEventArgs e)
        {
            // bukenNo and bukenName start empty and are filled by setBuken through ref, then
            // copied into the slot's view-model fields.
            Nullable<int> bukenNo = null;
            string bukenName = null;
            // The selection dialog returns null on cancel, which leaves every slot unchanged.
            var bukenInf = this.selectBuken();
            if (bukenInf == null) return;

            // The sender decides which of the five slots receives the property. Each branch stores
            // the number and name, keeps the full property record for the tree dialog, reloads
            // that slot's submission-kind list for the new property and resets its selection to 0.
            if (sender.Equals(this.bukenSelect1))
            {
                this.setBuken(bukenInf, this.uchiwakeAll1, this.uchiwakeShitei1, ref bukenNo, ref bukenName, this.hikaku1ProjectBuken, this.hikakuInf.UchiwakeNoList1);
                this.hikakuInf.BukenNo1 = bukenNo;
                this.hikakuInf.BukenName1 = bukenName;
                this.hikaku1ProjectBuken = bukenInf;
                this.motoTeiKbn1.ItemsSource = await this.GetCmbMotoTeiKbn(bukenNo);
                this.hikakuInf.MotoTeiKbn1 = 0;
            }
            else if (sender.Equals(this.bukenSelect2))
            {
                this.setBuken(bukenInf, this.uchiwakeAll2, this.uchiwakeShitei2, ref bukenNo, ref bukenName, this.hikaku2ProjectBuken, this.hikakuInf.UchiwakeNoList2);
                this.hikakuInf.BukenNo2 = bukenNo;
                this.hikakuInf.BukenName2 = bukenName;
                this.hikaku2ProjectBuken = bukenInf;
                this.motoTeiKbn2.ItemsSource = await this.GetCmbMotoTeiKbn(bukenNo);
                this.hikakuInf.MotoTeiKbn2 = 0;
            }
            else if (sender.Equals(this.bukenSelect3))
            {
                this.setBuken(bukenInf, this.uchiwakeAll3, this.uchiwakeShitei3, ref bukenNo, ref bukenName, this.hikaku3ProjectBuken, this.hikakuInf.UchiwakeNoList3);
                this.hikakuInf.BukenNo3 = bukenNo;
                this.hikakuInf.BukenName3 = bukenName;
                this.hikaku3ProjectBuken = bukenInf;
                this.motoTeiKbn3.ItemsSource = await this.GetCmbMotoTeiKbn(bukenNo);
                this.hikakuInf.MotoTeiKbn3 = 0;
            }
            else if (sender.Equals(this.bukenSelect4))
            {
                this.setBuken(bukenInf, this.uchiwakeAll4, this.uchiwakeShitei4, ref bukenNo, ref bukenName, this.hikaku4ProjectBuken, this.hikakuInf.UchiwakeNoList4);
                this.hikakuInf.BukenNo4 = bukenNo;
                this.hikakuInf.BukenName4 = bukenName;
                this.hikaku4ProjectBuken = bukenInf;
                this.motoTeiKbn4.ItemsSource = await this.GetCmbMotoTeiKbn(bukenNo);
                this.hikakuInf.MotoTeiKbn4 = 0;
            }
            else if (sender.Equals(this.bukenSelect5))
            {
                this.setBuken(bukenInf, this.uchiwakeAll5, this.uchiwakeShitei5, ref bukenNo, ref bukenName, this.hikaku5ProjectBuken, this.hikakuInf.UchiwakeNoList5);
                this.hikakuInf.BukenNo5 = bukenNo;
                this.hikakuInf.BukenName5 = bukenName;
                this.hikaku5ProjectBuken = bukenInf;
                this.motoTeiKbn5.ItemsSource = await this.GetCmbMotoTeiKbn(bukenNo);
                this.hikakuInf.MotoTeiKbn5 = 0;
            }
        }
        /// <summary>
        /// 物件選択
        /// </summary>
        private UdtIOProjectBukenInf selectBuken()
        {
            // Opens the property list in select mode, owned by this window. It returns the chosen
            // BukenInf only when the dialog ends with true, and null otherwise.
            var win = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT);
            win.Owner = this;

            if (win.ShowDialog() == true)
            {
                return win.BukenInf;
            }
            return null;
        }
        /// <summary>
        /// 比較対象として物件情報をセットする
        /// </summary>
        private void setBuken(UdtIOProjectBukenInf srcBukenInf, KRadioButton uchiwakeAll, KRadioButton uchiwakeShitei, ref Nullable<int> bukenNo, ref string bukenName, UdtIOProjectBukenInf bukenInf, IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList)
        {
            // The display name joins the two name parts and goes back to the caller through ref,
            // together with the number. The group's breakdown choice is forced back to "all", and
            // "specified" becomes available for it.
            bukenName = srcBukenInf.BUKEN_NM_1 + srcBukenInf.BUKEN_NM_2;
            bukenNo = srcBukenInf.BUKEN_NO;
            bukenInf = srcBukenInf;
            uchiwakeAll.IsChecked = true;
            uchiwakeShitei.IsEnabled = true;
            uchiwakeNoList = null;
        }

        /// <summary>
        /// クリアボタンClickイベントハンドラ
        /// </summary>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing a slot nulls its property record, number and name, forces "all breakdowns",
            // disables "specified", and rebinds the combo to the shared unadjusted list with
            // selection 0. With BukenName null, createExcelFile and the total writers skip the
            // slot entirely.
            if (sender.Equals(this.clear1))
            {
                this.hikaku1ProjectBuken = null;
                this.hikakuInf.BukenNo1 = null;
                this.hikakuInf.BukenName1 = null;
                this.uchiwakeAll1.IsChecked = true;
                this.uchiwakeShitei1.IsEnabled = false;
                this.motoTeiKbn1.ItemsSource = motoTeiKbnHanyoNameRet;
                this.hikakuInf.MotoTeiKbn1 = 0;
            }
            else if (sender.Equals(this.clear2))
            {
                this.hikaku2ProjectBuken = null;
                this.hikakuInf.BukenNo2 = null;
                this.hikakuInf.BukenName2 = null;
                this.uchiwakeAll2.IsChecked = true;
                this.uchiwakeShitei2.IsEnabled = false;
                this.motoTeiKbn2.ItemsSource = motoTeiKbnHanyoNameRet;
                this.hikakuInf.MotoTeiKbn2 = 0;
            }
            else if (sender.Equals(this.clear3))
            {
                this.hikaku3ProjectBuken = null;
                this.hikakuInf.BukenNo3 = null;
                this.hikakuInf.BukenName3 = null;
                this.uchiwakeAll3.IsChecked = true;
                this.uchiwakeShitei3.IsEnabled = false;
                this.motoTeiKbn3.ItemsSource = motoTeiKbnHanyoNameRet;
                this.hikakuInf.MotoTeiKbn3 = 0;
            }
            else if (sender.Equals(this.clear4))
            {
                this.hikaku4ProjectBuken = null;
                this.hikakuInf.BukenNo4 = null;
                this.hikakuInf.BukenName4 = null;
                this.uchiwakeAll4.IsChecked = true;
                this.uchiwakeShitei4.IsEnabled = false;
                this.motoTeiKbn4.ItemsSource = motoTeiKbnHanyoNameRet;
                this.hikakuInf.MotoTeiKbn4 = 0;
            }
            else if (sender.Equals(this.clear5))
            {
                this.hikaku5ProjectBuken = null;
                this.hikakuInf.BukenNo5 = null;
                this.hikakuInf.BukenName5 = null;
                this.uchiwakeAll5.IsChecked = true;
                this.uchiwakeShitei5.IsEnabled = false;
                this.motoTeiKbn5.ItemsSource = motoTeiKbnHanyoNameRet;
                this.hikakuInf.MotoTeiKbn5 = 0;
            }
        }

        /// <summary>
        /// 内訳選択ボタンClickイベントハンドラ
        /// </summary>
        private void uchiwakeSelect_Click(object sender, RoutedEventArgs e)
        {
            // Routes each item-select button to selectUchiwake with its group's property (the base
            // property for group 0) and its current list. The result is stored back in the
            // matching view-model field.
            if (sender.Equals(this.uchiwakeSelect0))
            {
                this.hikakuInf.UchiwakeNoList0 = this.selectUchiwake(tosyaProjectBuken, this.hikakuInf.UchiwakeNoList0);
            }
            else if (sender.Equals(this.uchiwakeSelect1))
            {
                this.hikakuInf.UchiwakeNoList1 = this.selectUchiwake(hikaku1ProjectBuken, this.hikakuInf.UchiwakeNoList1);
            }
            else if (sender.Equals(this.uchiwakeSelect2))
            {
                this.hikakuInf.UchiwakeNoList2 = this.selectUchiwake(hikaku2ProjectBuken, this.hikakuInf.UchiwakeNoList2);
            }
            else if (sender.Equals(this.uchiwakeSelect3))
            {
                this.hikakuInf.UchiwakeNoList3 = this.selectUchiwake(hikaku3ProjectBuken, this.hikakuInf.UchiwakeNoList3);
            }
            else if (sender.Equals(this.uchiwakeSelect4))
            {
                this.hikakuInf.UchiwakeNoList4 = this.selectUchiwake(hikaku4ProjectBuken, this.hikakuInf.UchiwakeNoList4);
            }
            else if (sender.Equals(this.uchiwakeSelect5))
            {
                this.hikakuInf.UchiwakeNoList5 = this.selectUchiwake(hikaku5ProjectBuken, this.hikakuInf.UchiwakeNoList5);
            }

        }

        /// <summary>
        /// 数量内訳一覧の呼び出し
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> selectUchiwake(UdtIOProjectBukenInf bukenInf, IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTree)
        {
            // The tree dialog is given the current selection. On cancel the old list is returned
            // unchanged, so cancelling this dialog never clears a selection.
            var win = new Z020_010_ExportItemTree(bukenInf, uchiwakeTree);
            win.Owner = this;
            if (win.ShowDialog() == true)
            {
                return win.UchiwakeTreeRet;
            }
            return uchiwakeTree;
        }
        /// <summary>
        /// PDFファイル作成ボタンClickイベントハンドラ
        /// </summary>
        private async void pdfout_Click(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!checkInput()) return;

            try
            {
                // 保存先取得
                var sfd = new SaveFileDialog();
                // The dialog title and the suggested file name are both derived from the base
                // property name, and the name is passed through FileUtility.UpdateFileNameZenkaku
                // first.
                sfd.Title = Display.WIN_G050_010 + "_" + hikakuInf.BukenName0;
                sfd.Filter = "PDF files (*.pdf)|*.pdf";
                sfd.FileName = FileUtility.UpdateFileNameZenkaku(hikakuInf.BukenName0 + ".pdf");
                if (sfd.ShowDialog() == true)
                {
                    // 出力先のファイルパス
                    var pdfFileInfo = new FileInfo(sfd.FileName);

                    // pdfFlag must be true before createExcelFile so the sheet uses the 58-row PDF
                    // page layout. A false return means createExcelFile has already shown its own
                    // message, so nothing more is shown here.
                    pdfFlag = true;
                    if(await this.createExcelFile() == false) return;
                    // PDFに変換
                    var tempFileInfo = G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                    // CreatePdfFile returns null on failure. Otherwise its output is copied to the
                    // chosen path, replacing any existing file there.
                    if (tempFileInfo == null)
                    {
                        System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        tempFileInfo.CopyTo(pdfFileInfo.FullName, true);
                        System.Windows.MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.None);
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // テンポラリー作業フォルダを削除
                if (this.tempDirectory != null)
                {
                    try
                    {
                        // This runs on every path out of the try, including the early return after
                        // a failed createExcelFile. Delete(true) removes the folder together with
                        // its contents.
                        this.tempDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                        // 削除に失敗しても処理は続行しテンポラリーフォルダ残します
                    }
                }
            }
        }
        /// <summary>
        /// Excelファイル作成ボタンClickイベントハンドラ
        /// </summary>
        private async void excelout_Click(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!checkInput()) return;
            try
            {
                // 保存先取得
                var sfd = new SaveFileDialog();
                sfd.Title = Display.WIN_G050_010 + "_" + hikakuInf.BukenName0;
                sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                sfd.FileName = FileUtility.UpdateFileNameZenkaku(hikakuInf.BukenName0 + ".xlsx");
                if (sfd.ShowDialog() == true)
                {
                    // 出力先のファイルパス
                    var excelFileInfo = new FileInfo(sfd.FileName);

                    // Excel output uses the 56-row layout without the extra PDF rows. The filled
                    // template in chukanFileInfo is copied to the chosen path, overwriting any
                    // existing file.
                    pdfFlag = false;
                    if(await this.createExcelFile() == false) return;
                    // ファイルコピー
                    this.chukanFileInfo.CopyTo(excelFileInfo.FullName, true);
                    System.Windows.MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // テンポラリー作業フォルダを削除
                if (this.tempDirectory != null)
                {
                    try
                    {
                        this.tempDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                        // 削除に失敗しても処理は続行しテンポラリーフォルダ残します
                    }
                }
            }
        }
        /// <summary>
        /// 印刷ボタンClickイベントハンドラ
        /// </summary>
        private async void print_Click(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!checkInput()) return;
            try
            {
                // Printing always builds the PDF layout, converts it and hands the file to
                // PrintPdf. A print error and a reader error get different messages, and a
                // successful print shows no message.
                pdfFlag = true;
                if(await this.createExcelFile() == false) return;
                // PDFに変換
                var pdfFileInfo = G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                if (pdfFileInfo == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_008, Display.WIN_G050_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // 印刷
                var screenViewResult = G000_InsatsuKyotsu.PrintPdf(pdfFileInfo);
                if (screenViewResult == G000_InsatsuKyotsu.PRINT_RESULT.RET_PRINT_ERROR)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_008, Display.WIN_G050_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                else if (screenViewResult == G000_InsatsuKyotsu.PRINT_RESULT.RET_ADOBEREADER_ERR)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_013, Display.WIN_G050_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Message.EZ999_007, Display.WIN_G050_010, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // テンポラリー作業フォルダを削除
                if (this.tempDirectory != null)
                {
                    try
                    {
                        this.tempDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                        // 削除に失敗しても処理は続行しテンポラリーフォルダ残します
                    }
                }
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool checkInput()
        {
            // Checks groups 0 to 5 in order and stops at the first group set to "specified" whose
            // breakdown list is still null, naming that group in the message. A list that is empty
            // but not null passes this check.
            if (uchiwakeShitei0.IsChecked == true && hikakuInf.UchiwakeNoList0 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, Display.TXT_TOSHARAN), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (uchiwakeShitei1.IsChecked == true && hikakuInf.UchiwakeNoList1 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, string.Format(Display.TXT_HIKAKU1 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (uchiwakeShitei2.IsChecked == true && hikakuInf.UchiwakeNoList2 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, string.Format(Display.TXT_HIKAKU2 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (uchiwakeShitei3.IsChecked == true && hikakuInf.UchiwakeNoList3 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, string.Format(Display.TXT_HIKAKU3 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (uchiwakeShitei4.IsChecked == true && hikakuInf.UchiwakeNoList4 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, string.Format(Display.TXT_HIKAKU4 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (uchiwakeShitei5.IsChecked == true && hikakuInf.UchiwakeNoList5 == null)
            {
                System.Windows.MessageBox.Show(string.Format(Message.WG050_001, string.Format(Display.TXT_HIKAKU5 ,CaptionChangeUtility.PJ_BUKEN_txt_Buken)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 印刷用データ作成
        /// </summary>
        async private System.Threading.Tasks.Task<bool> createExcelFile() {

            // Excelファイル作成クラスのインスタンスを取得
            excelCreator = new XlsxCreator();

            // 金額の初期化
            this.tosyaTotal = 0;
            // All twelve running totals are zeroed on each run, because these fields keep their
            // values between button clicks.
            this.tosyaAllTotal = 0;
            this.hikaku1Total = 0;
            this.hikaku1AllTotal = 0;
            this.hikaku2Total = 0;
            this.hikaku2AllTotal = 0;
            this.hikaku3Total = 0;
            this.hikaku3AllTotal = 0;
            this.hikaku4Total = 0;
            this.hikaku4AllTotal = 0;
            this.hikaku5Total = 0;
            this.hikaku5AllTotal = 0;

            // 出力先行指定
            outputRow = 2;
            // ページ開始行
            pageStartRow = 2;
            // 1ページあたりの今までに出力した行数
            pageRowCount = 1;
            // 科目計を出力する行を指定
            shukeiRow = 2;
            
            // ADバックエンドのサービスにリクエスト
            var client = EsHttpClient.Instance;
            // Posts the whole hikakuInf view model. On an NG status a retrieval error is shown and
            // false is returned before any file work, so no temp folder is created in that case.
            var message = await client.SendRequestAsync(this,
                "G050_HikakuHyo.svc/GetHikakuList",
                this.hikakuInf);
            var status = ServiceUtility.GetStatus(message);
            if ((ServiceStatusConstant.G050_GET_HIKAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.G050_GET_HIKAKU_LIST), status) == ServiceStatusConstant.G050_GET_HIKAKU_LIST.NG)
            {
                // 異常終了
                System.Windows.MessageBox.Show(Message.EG050_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 返却パラメータ取得
            var res = ServiceUtility.GetResponseObject<IEnumerable<UdtReadHikakuListRet>>(message);
            // An empty result also stops here. The grouping below reads res.First() and needs at
            // least one row.
            if (res.Count() == 0)
            {
                System.Windows.MessageBox.Show(Message.WZ999_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            try
            {
                // 印刷テンプレートのファイルをテンポラリー作業フォルダにコピーする
                var templateDirectoryPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                // The template path is resolved relative to the entry assembly's folder using the
                // TEMPLATE_PATH and TEMPLATE_HIKAKUHYO settings, then normalised with GetFullPath.
                var templateFilePath = Path.Combine(templateDirectoryPath, Settings.Default.TEMPLATE_PATH, Settings.Default.TEMPLATE_HIKAKUHYO);
                templateFilePath = Path.GetFullPath(templateFilePath);
                var templateFileInfo = new FileInfo(templateFilePath);
                if (!templateFileInfo.Exists)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_009, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                // テンポラリー作業フォルダを作成
                this.tempDirectory = FileUtility.CreateTempDirectory();
                if (this.tempDirectory == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                // TEMPLATEからワーク領域にコピー
                var tempPath = Path.Combine(this.tempDirectory.FullName, templateFileInfo.Name);
                // Only the copy inside the work folder is opened and written below; the template
                // file itself is not modified here.
                templateFileInfo.CopyTo(tempPath, true);
                this.chukanFileInfo = new FileInfo(tempPath);

                // Excelファイルを開く
                excelCreator.OpenBook(tempPath, string.Empty);
                // Failure to open the book is detected through ErrorNo after OpenBook, not through
                // an exception.
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_010, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                // ヘッダー部に見積物件名を出力
                excelCreator.Cell(HEAD_BUKENNAME).Value = hikakuInf.BukenName0;
                // Comparison header names are written only for slots that have a name. The same
                // null test decides every later amount column and total for that slot.
                if (hikakuInf.BukenName1 != null)
                {
                    excelCreator.Cell(HEAD_BUKENNAME1).Value = hikakuInf.BukenName1;
                }
                if (hikakuInf.BukenName2 != null)
                {
                    excelCreator.Cell(HEAD_BUKENNAME2).Value = hikakuInf.BukenName2;
                }
                if (hikakuInf.BukenName3 != null)
                {
                    excelCreator.Cell(HEAD_BUKENNAME3).Value = hikakuInf.BukenName3;
                }
                if (hikakuInf.BukenName4 != null)
                {
                    excelCreator.Cell(HEAD_BUKENNAME4).Value = hikakuInf.BukenName4;
                }
                if (hikakuInf.BukenName5 != null)
                {
                    excelCreator.Cell(HEAD_BUKENNAME5).Value = hikakuInf.BukenName5;
                }

                // シート分割の指示された時
                if (this.hikakuInf.SheetbunkatsuOn)
                {
                    // シート追加(見出し科目名を設定)
                    excelCreator.CopySheet(0, 1, res.First().KAMOKU_NM);
                    // With sheet splitting, sheet 0 stays an unfilled template. Each subject group
                    // gets its own copy named after its KAMOKU_NM, and the template sheet is
                    // deleted once all groups are written.
                    excelCreator.SheetNo = 1;
                }               

                // 科目名/工事項目
                var kaCd = res.First().KAMOKU_CD;
                // The first subject name goes on the starting row (2) before any detail, and kaCd
                // tracks the current group. Rows sharing a KAMOKU_CD must arrive next to each
                // other, because a code that reappears later starts another group with its own
                // subtotal.
                excelCreator.Pos((int)PRINT_RESULT.COL_HIMOKU, outputRow).Value = res.First().KAMOKU_NM;
                addOutputRow();
                foreach (var ret in res)
                {
                    // グループが変わるときの場合、各科目の金額を出力
                    if (ret.KAMOKU_CD != kaCd)
                    {
                        // On a subject change, the finished group's subtotal row at shukeiRow is
                        // filled first. This uses the per-group totals and then resets them.
                        this.writeTotalRow();

                        // In split mode the current sheet is closed with its grand total, which
                        // also resets the row cursors to MEISAI_START_ROW. Output then continues
                        // on a new copy of sheet 0 appended at index SheetCount. Without
                        // splitting, a blank row separates the groups on the same sheet.
                        if (this.hikakuInf.SheetbunkatsuOn)
                        {
                            // シートを追加して出力
                            this.writeAllTotalRow();

                            // シートを追加(見出し科目名を設定)
                            var sheetNo = excelCreator.SheetCount;
                            excelCreator.CopySheet(0, sheetNo, ret.KAMOKU_NM);
                            excelCreator.SheetNo = sheetNo;
                        }
                        else
                        {
                            addOutputRow();
                        }
                        excelCreator.Pos((int)PRINT_RESULT.COL_HIMOKU, outputRow).Value = ret.KAMOKU_NM;
                        kaCd = ret.KAMOKU_CD;
                        // The subject name row doubles as the subtotal row that writeTotalRow
                        // fills when this group ends.
                        this.shukeiRow = outputRow;
                        addOutputRow();
                    }
                    // Each detail row gets the item name, then the base amount only when SUM_KG_0
                    // has a value. A null base amount counts as 0 when the comparison differences
                    // are computed.
                    excelCreator.Pos((int)PRINT_RESULT.COL_KOJIKOMOKU, outputRow).Value = ret.SAIMOKU_NM;
                    if (ret.SUM_KG_0 != null)
                    {
                        excelCreator.Pos((int)PRINT_RESULT.COL_MOTOZUMORI, outputRow).Value = ret.SUM_KG_0;
                        this.tosyaTotal += ret.SUM_KG_0.Value;
                        this.tosyaAllTotal += ret.SUM_KG_0.Value;
                    }
                    // Each named slot writes its amount and its difference. A null comparison
                    // amount writes neither cell but adds 0 to both of that slot's totals.
                    if (hikakuInf.BukenName1 != null)
                    {
                        this.writeHikakuBuken((int)PRINT_RESULT.COL_KINGAKU1, (int)PRINT_RESULT.COL_SAGAKU1, ret.SUM_KG_0.GetValueOrDefault(), ret.SUM_KG_1);
                        this.hikaku1Total += ret.SUM_KG_1.GetValueOrDefault();
                        this.hikaku1AllTotal += ret.SUM_KG_1.GetValueOrDefault();
                    }
                    if (hikakuInf.BukenName2 != null)
                    {
                        this.writeHikakuBuken((int)PRINT_RESULT.COL_KINGAKU2, (int)PRINT_RESULT.COL_SAGAKU2, ret.SUM_KG_0.GetValueOrDefault(), ret.SUM_KG_2);
                        this.hikaku2Total += ret.SUM_KG_2.GetValueOrDefault();
                        this.hikaku2AllTotal += ret.SUM_KG_2.GetValueOrDefault();
                    }
                    if (hikakuInf.BukenName3 != null)
                    {
                        this.writeHikakuBuken((int)PRINT_RESULT.COL_KINGAKU3, (int)PRINT_RESULT.COL_SAGAKU3, ret.SUM_KG_0.GetValueOrDefault(), ret.SUM_KG_3);
                        this.hikaku3Total += ret.SUM_KG_3.GetValueOrDefault();
                        this.hikaku3AllTotal += ret.SUM_KG_3.GetValueOrDefault();
                    }
                    if (hikakuInf.BukenName4 != null)
                    {
                        this.writeHikakuBuken((int)PRINT_RESULT.COL_KINGAKU4, (int)PRINT_RESULT.COL_SAGAKU4, ret.SUM_KG_0.GetValueOrDefault(), ret.SUM_KG_4);
                        this.hikaku4Total += ret.SUM_KG_4.GetValueOrDefault();
                        this.hikaku4AllTotal += ret.SUM_KG_4.GetValueOrDefault();
                    }
                    if (hikakuInf.BukenName5 != null)
                    {
                        this.writeHikakuBuken((int)PRINT_RESULT.COL_KINGAKU5, (int)PRINT_RESULT.COL_SAGAKU5, ret.SUM_KG_0.GetValueOrDefault(), ret.SUM_KG_5);
                        this.hikaku5Total += ret.SUM_KG_5.GetValueOrDefault();
                        this.hikaku5AllTotal += ret.SUM_KG_5.GetValueOrDefault();
                    }
                    // Advances to the next row, possibly starting a new page. writeTotalRow later
                    // relies on outputRow pointing one row past the last detail row.
                    addOutputRow();
                }
                // 最終科目の科目計・頁計を出力
                this.writeTotalRow();
                // The last group's subtotal and the sheet's grand total are written after the
                // loop, because no subject change follows the last group.
                this.writeAllTotalRow();

                // シート分割の指示された時
                if (this.hikakuInf.SheetbunkatsuOn)
                {
                    // 最初のシートを削除
                    excelCreator.DeleteSheet(0, 1);
                }

                // The finally below closes the book on every exit from this try, including the
                // early error returns. Exits before the try do not reach it.
                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Message.EC010_012, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                //Excelファイルを閉じる
                excelCreator.CloseBook(true);
            }
        }

        /// <summary>
        /// 科目小計を出力
        /// </summary>
        private void writeTotalRow()
        {
            // Fills the current group's subtotal row. Each named slot writes its difference first,
            // from the group totals before writeKei zeroes them, then its amount SUBTOTAL. The
            // base total is written and reset last because every slot's difference still reads it.
            if (hikakuInf.BukenName1 != null)
            {
                this.writeSagaku(shukeiRow, (int)PRINT_RESULT.COL_SAGAKU1, (int)PRINT_RESULT.COL_KINGAKU1, tosyaTotal, hikaku1Total);
                this.writeKei((int)PRINT_RESULT.COL_KINGAKU1, ref hikaku1Total);
            }
            if (hikakuInf.BukenName2 != null)
            {
                this.writeSagaku(shukeiRow, (int)PRINT_RESULT.COL_SAGAKU2, (int)PRINT_RESULT.COL_KINGAKU2, tosyaTotal, hikaku2Total);
                this.writeKei((int)PRINT_RESULT.COL_KINGAKU2, ref hikaku2Total);
            }
            if (hikakuInf.BukenName3 != null)
            {
                this.writeSagaku(shukeiRow, (int)PRINT_RESULT.COL_SAGAKU3, (int)PRINT_RESULT.COL_KINGAKU3, tosyaTotal, hikaku3Total);
                this.writeKei((int)PRINT_RESULT.COL_KINGAKU3, ref hikaku3Total);
            }
            if (hikakuInf.BukenName4 != null)
            {
                this.writeSagaku(shukeiRow, (int)PRINT_RESULT.COL_SAGAKU4, (int)PRINT_RESULT.COL_KINGAKU4, tosyaTotal, hikaku4Total);
                this.writeKei((int)PRINT_RESULT.COL_KINGAKU4, ref hikaku4Total);
            }
            if (hikakuInf.BukenName5 != null)
            {
                this.writeSagaku(shukeiRow, (int)PRINT_RESULT.COL_SAGAKU5, (int)PRINT_RESULT.COL_KINGAKU5, tosyaTotal, hikaku5Total);
                this.writeKei((int)PRINT_RESULT.COL_KINGAKU5, ref hikaku5Total);
            }
            this.writeKei((int)PRINT_RESULT.COL_MOTOZUMORI, ref tosyaTotal);
        }
        /// <summary>
        /// 小計を出力
        /// </summary>
        private void writeKei(int outColNo, ref decimal kingaku)
        {
            // サブトータル関数を外部ファイルにフィードバックする場合にはExcelの関数自体が再計算を行わないため
            // 一旦値を取っておいてサブトータル関数を出力する
            var alpha = ExcelUtility.Int2Alphabet((int)outColNo + 1);
            // The range starts two 1-based rows below shukeiRow, the first detail row under the
            // subject row, and ends at 1-based row outputRow + 1. Example: shukeiRow 2 and
            // outputRow 10 give rows 4 to 11 of the column letter for outColNo + 1.
            var frm = "SUBTOTAL(9, " + alpha + (shukeiRow + 1 + 1) + ":" + alpha + (outputRow + 1) + ")";
            // The formula cell goes on the subject row, with the accumulated amount passed along
            // as its value.
            excelCreator.Pos((int)outColNo, shukeiRow).Func(frm, kingaku);
            // Zeroing through ref starts the next group's total from nothing. The grand totals
            // live in separate fields and are unaffected.
            kingaku = 0;
        }
        /// <summary>
        /// 差額を出力
        /// </summary>
        private void writeSagaku(int outRowNo, int outColNo, int kgColNo, decimal motoKg, decimal kingaku)
        {
            // Writes the difference as the formula "base column minus amount column" on the same
            // row, with motoKg - kingaku as the stored value. Example: base 1,000 and comparison
            // 800 on row 5 give a formula on worksheet row 6 and the value 200. A comparison above
            // the base gives a negative difference.
            var kgAlpha = ExcelUtility.Int2Alphabet((int)PRINT_RESULT.COL_MOTOZUMORI + 1);
            var sgAlpha = ExcelUtility.Int2Alphabet(kgColNo + 1);
            var frm = kgAlpha + (outRowNo + 1) + "-" + sgAlpha + (outRowNo + 1);
            excelCreator.Pos((int)outColNo, outRowNo).Func(frm, motoKg - kingaku);
        }
        /// <summary>
        /// 総合計を出力
        /// </summary>
        private void writeAllTotalRow()
        {
            // pageRowCount of 1 means the last addOutputRow has just started a new page. A block
            // beginning at outputRow - 2 is then deleted, sized PAGE_TOTAL_ROWS for PDF or
            // MEISAI_TOTAL_ROWS for Excel.
            if (pageRowCount == 1)
            {
                // 総合計後、改ページしている場合、余分な総合計を削除
                if (this.pdfFlag)
                {
                    excelCreator.RowDelete(outputRow - 2, PAGE_TOTAL_ROWS);
                }
                else
                {
                    excelCreator.RowDelete(outputRow - 2, MEISAI_TOTAL_ROWS);
                }
            }
            // pageRowCount of 56 means the last row landed on a page's final row, where
            // addOutputRow inserted rows for a further page. In that case the deleted block starts
            // at outputRow + 1.
            if (pageRowCount == MEISAI_TOTAL_ROWS)
            {
                // 最終行の場合(outputRow = 頁数×頁ごとの行数)、総合計を削除
                if (this.pdfFlag)
                {
                    excelCreator.RowDelete(outputRow + 1, PAGE_TOTAL_ROWS);
                }
                else
                {
                    excelCreator.RowDelete(outputRow + 1, MEISAI_TOTAL_ROWS);
                }
            }
            // The grand total goes on the row right after the page's 56 detail rows (pageStartRow
            // + 56) when the last page is full, and one row further down (pageStartRow + 57)
            // otherwise. Example: a single partly filled page with pageStartRow 2 puts the totals
            // on row 59.
            int pageTotalStartRow;
            if (pageRowCount == MEISAI_TOTAL_ROWS)
            {
                pageTotalStartRow = this.pageStartRow + MEISAI_TOTAL_ROWS;
            }
            else
            {
                if (pdfFlag)
                {
                    pageTotalStartRow = pageStartRow + MEISAI_TOTAL_ROWS + 1;
                }
                else
                {
                    pageTotalStartRow = pageStartRow + MEISAI_TOTAL_ROWS + 1;
                }
            }
            // Same order as writeTotalRow. Each named slot's difference uses the grand totals
            // before writeAllTotal zeroes them, and the base grand total is written and reset
            // last.
            if (hikakuInf.BukenName1 != null)
            {
                this.writeSagaku(pageTotalStartRow, (int)PRINT_RESULT.COL_SAGAKU1, (int)PRINT_RESULT.COL_KINGAKU1, tosyaAllTotal, hikaku1AllTotal);
                this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_KINGAKU1, ref hikaku1AllTotal);
            }
            if (hikakuInf.BukenName2 != null)
            {
                this.writeSagaku(pageTotalStartRow, (int)PRINT_RESULT.COL_SAGAKU2, (int)PRINT_RESULT.COL_KINGAKU2, tosyaAllTotal, hikaku2AllTotal);
                this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_KINGAKU2, ref hikaku2AllTotal);
            }
            if (hikakuInf.BukenName3 != null)
            {
                this.writeSagaku(pageTotalStartRow, (int)PRINT_RESULT.COL_SAGAKU3, (int)PRINT_RESULT.COL_KINGAKU3, tosyaAllTotal, hikaku3AllTotal);
                this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_KINGAKU3, ref hikaku3AllTotal);
            }
            if (hikakuInf.BukenName4 != null)
            {
                this.writeSagaku(pageTotalStartRow, (int)PRINT_RESULT.COL_SAGAKU4, (int)PRINT_RESULT.COL_KINGAKU4, tosyaAllTotal, hikaku4AllTotal);
                this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_KINGAKU4, ref hikaku4AllTotal);
            }
            if (hikakuInf.BukenName5 != null)
            {
                this.writeSagaku(pageTotalStartRow, (int)PRINT_RESULT.COL_SAGAKU5, (int)PRINT_RESULT.COL_KINGAKU5, tosyaAllTotal, hikaku5AllTotal);
                this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_KINGAKU5, ref hikaku5AllTotal);
            }
            this.writeAllTotal(pageTotalStartRow, (int)PRINT_RESULT.COL_MOTOZUMORI, ref tosyaAllTotal);
            // The cursors return to the start row so that, in split mode, the next sheet copy is
            // filled from row 2 again.
            outputRow = MEISAI_START_ROW;
            pageStartRow = MEISAI_START_ROW;
            pageRowCount = 1;
            shukeiRow = MEISAI_START_ROW;
        }
        /// <summary>
        /// 総計を出力
        /// </summary>
        private void writeAllTotal(int outRowNo, int outColNo, ref decimal kingaku)
        {
            var alpha = ExcelUtility.Int2Alphabet((int)outColNo + 1);
            // SUBTOTAL(9) spans from worksheet row 3 (MEISAI_START_ROW + 1) to 1-based row
            // outRowNo, the row just above the total cell. Excel's SUBTOTAL skips cells that
            // themselves contain SUBTOTAL, so group subtotals inside the range are not counted
            // twice. Example: outRowNo 59 covers rows 3 to 59.
            var frm = "SUBTOTAL(9, " + alpha + (MEISAI_START_ROW + 1) + ":" + alpha + (outRowNo + 1 - 1) + ")";
            excelCreator.Pos((int)outColNo, outRowNo).Func(frm, kingaku);
            kingaku = 0;
        }
        /// <summary>
        /// 比較対象の内訳を１行分出力
        /// </summary>
        private void writeHikakuBuken(int kgColNo, int sagakuColNo, decimal motoKg, decimal? kingaku)
        {
            // A null comparison amount leaves both the amount cell and the difference cell empty.
            // Otherwise the amount goes in kgColNo and the difference against motoKg goes in
            // sagakuColNo on the current row.
            if (kingaku == null) return;
            excelCreator.Pos((int)kgColNo, outputRow).Value = kingaku;
            this.writeSagaku(outputRow, sagakuColNo, kgColNo, motoKg, kingaku.Value);
        }
        /// <summary>
        /// 出力行を追加する
        /// </summary>
        private void addOutputRow()
        {
            // 1頁あたりの罫線なし印刷対象行数を超えたかチェック
            pageRowCount = (pageRowCount % MEISAI_TOTAL_ROWS) + 1;
            // The modulo keeps pageRowCount within 1 to 56, with 56 wrapping to 1. The wrap opens
            // a new page and moves pageStartRow by 58 for PDF or by 56 for Excel.
            if (pageRowCount == 1)
            {
                if (pdfFlag)
                {
                    pageStartRow += PAGE_TOTAL_ROWS;
                }
                else
                {
                    pageStartRow += MEISAI_TOTAL_ROWS;
                }
            }
            // outputRow is the page start plus pageRowCount - 1. Example in PDF mode: with
            // pageStartRow 2, pageRowCount 56 gives row 57. The next call wraps to 1 and gives
            // pageStartRow 60 and outputRow 60.
            outputRow = pageStartRow + pageRowCount - 1;
            // 1頁あたりの罫線なし印刷対象行数を超えた場合、改ページを行う
            if (pageRowCount == MEISAI_TOTAL_ROWS)
            {
                // 改ページを行う空行を追加する
                excelCreator.RowCopy(outputRow);
                // On a page's last row, that row is copied and passed to RowInsertCopied at
                // outputRow together with MEISAI_TOTAL_ROWS. This lays out the next page in that
                // row's format.
                excelCreator.RowInsertCopied(outputRow, MEISAI_TOTAL_ROWS);

                // In PDF mode the first two sheet rows are copied in below the break, row 1 then
                // row 0. Each insert at outputRow + 1 pushes the earlier one down, so the pair
                // keeps its order, and columns 0 to 2 are merged across it. These two rows are why
                // PAGE_TOTAL_ROWS exceeds MEISAI_TOTAL_ROWS by 2.
                if (pdfFlag)
                {
                    // 総合計部行を追加する
                    for (int i = 1; i >= 0; i--)
                    {
                        excelCreator.RowCopy(i);
                        excelCreator.RowInsertCopied(outputRow + 1);
                    }
                    // The merged cells and the page break set just after them both sit at
                    // outputRow + 1, the first row after the page's last detail row.
                    excelCreator.Pos(0, outputRow + 1, 0, outputRow + 2).Attr.MergeCells = true;
                    excelCreator.Pos(1, outputRow + 1, 1, outputRow + 2).Attr.MergeCells = true;
                    excelCreator.Pos(2, outputRow + 1, 2, outputRow + 2).Attr.MergeCells = true;
                }
                // 改ページを行う
                excelCreator.Pos(-1, outputRow + 1).Break = true;
            }
        }

        /// <summary>
        /// 閉じるボタンClickイベントハンドラ
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing reports true to the caller whether or not any file was produced.
            this.DialogResult = true;
        }

        /// <summary>
        /// 提出区分コンボボックスの項目を取得
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtHanyoNameRet>> GetCmbMotoTeiKbn(Nullable<int> bukenNo)
        {
            // 物件設定詳細情報を取得
            IEnumerable<UdtIOBukenSeteiDetail> hiHyojiyoRetsuMeisho = await this.GetBukenSeteiDetail(bukenNo);

            // Fetches the property's setting details, then relabels the list returned by
            // CommonUtility.DeepCopy instead of motoTeiKbnHanyoNameRet itself. clear_Click and the
            // unselected slots keep binding to that shared list.
            IEnumerable<UdtHanyoNameRet> hanyoNameList = null;
            hanyoNameList = CommonUtility.DeepCopy(motoTeiKbnHanyoNameRet);
            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(hanyoNameList, hiHyojiyoRetsuMeisho);

            return hanyoNameList;
        }
        /// <summary>
        /// 物件設定詳細情報取得
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtIOBukenSeteiDetail>> GetBukenSeteiDetail(Nullable<int> bukenNo)
        {
            // ADバックエンドのサービスにリクエスト
            var client = EsHttpClient.Instance;
            // Posts the property number. On an NG status the method returns null, and
            // GetCmbMotoTeiKbn passes that null on to ReplaceHanyoNameList.
            var message = await client.SendRequestAsync(this,
                "G050_HikakuHyo.svc/GetBukenSeteiDetail",
                bukenNo);
            var status = ServiceUtility.GetStatus(message);
            if ((ServiceStatusConstant.G050_GET_HIKAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.G050_GET_HIKAKU_LIST), status) == ServiceStatusConstant.G050_GET_HIKAKU_LIST.NG)
            {
                // 取得できない場合はnullを返す
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(message);
        }
    }
}
