/*
 * Builds a material comparison workbook for a base project and up to five chosen comparison
 * projects, each paired with a submission kind, then previews it, saves it as PDF or Excel, or
 * prints it. Loading fetches the kind names and binds all six slots to one shared view model,
 * which the select and clear buttons then edit. Every output button calls createExcelFile. That
 * method sends the filled slots to the service and copies the template into a new temp directory.
 * It widens the template by one four-column block per project, then writes shared rows per
 * material code, the rows lacking codes, and a total row. The finished file path is left in
 * chukanFileInfo. The button uses or copies that file and deletes the temp directory in finally,
 * so every run starts from a fresh template copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

using IG_CLIENT_CUSTOM;

using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_CLIENT_CUSTOM;

using Microsoft.Win32;



using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_USER;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G090_010_ZairyoHikakuHyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G090_010_ZairyoHikakuHyo : KXamRibbonWindow
    {

        #region Constants

        // 材料比較一覧帳票定数
        private const int ZAIRYO_HIKAKU_COLUMN = 6;    //標準仕様列数
        private const string HEAD_BUKENNAME = "A1";     //物件名セル位置情報
        private const string HEAD_BUKENNAME1 = "D1";     //物件名セル位置情報
        private const string HEAD_BUKENNAME2 = "F1";     //物件名セル位置情報
        private const string HEAD_BUKENNAME3 = "H1";    //物件名セル位置情報
        private const string HEAD_BUKENNAME4 = "J1";    //物件名セル位置情報
        private const string HEAD_BUKENNAME5 = "L1";    //物件名セル位置情報

        // 数量列
        private const int SURYO_COLUMN = 2;
        // 単位列
        private const int TANI_COLUMN = 3;
        // 単価列
        private const int TANKA_COLUMN = 4;
        // 金額列
        private const int KINGAKU_COLUMN = 5;

        // 帳票出力対象行
        private const int MEISAI_START_ROW = 2; //明細の開始行
        private const int MEISAI_TOTAL_ROWS = 56; //明細データの全行数
        private const int PAGE_TOTAL_ROWS = 58; //明細データの全行数

        // 一行の標準高さ
        private const double DEFAULT_ROW_HEIGHT = 13.5;

        private enum PRINT_RESULT
        {
            COL_HIMOKU = 0,
            COL_KOJIKOMOKU = 1,
            COL_MOTOZUMORI = 2,
            COL_KINGAKU1 = 3,
            COL_SAGAKU1 = 4,
            COL_KINGAKU2 = 5,
            COL_SAGAKU2 = 6,
            COL_KINGAKU3 = 7,
            COL_SAGAKU3 = 8,
            COL_KINGAKU4 = 9,
            COL_SAGAKU4 = 10,
            COL_KINGAKU5 = 11,
            COL_SAGAKU5 = 12,
        }

        #endregion

        #region Fields
        private string hojiKamoku = null;

        private FileInfo templateFileInfo;

        int outputRow;
        int pageStartRow;
        int pageRowCount;

        /// <summary>
        /// Set to true by preview, PDF and print, and to false by Excel export, each time before
        /// createExcelFile is called.
        /// </summary>
        private bool pdfFlag = false;

        int shukeiRow = 0;

        decimal tosyaTotal;
        decimal tosyaAllTotal;

        decimal hikaku1Total;
        decimal hikaku1AllTotal;

        decimal hikaku2Total;
        decimal hikaku2AllTotal;

        decimal hikaku3Total;
        decimal hikaku3AllTotal;

        decimal hikaku4Total;
        decimal hikaku4AllTotal;

        decimal hikaku5Total;
        decimal hikaku5AllTotal;

        #endregion

        #region Properties

        private UdtIOProjectBukenInf tosyaProjectBuken { get; set; }

        /// <summary>
        /// bukenSelect_Click stores the full record of each selected comparison project in these
        /// slot properties. createExcelFile takes its numbers and kinds from zairyohikakuInf
        /// instead.
        /// </summary>
        private UdtIOProjectBukenInf hikaku1ProjectBuken { get; set; }

        private UdtIOProjectBukenInf hikaku2ProjectBuken { get; set; }

        private UdtIOProjectBukenInf hikaku3ProjectBuken { get; set; }

        private UdtIOProjectBukenInf hikaku4ProjectBuken { get; set; }

        private UdtIOProjectBukenInf hikaku5ProjectBuken { get; set; }

        /// <summary>
        /// The single view model shared by every slot. Slot 0 comes from the constructor, slots 1
        /// to 5 come from selection, and the kind values come from the combo boxes through
        /// DataContext binding. createExcelFile reads all of it.
        /// </summary>
        private VmZairyoHikakuPrint zairyohikakuInf { get; set; }

        /// <summary>
        /// Replaced on each createExcelFile run once the template exists. Every output button
        /// deletes it recursively in finally.
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// Path of the working workbook inside tempDirectory. It is valid only until the calling
        /// button's finally deletes that directory.
        /// </summary>
        private FileInfo chukanFileInfo { get; set; }

        /// <summary>
        /// A new creator is assigned at the start of each createExcelFile call and closed in that
        /// method's finally.
        /// </summary>
        XlsxCreator ExcelCreator { get; set; }

        /// <summary>
        /// The kind list from loading. createExcelFile looks up header text here by
        /// HANYO_MEISHO_KBN.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> retHanyoNameList { get; set; }

        private XlsxCreator excelCreator { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf"></param>
        public G090_010_ZairyoHikakuHyo(UdtIOProjectBukenInf bukenInf)
        {
            this.InitializeComponent();
            // Slot 0 is fixed to the project passed in and has no select or clear button. Its name
            // is the two name parts joined with no separator, and it also seeds the suggested
            // output file names.
            zairyohikakuInf = new VmZairyoHikakuPrint()
            {
                BukenName0 = bukenInf.BUKEN_NM_1 + bukenInf.BUKEN_NM_2,
                BukenNo0 = bukenInf.BUKEN_NO,
            };
        }

        /// <summary>
        /// 表示文言を設定します。
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_G090_010;

            this.hikakumoto.Header = Resource.Display.TXT_HIKAKUMOTO_BUKEN_GROUP;
            // The project caption from CaptionChangeUtility is inserted into each format string,
            // so every slot label follows the same wording.
            this.bukenName0Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.motoTeiKbn0Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku1.Header = String.Format(Resource.Display.TXT_HIKAKU1, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenName1Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenSelect1.Content = String.Format(Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.clear1.Content = Resource.Display.BTN_CLEAR;
            this.motoTeiKbn1Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku2.Header = String.Format(Resource.Display.TXT_HIKAKU2, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenName2Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenSelect2.Content = String.Format(Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.clear2.Content = Resource.Display.BTN_CLEAR;
            this.motoTeiKbn2Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku3.Header = String.Format(Resource.Display.TXT_HIKAKU3, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenName3Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenSelect3.Content = String.Format(Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.clear3.Content = Resource.Display.BTN_CLEAR;
            this.motoTeiKbn3Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku4.Header = String.Format(Resource.Display.TXT_HIKAKU4, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenName4Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenSelect4.Content = String.Format(Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.clear4.Content = Resource.Display.BTN_CLEAR;
            this.motoTeiKbn4Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.hikaku5.Header = String.Format(Resource.Display.TXT_HIKAKU5, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenName5Label.Content = String.Format(Resource.Display.TXT_BUKEN_NAME, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.bukenSelect5.Content = String.Format(Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.clear5.Content = Resource.Display.BTN_CLEAR;
            this.motoTeiKbn5Label.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            this.preview.Content = Resource.Display.BTN_PREVIEW;
            this.pdfout.Content = Resource.Display.BTN_PDF;
            this.excelout.Content = Resource.Display.BTN_EXCEL;
            this.print.Content = Resource.Display.BTN_PRINT;
            this.cancel.Content = Resource.Display.BTN_CLOSE;
        }

        #region イベントハンドラ

        /// <summary>
        /// 画面ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G050_010_Loaded(object sender, RoutedEventArgs e)
        {
            // A failed load closes the dialog with DialogResult false.
            if (!await this.initDataAsync())
            {
                MessageBox.Show(
                     Resource.Message.EZ999_003,
                     Resource.Display.DLG_LOAD_ERROR,
                     MessageBoxButton.OK,
                     MessageBoxImage.Error);
                this.DialogResult = false;
            }
        }

        /// <summary>
        /// 初期表示用のデータを設定します。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> initDataAsync()
        {
            // Asks for one name category. The same number 1 is passed to GetHanyoNameList below to
            // pick entries from the response.
            List<UdtHanyoNamePrm> list = new List<UdtHanyoNamePrm>();
            list.Add(new UdtHanyoNamePrm(1));

            WsHanyoMeisho hanyoMeisho = new WsHanyoMeisho()
            {
                HanyoMeishoList = list,
                OptionCd = Utility.KengenUtility.GetOptionCode(),
            };

            EsHttpClient _client = EsHttpClient.Instance;
            HttpResponseMessage message = await _client.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", hanyoMeisho);

            var status = ServiceUtility.GetStatus(message);
            // Enum.Parse throws for an unrecognized status, which the caller's async Loaded
            // handler does not catch.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG)
            {
                // Only NG is treated as failure here. Any other parsed status goes on to read the
                // response.
                return false;
            }

            var hanyoNameRetList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(message);
            // This single filtered list feeds all six combo boxes and the header lookup. A kind
            // chosen on screen is therefore one the sheet header can turn back into a name.
            var hanyoNameList = HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 1, false);

            motoTeiKbn0.ItemsSource = hanyoNameList;
            motoTeiKbn1.ItemsSource = hanyoNameList;
            motoTeiKbn2.ItemsSource = hanyoNameList;
            motoTeiKbn3.ItemsSource = hanyoNameList;
            motoTeiKbn4.ItemsSource = hanyoNameList;
            motoTeiKbn5.ItemsSource = hanyoNameList;

            // Kept for turning MOTO_TEI_KBN back into its display name in the sheet headers.
            retHanyoNameList = hanyoNameList;

            // Every slot starts on kind 0, which must exist in the list for the combo boxes to
            // show a selection.
            zairyohikakuInf.MotoTeiKbn0 = 0;
            zairyohikakuInf.MotoTeiKbn1 = 0;
            zairyohikakuInf.MotoTeiKbn2 = 0;
            zairyohikakuInf.MotoTeiKbn3 = 0;
            zairyohikakuInf.MotoTeiKbn4 = 0;
            zairyohikakuInf.MotoTeiKbn5 = 0;

            // DataContext is set after the item sources and default kinds, so each binding starts
            // with both the choices and the selection already in place.
            bukenName0.DataContext = zairyohikakuInf;
            motoTeiKbn0.DataContext = zairyohikakuInf;

            bukenName1.DataContext = zairyohikakuInf;
            motoTeiKbn1.DataContext = zairyohikakuInf;

            bukenName2.DataContext = zairyohikakuInf;
            motoTeiKbn2.DataContext = zairyohikakuInf;

            bukenName3.DataContext = zairyohikakuInf;
            motoTeiKbn3.DataContext = zairyohikakuInf;

            bukenName4.DataContext = zairyohikakuInf;
            motoTeiKbn4.DataContext = zairyohikakuInf;

            bukenName5.DataContext = zairyohikakuInf;
            motoTeiKbn5.DataContext = zairyohikakuInf;

            return true;
        }

        /// <summary>
        /// 物件選択コマンド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bukenSelect_Click(object sender, RoutedEventArgs e)
        {
            int? bukenNo = null;
            string bukenName = null;

            // 物件情報画面にて参照モードで画面を開く
            UdtIOProjectBukenInf retBukenInf = this.selectBuken();

            // 物件情報取得
            if (retBukenInf == null)
            {
                return;
            }

            // Which slot is filled depends on the sender, so each selection button must stay wired
            // to bukenSelect_Click.
            if (sender.Equals(bukenSelect1))
            {
                this.setBuken(
                    retBukenInf,
                    ref bukenNo,
                    ref bukenName,
                    this.hikaku1ProjectBuken);

                // Setting the number is what makes the slot count in createExcelFile. The name
                // feeds both the bound text box and getBukenName's header lookup.
                this.zairyohikakuInf.BukenNo1 = retBukenInf.BUKEN_NO;
                this.zairyohikakuInf.BukenName1 = retBukenInf.BUKEN_NM_1 + retBukenInf.BUKEN_NM_2;
                this.hikaku1ProjectBuken = retBukenInf;
            }
            else if (sender.Equals(bukenSelect2))
            {
                this.setBuken(
                    retBukenInf,
                    ref bukenNo,
                    ref bukenName,
                    this.hikaku1ProjectBuken);

                this.zairyohikakuInf.BukenNo2 = retBukenInf.BUKEN_NO;
                this.zairyohikakuInf.BukenName2 = retBukenInf.BUKEN_NM_1 + retBukenInf.BUKEN_NM_2;
                this.hikaku2ProjectBuken = retBukenInf;
            }
            else if (sender.Equals(bukenSelect3))
            {
                this.setBuken(
                    retBukenInf,
                    ref bukenNo,
                    ref bukenName,
                    this.hikaku1ProjectBuken);

                this.zairyohikakuInf.BukenNo3 = retBukenInf.BUKEN_NO;
                this.zairyohikakuInf.BukenName3 = retBukenInf.BUKEN_NM_1 + retBukenInf.BUKEN_NM_2;
                this.hikaku3ProjectBuken = retBukenInf;
            }
            else if (sender.Equals(bukenSelect4))
            {
                this.setBuken(
                    retBukenInf,
                    ref bukenNo,
                    ref bukenName,
                    this.hikaku1ProjectBuken);


                this.zairyohikakuInf.BukenNo4 = retBukenInf.BUKEN_NO;
                this.zairyohikakuInf.BukenName4 = retBukenInf.BUKEN_NM_1 + retBukenInf.BUKEN_NM_2;
                this.hikaku4ProjectBuken = retBukenInf;
            }
            else if (sender.Equals(bukenSelect5))
            {
                this.setBuken(
                    retBukenInf,
                    ref bukenNo,
                    ref bukenName,
                    this.hikaku1ProjectBuken);

                this.zairyohikakuInf.BukenNo5 = retBukenInf.BUKEN_NO;
                this.zairyohikakuInf.BukenName5 = retBukenInf.BUKEN_NM_1 + retBukenInf.BUKEN_NM_2;
                this.hikaku5ProjectBuken = retBukenInf;
            }
        }

        /// <summary>
        /// 物件情報画面にて参照モードで画面を開く
        /// </summary>
        /// <returns></returns>
        private UdtIOProjectBukenInf selectBuken()
        {
            // Opens the project window in select mode as a modal child of this window. The
            // selection is read back from its BukenInf.
            Window bukenWin = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            bukenWin.Owner = this;
            bool? retFlg = bukenWin.ShowDialog();
            // ShowDialog returns a nullable bool. Both false and null, such as closing with the
            // window button, count as no selection.
            if (retFlg == true)
            {
                return ((C010_010_ProjectBuken)bukenWin).BukenInf;
            }

            return null;
        }

        /// <summary>
        /// 工種情報実設定メソッド
        /// </summary>
        /// <param name="srcBukenInf"></param>
        /// <param name="bukenNo"></param>
        /// <param name="bukenName"></param>
        /// <param name="bukenInf"></param>
        private void setBuken(
            UdtIOProjectBukenInf srcBukenInf,
            ref int? bukenNo,
            ref string bukenName,
            UdtIOProjectBukenInf bukenInf)
        {
            // Fills the caller's locals through ref: the name is the two name parts joined, and
            // the number is copied.
            bukenName = srcBukenInf.BUKEN_NM_1 + srcBukenInf.BUKEN_NM_2;
            bukenNo = srcBukenInf.BUKEN_NO;
            bukenInf = srcBukenInf;
        }

        /// <summary>
        /// クリアボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing only the number and name is enough: createExcelFile skips a slot whose
            // number is null.
            if (sender.Equals(clear1))
            {
                // The slot's kind selection is left as it is, so it applies again if the slot is
                // filled later.
                this.zairyohikakuInf.BukenNo1 = null;
                this.zairyohikakuInf.BukenName1 = null;
            }
            else if (sender.Equals(clear2))
            {
                this.zairyohikakuInf.BukenNo2 = null;
                this.zairyohikakuInf.BukenName2 = null;
            }
            else if (sender.Equals(clear3))
            {
                this.zairyohikakuInf.BukenNo3 = null;
                this.zairyohikakuInf.BukenName3 = null;
            }
            else if (sender.Equals(clear4))
            {
                this.zairyohikakuInf.BukenNo4 = null;
                this.zairyohikakuInf.BukenName4 = null;
            }
            else if (sender.Equals(clear5))
            {
                this.zairyohikakuInf.BukenNo5 = null;
                this.zairyohikakuInf.BukenName5 = null;
            }
        }

        /// <summary>
        /// プレビューボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void preview_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The workbook is built with the same flag setting as PDF and print.
                pdfFlag = true;
                if (!await this.createExcelFile())
                {
                    return;
                }

                // Opens the working copy in the temp directory, not a saved file.
                ExcelSave.PreviewExcel(this.chukanFileInfo.FullName);
            }
            catch
            {
                // Any exception from building the workbook or opening the preview ends here with
                // the preview error message.
                MessageBox.Show(Resource.Message.EZ999_012, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // 一時ディレクトリ削除
                try
                {
                    // Recursive delete. If createExcelFile returned before creating a new temp
                    // directory, this targets null or the previous run's directory, and the empty
                    // catch absorbs the failure.
                    tempDirectory.Delete(true);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// PDF出力ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void pdfout_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Title = Resource.Display.BTN_ZAIRYO_HIKAKU_PRINT;
                dialog.Filter = "PDF files (*.pdf)|*.pdf";
                // The suggested name comes from the base project's name, passed through
                // UpdateFileNameZenkaku.
                dialog.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(this.zairyohikakuInf.BukenName0 + ".pdf");

                bool? dialogResult = dialog.ShowDialog();
                string outputFilePath;

                if (dialogResult == true)
                {
                    outputFilePath = dialog.FileName;
                }
                else
                {
                    return;
                }

                // The path is chosen before building, so cancelling the dialog costs no service
                // call and creates no temp files.
                pdfFlag = true;
                if (!await this.createExcelFile())
                {
                    return;
                }

                // PDF出力
                var outputFileInfo = G000_InsatsuKyotsu.CreatePdfFile(chukanFileInfo, true);

                // A null result means conversion produced no file. The same error message as the
                // catch is shown.
                if (outputFileInfo == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Overwrites any existing file at the chosen path.
                outputFileInfo.CopyTo(outputFilePath, true);

                MessageBox.Show(Resource.Message.IZ999_004, Resource.Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception)
            {
                MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // 一時ディレクトリ削除
                try
                {
                    tempDirectory.Delete(true);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Excel出力ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelout_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Title = Resource.Display.BTN_ZAIRYO_HIKAKU_PRINT;
                dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                dialog.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(this.zairyohikakuInf.BukenName0 + ".xlsx");

                bool? dialogResult = dialog.ShowDialog();
                string outputFilePath;

                if (dialogResult == true)
                {
                    outputFilePath = dialog.FileName;
                }
                else
                {
                    return;
                }

                // Excel export is the one output that builds with the flag set to false.
                pdfFlag = false;
                if (!await this.createExcelFile())
                {
                    return;
                }

                // The workbook is built in the temp directory and copied out, because the temp
                // directory is deleted in finally.
                this.chukanFileInfo.CopyTo(outputFilePath, true);

                MessageBox.Show(Resource.Message.IZ999_004, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception)
            {
                MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // 一時ディレクトリ削除
                try
                {
                    tempDirectory.Delete(true);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 印刷ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pdfFlag = true;
                if (!await this.createExcelFile())
                {
                    return;
                }

                // Printing goes through a PDF of the working copy rather than the workbook itself.
                var outputFileInfo = G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                if (outputFileInfo == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.WIN_G090_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                G000_InsatsuKyotsu.PRINT_RESULT res = G000_InsatsuKyotsu.PrintPdf(outputFileInfo);

                // Any result other than these two error codes is taken as success, and no message
                // is shown.
                if (res == G000_InsatsuKyotsu.PRINT_RESULT.RET_PRINT_ERROR)
                {
                    MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.WIN_G090_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                else if (res == G000_InsatsuKyotsu.PRINT_RESULT.RET_ADOBEREADER_ERR)
                {
                    MessageBox.Show(Resource.Message.EZ999_013, Resource.Display.WIN_G090_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.WIN_G090_010, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // 一時ディレクトリ削除
                try
                {
                    tempDirectory.Delete(true);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 材料比較ファイル作成
        /// </summary>
        /// <returns></returns>
        private async Task<bool> createExcelFile()
        {
            // A fresh creator on every call, so no state is carried over from a previous button
            // press.
            this.ExcelCreator = new XlsxCreator();

            //物件名セット
            var packList = new List<UdtBukenNoMotoTeiKbn>();
            var bukenMotoTeiKbnInf = new UdtBukenNoMotoTeiKbn();
            // Slot 0 is always sent, with whatever kind is selected for it.
            bukenMotoTeiKbnInf.BUKEN_NO = this.zairyohikakuInf.BukenNo0;
            bukenMotoTeiKbnInf.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn0;
            packList.Add(bukenMotoTeiKbnInf);
            // The base project is always sent first. Comparison projects are included only when
            // selected, so a cleared slot leaves no empty block.
            if (this.zairyohikakuInf.BukenNo1 != null)
            {
                var bukenMotoTeiKbnInf1 = new UdtBukenNoMotoTeiKbn();
                bukenMotoTeiKbnInf1.BUKEN_NO = this.zairyohikakuInf.BukenNo1;
                bukenMotoTeiKbnInf1.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn1;
                packList.Add(bukenMotoTeiKbnInf1);
            }
            if (this.zairyohikakuInf.BukenNo2 != null)
            {
                var bukenMotoTeiKbnInf2 = new UdtBukenNoMotoTeiKbn();
                bukenMotoTeiKbnInf2.BUKEN_NO = this.zairyohikakuInf.BukenNo2;
                bukenMotoTeiKbnInf2.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn2;
                packList.Add(bukenMotoTeiKbnInf2);
            }
            if (this.zairyohikakuInf.BukenNo3 != null)
            {
                var bukenMotoTeiKbnInf3 = new UdtBukenNoMotoTeiKbn();
                bukenMotoTeiKbnInf3.BUKEN_NO = this.zairyohikakuInf.BukenNo3;
                bukenMotoTeiKbnInf3.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn3;
                packList.Add(bukenMotoTeiKbnInf3);
            }
            if (this.zairyohikakuInf.BukenNo4 != null)
            {
                var bukenMotoTeiKbnInf4 = new UdtBukenNoMotoTeiKbn();
                bukenMotoTeiKbnInf4.BUKEN_NO = this.zairyohikakuInf.BukenNo4;
                bukenMotoTeiKbnInf4.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn4;
                packList.Add(bukenMotoTeiKbnInf4);
            }
            if (this.zairyohikakuInf.BukenNo5 != null)
            {
                var bukenMotoTeiKbnInf5 = new UdtBukenNoMotoTeiKbn();
                bukenMotoTeiKbnInf5.BUKEN_NO = this.zairyohikakuInf.BukenNo5;
                bukenMotoTeiKbnInf5.MOTO_TEI_KBN = this.zairyohikakuInf.MotoTeiKbn5;
                packList.Add(bukenMotoTeiKbnInf5);
            }

            // 物件番号と元積区分の組み合わせで重複している組み合わせがあった場合は重複を除く
            packList = packList.Distinct().ToList();

            // 材料比較一覧情報取得
            EsHttpClient _client = EsHttpClient.Instance;
            HttpResponseMessage message = await _client.SendRequestAsync<List<UdtBukenNoMotoTeiKbn>>(this, "G050_HikakuHyo.svc/GetZairyoHikakuList", packList);

            var status = ServiceUtility.GetStatus(message);
            // Enum.Parse throws for a status string outside the enum. That throw escapes to the
            // button handler's catch.
            if ((ServiceStatusConstant.G090_GET_ZAIRYOHIKAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.G090_GET_ZAIRYOHIKAKU_LIST), status) == ServiceStatusConstant.G090_GET_ZAIRYOHIKAKU_LIST.NG)
            {
                MessageBox.Show(
                    Resource.Message.EG050_001,
                    Resource.Display.DLG_GET_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            // 材料比較一覧情報取得
            var retZairyoHikakuList = ServiceUtility.GetResponseObject<IEnumerable<UdtZairyoHikakuHyoRet>>(message);
            // An empty result returns false before any temp directory is created for this run.
            if (retZairyoHikakuList == null || retZairyoHikakuList.Count() == 0)
            {
                MessageBox.Show(
                    Resource.Message.WZ999_001,
                    Resource.Display.DLG_GET_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            // 物件ごとにリストを作成（現物コードでGroupBY）
            var zairyoHikakuBukenDic = new Dictionary<UdtBukenNoMotoTeiKbn, IEnumerable<UdtZairyoHikakuHyoRet>>();
            foreach (var bukenMotoTeiKbn in packList)
            {
                // 材料比較一覧情報取得
                var zairyoHikakuList = from x in retZairyoHikakuList
                                       where x.BUKEN_NO == bukenMotoTeiKbn.BUKEN_NO
                                       where x.MOTO_TEI_KBN == bukenMotoTeiKbn.MOTO_TEI_KBN
                                       select x;

                zairyoHikakuBukenDic.Add(bukenMotoTeiKbn, zairyoHikakuList);
            }

            // 現物あり
            var zairyoHikakuHyoRetList = (from y in retZairyoHikakuList
                                         where !string.IsNullOrWhiteSpace(y.MEISHO_CD)
                                         where !string.IsNullOrWhiteSpace(y.TEKIYO_CD)
                                         group y by new
                                         {
                                             y.MEISHO_CD,
                                             y.TEKIYO_CD
                                         } into s
                                         select s.FirstOrDefault()).OrderBy(x => x.MEISHO_CD).ThenBy(x => x.TEKIYO_CD);

            try
            {
                var packBook = new XlsxCreator();
                packBook.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";
                var tempDir = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
                new FileInfo(tempDir);

                // The template is found relative to the executable's directory, using the folder
                // and file name from settings.
                tempDir = Path.Combine(tempDir, Properties.Settings.Default.TEMPLATE_PATH, Properties.Settings.Default.TEMPLATE_ZAIRYO_HIKAKUHYO);
                tempDir = Path.GetFullPath(tempDir);
                var templateInfo = new FileInfo(tempDir);
                if (!templateInfo.Exists)
                {
                    MessageBox.Show(Resource.Message.EZ999_009, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // A fresh temp directory per run holds the working copy, so the template itself is
                // never modified.
                this.tempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                if (this.tempDirectory == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                var tempPath = Path.Combine(this.tempDirectory.FullName, templateInfo.Name);

                // Overwrite is true, although the directory was just created. chukanFileInfo
                // points at this copy from now on.
                templateInfo.CopyTo(tempPath, true);
                chukanFileInfo = new FileInfo(tempPath);

                // ファイルを開く
                this.ExcelCreator.OpenBook(tempPath, string.Empty);
                if (this.ExcelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                {
                    MessageBox.Show(Resource.Message.EZ999_010, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // 拡張可能列分生成処理
                for (int i = 0; i + 1 < packList.Count(); i++)
                {
                    int pos = 6; //拡張開始位置

                    //拡張可能な列のセルをコピーし、適切な位置に挿入
                    for (int j = 2; j < 6; j++)
                    {
                        this.ExcelCreator.ColumnCopy(j);
                        this.ExcelCreator.ColumnInsertCopied(pos);
                        pos++;//挿入位置をずらす
                    }

                    // Copies the block's header row formatting into the newly inserted block.
                    int point = 6 + i * 4;

                    // Copies header-row cells from the template block to the inserted block's
                    // position. For example, i=1 gives a point of 10.
                    this.ExcelCreator.Pos(2, 1, 5, 1).Copy();
                    this.ExcelCreator.Pos(point, 1, point + 4, 1).Paste();
                }

                // 物件数挿入後に2行を結合
                for (int k = 0; k < packList.Count(); k++)
                {
                    // Merges the header row across the four columns of block k, so the project
                    // name spans quantity, unit, unit price and amount.
                    int point = 2 + k * 4;

                    string column1 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(point, 0));
                    string column2 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(point + 3, 0));

                    string cell = column1 + ":" + column2;
                    this.ExcelCreator.Cell(cell).Attr.MergeCells = true;
                }

                // それぞれの見出しのセルに記入する処理
                int count = 0;
                // count advances once per pack entry, so the headers follow packList order.
                foreach (var bukenMotoTeiKbn in packList)
                {
                    var bukenMotoTeiKbnRet = from x in this.retHanyoNameList
                                             where x.HANYO_MEISHO_KBN == bukenMotoTeiKbn.MOTO_TEI_KBN
                                             select x;

                    // Takes the first name whose kind value matches the pack entry's MOTO_TEI_KBN.
                    string kbnName = bukenMotoTeiKbnRet.Select(x => x.HANYO_NM).FirstOrDefault();

                    // The header text is the project name followed by the submission-kind name. An
                    // unknown kind appends nothing, because FirstOrDefault returns null there.
                    var bukenName = this.getBukenName(bukenMotoTeiKbn.BUKEN_NO) + kbnName;

                    // 要素がある列の見出しのセルに記入する処理
                    this.ExcelCreator.Pos(2 + count * 4, 0).Value = bukenName;

                    count++;
                }

                // 明細行ループ
                int row = 2;
                foreach (var zairyohyo in zairyoHikakuHyoRetList)
                {
                    // kengen is the largest number of rows any project has needed so far for this
                    // material code. Rows are shared across projects, so a new row is inserted
                    // only when a project needs more rows than that.
                    int kengen = 0;
                    // colKengen is the project's block index and advances even when the project
                    // has no rows for this code, so its columns stay aligned with the header.
                    int colKengen = 0;
                    // 物件数ループ
                    foreach (var zairyoHikakuBuken in zairyoHikakuBukenDic.Values)
                    {
                        // Collects this project's records for the current code pair, comparing
                        // both codes.
                        var zairyoHikakuMeisaiList = new List<UdtZairyoHikakuHyoRet>();
                        // 明細行数挿入
                        foreach (var zairoyBuken in zairyoHikakuBuken)
                        {
                            if (zairoyBuken.TEKIYO_CD == zairyohyo.TEKIYO_CD && zairoyBuken.MEISHO_CD == zairyohyo.MEISHO_CD)
                            {
                                var zairyo = zairoyBuken as UdtZairyoHikakuHyoRet;

                                if (zairyo != null)
                                {
                                    zairyoHikakuMeisaiList.Add(zairyo);
                                }
                            }
                        }

                        if (zairyoHikakuMeisaiList.Count() > 0)
                        {
                            // Rows for one material code are grouped by unit price. Quantities and
                            // amounts are summed within each price, so the same material at two
                            // prices yields two rows.
                            var PartList = from x in zairyoHikakuMeisaiList
                                           group x by x.MEISAI_TN into s
                                           select new
                                           {
                                               MeisaiNm = s.First().MEISAI_NM,
                                               TekiyoNm = s.First().TEKIYO_NM,
                                               SumSu = s.Sum(y => y.MEISAI_SU),
                                               Tani = s.First().TANI_NM,
                                               Tanka = s.Key,
                                               SumKg = s.Sum(y => y.MEISAI_KG)
                                           };

                            int partCount = 0;

                            foreach (var part in PartList)
                            {
                                // 明細数より要素が多い時行を挿入する
                                if (partCount + 1 > kengen)
                                {
                                    // A row is copied and inserted below before writing, so a
                                    // spare formatted row always sits under the last row written.
                                    // The material name and tekiyo are written only by the project
                                    // that creates the row. For example, if project A has 2 price
                                    // groups and project B has 3, A creates rows 0 and 1 and B
                                    // creates row 2, so kengen reaches 3.
                                    this.ExcelCreator.RowCopy(row + partCount);
                                    this.ExcelCreator.RowInsertCopied(row + partCount + 1);
                                    this.ExcelCreator.Pos(0, row + partCount, ZAIRYO_HIKAKU_COLUMN * zairyoHikakuHyoRetList.Count() + KINGAKU_COLUMN - 1, row + partCount).Copy();
                                    this.ExcelCreator.Pos(0, row + partCount + 1, ZAIRYO_HIKAKU_COLUMN * zairyoHikakuHyoRetList.Count() + KINGAKU_COLUMN - 1, row + partCount + 1).Paste();
                                    this.ExcelCreator.Pos(0, row + partCount).Value = part.MeisaiNm;
                                    // A multi-line name can only raise the row height, never lower
                                    // it.
                                    int lineNum = this.getLineNum(part.MeisaiNm);
                                    if (lineNum > 1)
                                    {
                                        string cell = ExcelUtility.Int2Alphabet(colKengen * ZAIRYO_HIKAKU_COLUMN + 1);
                                        var hight = this.ExcelCreator.Pos(0, row + partCount, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row + partCount).RowHeight;

                                        // Row height only ever grows, to DEFAULT_ROW_HEIGHT times
                                        // the line count. For example, a 3-line name needs 40.5
                                        // and never shrinks a taller row.
                                        if (DEFAULT_ROW_HEIGHT * lineNum > hight)
                                        {
                                            this.ExcelCreator.Pos(0, row + partCount, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row + partCount).RowHeight = DEFAULT_ROW_HEIGHT * lineNum;
                                        }
                                    }

                                    this.ExcelCreator.Pos(1, row + partCount).Value = part.TekiyoNm;
                                    lineNum = this.getLineNum(part.TekiyoNm);
                                    if (lineNum > 1)
                                    {
                                        string cell = ExcelUtility.Int2Alphabet(colKengen * ZAIRYO_HIKAKU_COLUMN + 1);
                                        var hight = this.ExcelCreator.Pos(0, row + partCount, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row + partCount).RowHeight;

                                        if (DEFAULT_ROW_HEIGHT * lineNum > hight)
                                        {
                                            this.ExcelCreator.Pos(0, row + partCount, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row + partCount).RowHeight = DEFAULT_ROW_HEIGHT * lineNum;
                                        }
                                    }
                                }

                                // Each project writes into its own block, columns 2+4k through
                                // 5+4k. For example, block k=2 uses columns 10 to 13 on the shared
                                // row.
                                this.ExcelCreator.Pos(2 + colKengen * 4, row + partCount).Value = part.SumSu;
                                this.ExcelCreator.Pos(3 + colKengen * 4, row + partCount).Value = part.Tani;
                                this.ExcelCreator.Pos(4 + colKengen * 4, row + partCount).Value = part.Tanka;
                                this.ExcelCreator.Pos(5 + colKengen * 4, row + partCount).Value = part.SumKg;

                                partCount++;

                                if (partCount > kengen)
                                {
                                    kengen = partCount;
                                }
                            }
                        }
                        colKengen++;
                    }
                    // The next material code starts below the tallest project's rows for this
                    // code.
                    row += kengen;
                }

                // Every record lacking either code, across all projects. These were left out of
                // the shared rows above.
                var zairyouInf = from x in retZairyoHikakuList
                                 where string.IsNullOrWhiteSpace(x.MEISHO_CD) || string.IsNullOrWhiteSpace(x.TEKIYO_CD)
                                 select x;

                //コード未入力ありの場合
                if (zairyouInf.Count() != 0)
                {
                    // Inserts a heading row, formatted like the current row, before the uncoded
                    // section.
                    this.ExcelCreator.RowCopy(row);
                    this.ExcelCreator.RowInsertCopied(row + 1);
                    this.ExcelCreator.Pos(0, row, 0, row).Copy();
                    this.ExcelCreator.Pos(0, row + 1, 0, row + 1).Paste();
                    this.ExcelCreator.Pos(0, row).Value = @"＜以下、コード未入力＞";
                    row++;
                    var columnCount = 0;
                    foreach (var zairyoHikakuBuken in zairyoHikakuBukenDic.Values)
                    {
                        var colZairyoInf = from x in zairyoHikakuBuken
                                           where string.IsNullOrWhiteSpace(x.MEISHO_CD)
                                           select x;

                        var colCodeMisInf = from x in zairyoHikakuBuken
                                            where string.IsNullOrWhiteSpace(x.TEKIYO_CD)
                                            select x;

                        var colMeishoMisInf = from x in colCodeMisInf
                                              where !string.IsNullOrWhiteSpace(x.MEISHO_CD)
                                              select x;

                        // This combines records with no MEISHO_CD and records with only TEKIYO_CD
                        // missing, so no record appears twice.
                        var colInf = colZairyoInf.Concat(colMeishoMisInf);

                        // Unlike the coded section, every uncoded record gets its own new row, and
                        // rows are not shared. Project k's uncoded rows therefore start below
                        // project k-1's, each in its own block's columns.
                        foreach (var column in colInf)
                        {
                            this.ExcelCreator.RowCopy(row);
                            this.ExcelCreator.RowInsertCopied(row + 1);
                            this.ExcelCreator.Pos(0, row, 0, row).Copy();
                            this.ExcelCreator.Pos(0, row + 1, 0, row + 1).Paste();

                            this.ExcelCreator.Pos(0, row).Value = column.MEISAI_NM;
                            int lineNum = this.getLineNum(column.MEISAI_NM);
                            if (lineNum > 1)
                            {
                                string cell = ExcelUtility.Int2Alphabet(columnCount * ZAIRYO_HIKAKU_COLUMN + 1);
                                var hight = this.ExcelCreator.Pos(0, row, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row).RowHeight;

                                if (DEFAULT_ROW_HEIGHT * lineNum > hight)
                                {
                                    this.ExcelCreator.Pos(0, row, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row).RowHeight = DEFAULT_ROW_HEIGHT * lineNum;
                                }
                            }
                            this.ExcelCreator.Pos(1, row).Value = column.TEKIYO_NM;
                            lineNum = this.getLineNum(column.TEKIYO_NM);
                            if (lineNum > 1)
                            {
                                string cell = ExcelUtility.Int2Alphabet(columnCount * ZAIRYO_HIKAKU_COLUMN + 1);
                                var hight = this.ExcelCreator.Pos(0, row, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row).RowHeight;

                                if (DEFAULT_ROW_HEIGHT * lineNum > hight)
                                {
                                    this.ExcelCreator.Pos(0, row, zairyoHikakuHyoRetList.Count() * ZAIRYO_HIKAKU_COLUMN + 1, row).RowHeight = DEFAULT_ROW_HEIGHT * lineNum;
                                }
                            }
                            // Raw record values are written here, without the grouping by unit
                            // price or the summing used for the coded rows.
                            this.ExcelCreator.Pos(2 + columnCount * 4, row).Value = column.MEISAI_SU;
                            this.ExcelCreator.Pos(3 + columnCount * 4, row).Value = column.TANI_NM;
                            this.ExcelCreator.Pos(4 + columnCount * 4, row).Value = column.MEISAI_TN;
                            this.ExcelCreator.Pos(5 + columnCount * 4, row).Value = column.MEISAI_KG;

                            row++;
                        }
                        columnCount++;
                    }
                }


                int goukeiKengen = 0;
                // The total row is inserted below the last detail row as a copy of it, with top
                // and bottom borders.
                int goukeiKengen2 = row + 1;
                this.ExcelCreator.RowCopy(row);
                this.ExcelCreator.RowInsertCopied(goukeiKengen2);
                // Copies the last detail row's cells across columns 0 to 2+4n into the new total
                // row, where n is the number of projects.
                this.ExcelCreator.Pos(0, row, 2 + packList.Count() * 4, row).Copy();
                this.ExcelCreator.Pos(0, goukeiKengen2, 2 + packList.Count() * 4, goukeiKengen2).Paste();
                // 金額総合計
                this.ExcelCreator.Pos(0, goukeiKengen2, 1 + packList.Count() * 4, goukeiKengen2).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
                this.ExcelCreator.Pos(0, goukeiKengen2, 1 + packList.Count() * 4, goukeiKengen2).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);

                for (int i = 0; i < packList.Count(); i++)
                {
                    this.ExcelCreator.Pos(0, goukeiKengen2).Value = "合計";
                    // Converts 6+4i, the 1-based number of block i's amount column, to letters.
                    // This matches the 0-based column 5+4i written below; for the first block the
                    // number is 6.
                    string moji = ExcelUtility.Int2Alphabet(ZAIRYO_HIKAKU_COLUMN + goukeiKengen * 4);
                    // Sums the amount column from row 3 down to the row just above the totals.
                    // goukeiKengen2 is 0-based, so as a 1-based row number it names the previous
                    // row.
                    string goukei = "=SUM(" + moji + "3:" + moji + goukeiKengen2 + ")";
                    // The formula goes in column 5 + 4*i, the amount column of block i.
                    this.ExcelCreator.Pos(ZAIRYO_HIKAKU_COLUMN - 1 + goukeiKengen * 4, goukeiKengen2).Value = goukei;
                    goukeiKengen++;
                }

                // The workbook is only finished by CloseBook in finally. The caller then uses
                // chukanFileInfo.
                return true;
            }
            catch (Exception)
            {
                // Any exception while building the sheet shows this message and returns false. The
                // calling button then shows nothing further.
                MessageBox.Show(Resource.Message.EC010_012, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns before OpenBook, so the creator
                // is always closed.
                this.ExcelCreator.CloseBook(true);
            }
        }

        /// <summary>
        /// Maps a project number back to the display name chosen on screen, checking the base
        /// project first. An unmatched number yields "", so its header shows only the
        /// submission-kind name.
        /// </summary>
        private string getBukenName(int? BukenNO)
        {
            // int? equality, so two null numbers also compare as equal. If the same project sits
            // in two slots, the earlier slot's name is returned for both.
            if (BukenNO == zairyohikakuInf.BukenNo0)
            {
                return zairyohikakuInf.BukenName0;
            }
            if (BukenNO == zairyohikakuInf.BukenNo1)
            {
                return zairyohikakuInf.BukenName1;
            }
            if (BukenNO == zairyohikakuInf.BukenNo2)
            {
                return zairyohikakuInf.BukenName2;
            }
            if (BukenNO == zairyohikakuInf.BukenNo3)
            {
                return zairyohikakuInf.BukenName3;
            }
            if (BukenNO == zairyohikakuInf.BukenNo4)
            {
                return zairyohikakuInf.BukenName4;
            }
            if (BukenNO == zairyohikakuInf.BukenNo5)
            {
                return zairyohikakuInf.BukenName5;
            }
            return "";
        }

        /// <summary>
        /// Counts the text lines a cell value will take, used to grow row heights. Null or empty
        /// gives 0; a trailing '\n' adds no extra line. For example, "ab\ncd" gives 2 and "ab\n"
        /// gives 1.
        /// </summary>
        private int getLineNum(string str)
        {
            //文字列が無い場合
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }

            //文字列の長さを取得
            int countStr = str.Length;

            int ret = 0;
            int countRet = 0;
            for (int i = 0; i < countStr; i++)
            {
                // Only '\n' is counted. A "\r\n" pair counts as one break, because '\r' is
                // ignored.
                if (str[i] == '\n')
                {
                    countRet++;
                    // Keeps the index of the last break seen, which is compared with the end of
                    // the string below.
                    ret = i;
                }
            }

            // The last line break sits at the very end, so no text follows it and it does not
            // start a new line.
            if (ret == countStr - 1)
            {
                return countRet;
            }

            return countRet + 1;
        }

        /// <summary>
        /// クローズボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing reports true, unlike a load failure, which reports false.
            this.DialogResult = true;
        }
        #endregion
    }
}
