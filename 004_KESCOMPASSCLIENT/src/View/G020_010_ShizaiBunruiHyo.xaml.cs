/*
 * Builds a workbook of aggregated amounts for one chosen project. The window collects the project,
 * an estimate category, an aggregation key and an item scope, posts them to a web service, and
 * writes the returned amounts into a copy of an xlsx template. createExcelFile makes one sheet per
 * KAMOKU_NM. writeExcelSheet then lays out SAIMOKU_NM columns against SHUKEI_NM rows, grouped into
 * SOZAI_KIKI_KBN blocks 1, 0 and 9, and adds subtotals, grand totals and share ratios. The Excel
 * button saves formulas, while the PDF and print buttons set pdfFlg so plain values are written
 * before conversion. Layout state passes between steps through fields, so the per-sheet steps must
 * keep writeExcelSheet's order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G020_010_ShizaiBunruiHyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G020_010_ShizaiBunruiHyo : KXamRibbonWindow
    {

        // EXCEL起動時定数

        private const int KOUJI_START_COLUMN = 4;                   //工事ヘッダ開始列
        /// <summary>
        /// 0-based row of the first key row in block 1. Row 0 carries the SAIMOKU_NM headers
        /// written by addColumnAndWriteKoji, so key rows start below it.
        /// </summary>
        private const int SHUKEI_KEY_START_ROW = 2;                 //集計キー開始行
        /// <summary>
        /// Number of SAIMOKU_NM columns the template provides from KOUJI_START_COLUMN onward.
        /// addColumnAndWriteKoji inserts copies of a template column when there are more names, and
        /// deletes columns when there are fewer.
        /// </summary>
        private const int KOUJI_START_COUNT = 2;                    //工事テンプレート既定数
        /// <summary>
        /// Rows each SOZAI_KIKI_KBN block reserves in the template. A block with up to this many
        /// keys keeps all 15 rows, blank ones included, in its totals. Only a larger block gets
        /// rows inserted, and its size becomes its key count.
        /// </summary>
        private const int SHUKEI_KEY_START_COUNT = 15;              //集計キーテンプレート既定数
        private const int SOZAI_SHUKEI_ROW = 2;                     //材料費集計開始行数

        // 材料分類表出力時定数
        private const int START_SHEET_COUNT = 1;                    //シート数がPGの初期値1のため
        /// <summary>
        /// Index of the template sheet that CopySheet duplicates for every further KAMOKU_NM. It is
        /// also the sheet number the first name receives in getSheetInfo.
        /// </summary>
        private const int START_SHEET_NO = 0;                       //シート番号がPGの初期値0のため
        private const int KOUJI_COLUMN_ROW = 0;                     //工事識別行数
        private const int SOZAI_BETU_SHUKEI_ROW = 2;                //材料費別集計行数は3行目までなので
        /// <summary>
        /// 0-based column that receives each key row's total across the SAIMOKU_NM columns. The
        /// same column holds the block subtotals and the grand total built from those row totals.
        /// </summary>
        private const int SHUKEI_KEY_TOTAL_COLUMN = 2;              //集計キー合計行数は3列目から
        /// <summary>
        /// 0-based column for ratios. It holds each key row's share of the column-2 grand total,
        /// the per-block sums of those shares, and their overall sum.
        /// </summary>
        private const int SHUKEI_KEY_RT_COLUMN = 3;                 //集計キー率行数は4列目から
        /// <summary>
        /// 0-based column where addRowAndWriteShukei writes the SHUKEI_NM label of each key row.
        /// </summary>
        private const int SHUKEI_KEY_COLUMN = 1;                    //集計キー列数は2列目から

        // 材料分類表情報ViewModel
        private VmShizaiBunruiHyoInf shizaiBunruiHyoInf { get; set; }
        // 材料分類表　備件情報
        private UdtIOProjectBukenInf shizaiBunruiBuken { get; set; }
        // ファイル一次出力先ディレクトリ情報
        private DirectoryInfo tmpDirectory { get; set; }
        /// <summary>
        /// Working copy of the template inside tmpDirectory. createExcelFile sets it, and the click
        /// handlers copy or convert it only after createExcelFile has closed the book.
        /// </summary>
        private FileInfo chukanFileInfo { get; set; }
        /// <summary>
        /// True makes every total and ratio writer store the computed number. False makes them
        /// store a formula, with the computed number passed alongside it. Each click handler sets
        /// this before calling createExcelFile.
        /// </summary>
        private bool pdfFlg { get; set; }
        /// <summary>
        /// Per-block layout keyed by SOZAI_KIKI_KBN (1, 0, 9). getShukeiHani rebuilds it for every
        /// sheet, and all the total and ratio writers read it.
        /// </summary>
        private Dictionary<int, typeSubTotalInfo> subTotalInfoHash { get; set; }
        /// <summary>
        /// Rows and columns of the grand total and grand ratio. It is rebuilt together with
        /// subTotalInfoHash, and the grand rows always sit below block 9.
        /// </summary>
        private typeTotalInfo totalInfo { get; set; }

        // XLSテンプレートファイル開きっぱなし防止用
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// Row count of each SOZAI_KIKI_KBN block. getColumnInfoShukei fills it and getShukeiHani
        /// reads it, so the former must run first for every sheet. The value is
        /// SHUKEI_KEY_START_COUNT unless the block holds more keys than that.
        /// </summary>
        private Dictionary<int, int> shukeiRowInfoHash { get; set; }

        /// <summary>
        /// 予定額算出区分リスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnHanyoNameRet { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="G020_010_ShizaiBunruiHyo"/> class.
        /// </summary>
        /// <param name="bukenInf">The buken inf.</param>
        public G020_010_ShizaiBunruiHyo(UdtIOProjectBukenInf bukenInf)
        {
            this.InitializeComponent();

            // The project is kept because GetBukenSeteiDetail, the item tree dialog and
            // setBukenInf all read it later.
            this.shizaiBunruiBuken = bukenInf;

            this.shizaiBunruiHyoInf = new VmShizaiBunruiHyoInf();

            // Copies the project number and name into the view model before any binding exists. It
            // also clears UchiwakeFlag, from which the Loaded handler derives the initial radio
            // state.
            this.setBukenInf();
        }

        /// <summary>
        /// Handles the Loaded event of the G020_010 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void G020_010_Loaded(object sender, RoutedEventArgs e)
        {
            // Both combo lists come from the server, so the controls are bound to the view model
            // only after the request returns.
            bool ret = await this.setComboBox();

            // A failed list request leaves the window unusable. It shows the load error, and
            // setting DialogResult to false closes the dialog before any binding happens.
            if (!ret)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            //  UserControlの各項目にデータバインド
            this.bukenName.DataContext = this.shizaiBunruiHyoInf;
            this.motoTeiKbn.DataContext = this.shizaiBunruiHyoInf;
            this.shukeiKey.DataContext = this.shizaiBunruiHyoInf;
            this.uchiwakeAll.DataContext = this.shizaiBunruiHyoInf;
            // setBukenInf has just set UchiwakeFlag to false, so the 'all items' option starts
            // checked and the item select button starts disabled through uchiwake_CheckChanged.
            this.uchiwakeAll.IsChecked = !this.shizaiBunruiHyoInf.UchiwakeFlag;
            this.uchiwakeShitei.DataContext = this.shizaiBunruiHyoInf;
        }

        /// <summary>
        /// ComboBoxの値設定
        /// </summary>
        /// <returns>成功：True、そうでない：False</returns>
        private async Task<bool> setComboBox()
        {
            // 予定額算出区分リスト・集計キーリストを取得する
            IList<UdtHanyoNamePrm> selCondition = new List<UdtHanyoNamePrm>();

            // Category 1 supplies the motoTeiKbn choices and category 1100 the shukeiKey choices.
            // A single request fetches both, and the result is split by category below.
            selCondition.Add(new UdtHanyoNamePrm(1));

            selCondition.Add(new UdtHanyoNamePrm(1100));

            WsHanyoMeisho hanyoMeisho = new WsHanyoMeisho();
            hanyoMeisho.HanyoMeishoList = selCondition;
            hanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            // 通信領域 生成
            EsHttpClient esClient = EsHttpClient.Instance;
            HttpResponseMessage iSignalObject =
                await esClient.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", hanyoMeisho);

            // 共通エラーチェック
            string strStatus = ServiceUtility.GetStatus(iSignalObject);

            // The returned status string must match a member name of Z010_GET_HANYO_NAME_LIST.
            // Otherwise Enum.Parse throws, and the exception leaves both this method and the
            // Loaded handler.
            var serviceResults = (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), strStatus);

            // Only ABNORMAL aborts. Any other member value goes on to read the list from the same
            // response.
            if (serviceResults == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ABNORMAL)
            {
                return false;
            }

            // データ取得
            IEnumerable<UdtHanyoNameRet> lstHanyoNamePrm = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(iSignalObject);
            // The category-1 list is kept in a field as a master copy. SetCmbMotoTeiKbn
            // deep-copies it for every project and rewrites the copy's names from that project's
            // settings.
            this.motoTeiKbnHanyoNameRet = HanyoNameUtility.GetHanyoNameList(lstHanyoNamePrm, 1, false);

            // 集計キーを取得する
            IEnumerable<UdtHanyoNameRet> shukeiKeyHanyoNameRet =
                HanyoNameUtility.GetHanyoNameList(lstHanyoNamePrm, 1100, true);

            // This call must follow the assignment above, because it copies
            // motoTeiKbnHanyoNameRet. It is async void and not awaited, so this method can return
            // true before the motoTeiKbn items are in place.
            this.SetCmbMotoTeiKbn();

            // Itemにデータをセットする
            this.shukeiKey.ItemsSource = shukeiKeyHanyoNameRet;

            return true;
        }
        
        /// <summary>
        /// Handles the CheckChanged event of the uchiwake control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void uchiwake_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Choosing 'all' clears any earlier tree selection, so an old selection is not sent
            // with the next request.
            if (this.uchiwakeAll.IsChecked == true)
            {
                this.uchiwakeSelect.IsEnabled = false;
                this.shizaiBunruiHyoInf.ReadUchiwakeTreeRet = null;
            }

            // Only the specific-items option enables the tree dialog button. checkInput then
            // requires that a selection exists.
            if (this.uchiwakeShitei.IsChecked == true)
            {
                this.uchiwakeSelect.IsEnabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the bukenSelect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void bukenSelect_Click(object sender, RoutedEventArgs e)
        {
            // Opens the project list in selection mode as an owned modal dialog. Nothing changes
            // unless the dialog returns true.
            var bukenList = new View.C010_010_ProjectBuken(View.C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            bukenList.Owner = this;
            var ret = bukenList.ShowDialog();

            if (ret == true)
            {
                this.shizaiBunruiBuken = bukenList.BukenInf;
                // The view model's project number and name follow the new selection, and
                // UchiwakeFlag is cleared again.
                this.setBukenInf();

                // 備件を選択時は「全て」をチェックする
                this.uchiwakeAll.IsChecked = true;

                // The motoTeiKbn captions depend on the selected project's settings, so the combo
                // is rebuilt from the master list for the new project.
                this.SetCmbMotoTeiKbn();
            }
        }

        /// <summary>
        /// Handles the Click event of the uchiwakeSelect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void uchiwakeSelect_Click(object sender, RoutedEventArgs e)
        {
            // The dialog receives the current project and the previous selection, so the user
            // adjusts an existing choice instead of starting over.
            var uchiwakeSelect = new Z020_010_ExportItemTree(this.shizaiBunruiBuken, this.shizaiBunruiHyoInf.ReadUchiwakeTreeRet, null, false, false);

            uchiwakeSelect.Owner = this;
            var ret = uchiwakeSelect.ShowDialog();

            if (ret == true)
            {
                // A cancelled dialog keeps the earlier selection.
                this.shizaiBunruiHyoInf.ReadUchiwakeTreeRet = uchiwakeSelect.UchiwakeTreeRet;
            }
        }

        /// <summary>
        /// Handles the Click event of the excelout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void excelout_Click(object sender, RoutedEventArgs e)
        {
            // Every failure below shows a message box and returns. The finally block removes the
            // temporary directory whichever way the method leaves.
            try
            {
                //チェック
                if (!this.checkInput())
                {
                    return;
                }
                // 保存先の取得
                string outFileName;
                // The dialog title combines the window caption with the project name. The
                // suggested file name is the project name plus .xlsx, passed through
                // UpdateFileNameZenkaku.
                var outfile = new Microsoft.Win32.SaveFileDialog()
                {
                    Title = Display.WIN_G020_010 + "_" + this.shizaiBunruiHyoInf.BukenName,
                    Filter = "EXCEL files (*.xlsx)|*.xlsx",
                    FileName = FileUtility.UpdateFileNameZenkaku(this.shizaiBunruiHyoInf.BukenName + ".xlsx")
                };
                if (outfile.ShowDialog() == true)
                {
                    outFileName = outfile.FileName;
                }
                else
                {
                    return;
                }
                // ファイル一次出力先ディレクトリ生成
                this.tmpDirectory = FileUtility.CreateTempDirectory();
                // A null directory means there is no place to build the working copy, so the
                // export stops before any service call.
                if (this.tmpDirectory == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // False makes the total and ratio cells hold formulas, so they recalculate when
                // amounts in the saved file are edited.
                this.pdfFlg = false;
                // createExcelFile shows its own message on every failure, so none is shown here.
                if (!await this.createExcelFile())
                {
                    return;
                }
                // The finished working copy overwrites any existing file at the chosen path.
                this.chukanFileInfo.CopyTo(outFileName, true);
                MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception)
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // ファイル一次出力先ディレクトリ破棄
                try
                {
                    // When the export ends before the directory is created, tmpDirectory can still
                    // be null from an earlier run. The exception that follows is swallowed here,
                    // like any other delete failure.
                    this.tmpDirectory.Delete(true);
                    this.tmpDirectory = null;
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Handles the Click event of the pdfout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void pdfout_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same steps as the Excel export, except that values are written instead
            // of formulas and the workbook is converted before it is copied.
            try
            {
                //チェック
                if (!this.checkInput())
                {
                    return;
                }
                // 保存先の取得
                string outFileName;
                var outfile = new Microsoft.Win32.SaveFileDialog()
                {
                    Title = Display.WIN_G020_010 + "_" + this.shizaiBunruiHyoInf.BukenName,
                    Filter = "PDF files (*.pdf)|*.pdf",
                    FileName = FileUtility.UpdateFileNameZenkaku(this.shizaiBunruiHyoInf.BukenName + ".pdf")
                };
                if (outfile.ShowDialog() == true)
                {
                    outFileName = outfile.FileName;
                }
                else
                {
                    return;
                }
                // ファイル一次出力先ディレクトリ生成
                this.tmpDirectory = FileUtility.CreateTempDirectory();
                if (this.tmpDirectory == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // True makes the total and ratio cells receive computed numbers before the
                // conversion.
                this.pdfFlg = true;
                if (!await this.createExcelFile())
                {
                    return;
                }
                // CreatePdfFile converts the working copy, which createExcelFile has already
                // closed. A null result counts as a failed conversion.
                var outSrc = G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                if (outSrc == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The converted file overwrites any existing file at the chosen path.
                outSrc.CopyTo(outFileName, true);
                MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception)
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // ファイル一次出力先ディレクトリ破棄
                try
                {
                    this.tmpDirectory.Delete(true);
                    this.tmpDirectory = null;
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Handles the Click event of the printout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private async void printout_Click(object sender, RoutedEventArgs e)
        {
            // Builds the same value-only workbook as the PDF export, but prints the converted file
            // instead of saving it, so no save dialog appears.
            try
            {
                //チェック
                if (!this.checkInput())
                {
                    return;
                }
                // ファイル一次出力先ディレクトリ生成
                this.tmpDirectory = FileUtility.CreateTempDirectory();
                if (this.tmpDirectory == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                this.pdfFlg = true;
                // Each failure branch deletes the directory itself, and the finally block then
                // tries again. Because tmpDirectory is not cleared here, that second attempt
                // targets a removed directory, and its exception is swallowed.
                if (!await this.createExcelFile())
                {
                    try
                    {
                        this.tmpDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                    return;
                }
                var outSrc = G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                if (outSrc == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    try
                    {
                        this.tmpDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                    return;
                }
                // PrintPdf reports a general print failure and a reader failure separately, and
                // each gets its own message. Any other result is treated as success and shows
                // nothing.
                var pTyp = G000_InsatsuKyotsu.PrintPdf(outSrc);
                if (pTyp == G000_InsatsuKyotsu.PRINT_RESULT.RET_PRINT_ERROR)
                {
                    MessageBox.Show(Message.EZ999_008, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    try
                    {
                        this.tmpDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                    return;
                }
                if (pTyp == G000_InsatsuKyotsu.PRINT_RESULT.RET_ADOBEREADER_ERR)
                {
                    MessageBox.Show(Message.EZ999_013, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    try
                    {
                        this.tmpDirectory.Delete(true);
                    }
                    catch (Exception)
                    {
                    }
                    return;
                }
            }
            catch (Exception)
            {
                // Any unexpected exception gets the generic save error under the window title.
                MessageBox.Show(Message.EZ999_007, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    this.tmpDirectory.Delete(true);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                try
                {
                    this.tmpDirectory.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 確定時の入力情報チェック
        /// </summary>
        /// <returns>入力チェック判定結果</returns>
        private bool checkInput()
        {
            // Checks run in screen order and stop at the first failure, so only one message is
            // shown at a time. The project check reads the label's Content rather than the view
            // model.
            if (this.bukenName.Content == null)
            {
                MessageBox.Show(
                    string.Format(Message.WG020_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }

            // A null SelectedValue means no estimate category is chosen.
            if (this.motoTeiKbn.SelectedValue == null)
            {
                MessageBox.Show(
                    Message.WG020_004,
                    Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }

            if (this.shukeiKey.SelectedValue == null)
            {
                MessageBox.Show(
                    Message.WG020_002,
                    Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }

            // 'Specific items' with no tree selection is rejected. With 'all', ReadUchiwakeTreeRet
            // is null on purpose and needs no check.
            if (this.uchiwakeShitei.IsChecked == true)
            {
                if (this.shizaiBunruiHyoInf.ReadUchiwakeTreeRet == null)
                {
                    MessageBox.Show(
                        Message.WG020_003,
                        Display.DLG_INPUT_CHECK,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// EXCEL作成
        /// </summary>
        /// <returns>すべて成功：True、そうでない：False</returns>
        private async Task<bool> createExcelFile()
        {
            // 材料分類表のExcel出力処理
            try
            {
                                // XLSテンプレートファイル開きっぱなし防止用
                this.excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

                // The response is checked the same way as in setComboBox, but with the G020 status
                // enum.
                EsHttpClient esClient = EsHttpClient.Instance;
                // The whole bound view model is posted. The reply is a flat list of amount records
                // that the rest of this method spreads over sheets, columns and rows.
                HttpResponseMessage iSignalObject = await esClient.SendRequestAsync<VmShizaiBunruiHyoInf>(this, "G020_ShizaiBunruiHyo.svc/GetShizaiBunruiList", this.shizaiBunruiHyoInf);

                // 共通エラーチェック
                string strStatus = ServiceUtility.GetStatus(iSignalObject);

                // Enum.Parse throws for an unknown status string. The catch below reports that as
                // a generic failure.
                var serviceResults = (ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST)Enum.Parse(typeof(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST), strStatus);

                if (serviceResults == ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.ST_NG)
                {
                    MessageBox.Show(Message.EG020_010, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    
                    return false;
                }

                IEnumerable<UdtReadShizaiBunruiListRet> shizaiBunruiListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShizaiBunruiListRet>>(iSignalObject);

                // An empty result is reported as having no data and returns false, so callers stop
                // before copying or converting.
                if (shizaiBunruiListRet.Count() == 0)
                {
                    MessageBox.Show(Message.WZ999_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    return false;
                }

                // EXCELテンプレートファイルの読み込み
                string templateFilePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                // The template is located beside the entry executable, using the two application
                // settings as subfolder and file name. GetFullPath resolves any relative segments
                // in that combination.
                templateFilePath = Path.Combine(templateFilePath, Properties.Settings.Default.TEMPLATE_PATH, Properties.Settings.Default.TEMPLATE_SHIZAIBUNRUI);

                templateFilePath = Path.GetFullPath(templateFilePath);

                FileInfo ftemplateFileInfo = new FileInfo(templateFilePath);

                // A missing template stops the export with its own message before anything is
                // copied.
                if (!ftemplateFileInfo.Exists)
                {
                    MessageBox.Show(Message.EZ999_009, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // The template is copied into the temporary directory and only the copy is opened,
                // so the template itself is never written. The copy overwrites a leftover file of
                // the same name.
                string chukanFilePath = Path.Combine(this.tmpDirectory.FullName, ftemplateFileInfo.Name);
                ftemplateFileInfo.CopyTo(chukanFilePath, true);
                this.chukanFileInfo = new FileInfo(chukanFilePath);               
                // The book is opened with an empty password. Failure shows up through ErrorNo
                // rather than as an exception.
                this.excelCreator.OpenBook(chukanFilePath, string.Empty);

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    MessageBox.Show(Message.EZ999_010, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // Sheet numbers are fixed first. addSheetAndNameSet then creates and names every
                // sheet before any is filled, so the loop below can select each sheet by number.
                Dictionary<string, int> shizaiBunruiSheetHash = this.getSheetInfo(shizaiBunruiListRet);

                this.addSheetAndNameSet(shizaiBunruiSheetHash);

                foreach (var spc in shizaiBunruiSheetHash)
                {
                    // Selecting a sheet makes every later Pos call write into it. An invalid
                    // number is reported through ErrorNo.
                    this.excelCreator.SheetNo = spc.Value;

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        MessageBox.Show(Message.EZ999_007, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    IEnumerable<UdtReadShizaiBunruiListRet> outputShizaiInfo;

                    // getSheetInfo maps both null and empty KAMOKU_NM to the empty key, so the
                    // empty-key sheet collects records with either value.
                    if (spc.Key == string.Empty)
                    {
                        outputShizaiInfo = shizaiBunruiListRet.Where(recs => recs.KAMOKU_NM == spc.Key || recs.KAMOKU_NM == null);
                    }
                    else
                    {
                        outputShizaiInfo = shizaiBunruiListRet.Where(recs => recs.KAMOKU_NM == spc.Key);
                    }

                    // Each sheet is laid out and totalled from its own subset of records. The
                    // first sheet that fails ends the export, and later sheets stay unwritten.
                    bool ret = this.writeExcelSheet(outputShizaiInfo);

                    if (!ret)
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Covers exceptions from the helpers, such as a duplicate key in a Dictionary.Add
                // or a block number missing from the row maps.
                MessageBox.Show(Message.EZ999_007, Display.WIN_G020_010, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                try
                {
                    // The book is closed on success and on every early return, and any exception
                    // from closing is ignored. The callers touch chukanFileInfo only after this
                    // point.
                    this.excelCreator.CloseBook(true);
                }
                catch { }
            }

            return true;
        }

        /// <summary>
        /// 工事列ヘッダー移動コピー
        /// </summary>
        /// <param name="picupShizaiBunrui">工事名が混じった集計キー</param>
        /// <returns>対象行番号配列</returns>
        private Dictionary<string, int> getColumnInfoKouji(IEnumerable<UdtReadShizaiBunruiListRet> picupShizaiBunrui)
        {
            // Gives each distinct SAIMOKU_NM a 0-based column, ordered by SAIMOKU_DISP_NO and
            // counting up from KOUJI_START_COLUMN. Example: names A, B and C get columns 4, 5 and
            // 6.
            int columnNumStart = KOUJI_START_COLUMN;

            Dictionary<string, int> resultKojiInfoHash = new Dictionary<string, int>();

            foreach (string kojiInfo in picupShizaiBunrui.OrderBy(recs => recs.SAIMOKU_DISP_NO).Select(recs => recs.SAIMOKU_NM).Distinct())
            {
                // A null name maps to the empty key, and writeShukeiKingaku looks names up with
                // the same rule. If a sheet holds both a null and an empty name, Distinct yields
                // two values and this Add throws for the duplicate key.
                resultKojiInfoHash.Add((kojiInfo == null) ? string.Empty : kojiInfo, columnNumStart);
                columnNumStart++;
            }
            return resultKojiInfoHash;
        }

        /// <summary>
        /// 集計キー行ヘッダー移動コピー／集計キー割り振り
        /// </summary>
        /// <param name="picupShizaiBunrui">工事名が混じった集計キー</param>
        /// <returns>対象行番号配列</returns>
        private Dictionary<string, Dictionary<string, int>> getColumnInfoShukei(IEnumerable<UdtReadShizaiBunruiListRet> picupShizaiBunrui)
        {
            // Builds one row map per SOZAI_KIKI_KBN block, in the order 1, 0, 9. Each block starts
            // below the previous block's key rows plus one subtotal row and one ratio row. Keys
            // are distinct SHUKEI_NM ordered by SHUKEI_KEY, with null mapped to empty.
            int rowNumStart = SHUKEI_KEY_START_ROW;
            Dictionary<string, int> resultShukeiHash1 = new Dictionary<string, int>();
            Dictionary<string, int> resultShukeiHash0 = new Dictionary<string, int>();
            Dictionary<string, int> resultShukeiHash9 = new Dictionary<string, int>();
            Dictionary<string, Dictionary<string, int>> resultShukeiInfoHash = new Dictionary<string, Dictionary<string, int>>();

            // rowStartInfo remembers the block's first row. A block that fits the template can
            // then jump to the template position of the next block, however few keys it used.
            int rowStartInfo = 2;
            this.shukeiRowInfoHash = new Dictionary<int, int>();
            IEnumerable<string> shukeiInfoList;

            shukeiInfoList = picupShizaiBunrui.Where(recs => recs.SOZAI_KIKI_KBN == 1).OrderBy(recs => recs.SHUKEI_KEY).Select(recs => recs.SHUKEI_NM).Distinct();
            if (shukeiInfoList.Count() > 0)
            {
                foreach (string shukeiInfo in shukeiInfoList)
                {
                    resultShukeiHash1.Add((shukeiInfo == null) ? string.Empty : shukeiInfo, rowNumStart);
                    rowNumStart++;
                }
            }
            else
            {
                // A block with no records still gets one empty-named row, so it has a RowStart and
                // a subtotal range for getShukeiHani.
                resultShukeiHash1.Add(string.Empty, (rowNumStart));
                rowNumStart++;
            }
            // Worked example: block 1 starts at row 2 with 4 keys, using rows 2 to 5. Since 4 is
            // at most 15, block 0 starts at 2 + 15 + 2 = 19, and block 1 is recorded as 15 rows,
            // with its subtotal at row 17 and its ratio at row 18.
            if (resultShukeiHash1.Count <= SHUKEI_KEY_START_COUNT)
            {
                //テンプレートにある集計キー
                rowNumStart = rowStartInfo + SHUKEI_KEY_START_COUNT + 2;
                this.shukeiRowInfoHash.Add(1, SHUKEI_KEY_START_COUNT);
            }
            else
            {
                // With more keys than the template holds, for example 20 keys from row 19, rows 19
                // to 38 are used. The next block then starts at 39 + 2 = 41, past the subtotal
                // (39) and ratio (40) rows.
                rowNumStart += 2;
                this.shukeiRowInfoHash.Add(1, resultShukeiHash1.Count);
            }

            rowStartInfo = rowNumStart;

            shukeiInfoList = picupShizaiBunrui.Where(recs => recs.SOZAI_KIKI_KBN == 0).OrderBy(recs => recs.SHUKEI_KEY).Select(recs => recs.SHUKEI_NM).Distinct();
            if (shukeiInfoList.Count() > 0)
            {
                foreach (string shukeiInfo in shukeiInfoList)
                {
                    resultShukeiHash0.Add((shukeiInfo == null) ? string.Empty : shukeiInfo, rowNumStart);
                    rowNumStart++;
                }
            }
            else
            {
                resultShukeiHash0.Add(string.Empty, rowNumStart);
                rowNumStart++;
            }
            if (resultShukeiHash0.Count <= SHUKEI_KEY_START_COUNT)
            {
                //テンプレートにある集計キー
                rowNumStart = rowStartInfo + SHUKEI_KEY_START_COUNT + 2;
                this.shukeiRowInfoHash.Add(0, SHUKEI_KEY_START_COUNT);
            }
            else
            {
                rowNumStart += 2;
                this.shukeiRowInfoHash.Add(0, resultShukeiHash0.Count);
            }
            rowStartInfo = rowNumStart;

            shukeiInfoList = picupShizaiBunrui.Where(recs => recs.SOZAI_KIKI_KBN == 9).OrderBy(recs => recs.SHUKEI_KEY).Select(recs => recs.SHUKEI_NM).Distinct();
            if (shukeiInfoList.Count() > 0)
            {
                foreach (string shukeiInfo in shukeiInfoList)
                {
                    resultShukeiHash9.Add((shukeiInfo == null) ? string.Empty : shukeiInfo, rowNumStart);
                    rowNumStart++;
                }
            }
            else
            {
                resultShukeiHash9.Add(string.Empty, rowNumStart);
                rowNumStart++;
            }
            // No block follows block 9, so only its row count is recorded.
            if (resultShukeiHash9.Count <= SHUKEI_KEY_START_COUNT)
            {
                this.shukeiRowInfoHash.Add(9, SHUKEI_KEY_START_COUNT);
            }
            else
            {
                this.shukeiRowInfoHash.Add(9, resultShukeiHash9.Count);
            }

            // Outer keys are the block numbers as strings. writeShukeiKingaku looks them up with
            // SOZAI_KIKI_KBN.ToString(), so a record with any other value throws
            // KeyNotFoundException. getShukeiHani turns the keys back into numbers with int.Parse.
            resultShukeiInfoHash.Add(1.ToString(), resultShukeiHash1);
            resultShukeiInfoHash.Add(0.ToString(), resultShukeiHash0);
            resultShukeiInfoHash.Add(9.ToString(), resultShukeiHash9);
            return resultShukeiInfoHash;
        }

        /// <summary>
        /// Numbers sheets from 0 upward, in the order KAMOKU_NM values are enumerated after sorting
        /// by KAMOKU_DISP_NO. Example: names X and Y get sheets 0 and 1. Null and empty names share
        /// the empty key, so if both occur, Add throws for the duplicate.
        /// </summary>
        private Dictionary<string, int> getSheetInfo(IEnumerable<UdtReadShizaiBunruiListRet> shizaiBunruiListRet)
        {
            int nextSheetNo = START_SHEET_NO;

            Dictionary<string, int> resultSheetHash = new Dictionary<string, int>();

            foreach (string shukeiInfo in shizaiBunruiListRet.OrderBy(recs => recs.KAMOKU_DISP_NO).Select(recs => recs.KAMOKU_NM).Distinct())
            {
                resultSheetHash.Add((string.IsNullOrEmpty(shukeiInfo)) ? string.Empty : shukeiInfo, nextSheetNo);
                nextSheetNo++;
            }

            return resultSheetHash;
        }

        /// <summary>
        /// Resizes the template's SAIMOKU_NM columns to the actual count, then writes each name
        /// into header row 0 of its column.
        /// </summary>
        private bool addColumnAndWriteKoji(Dictionary<string, int> writeColumnHash)
        {
            int writeColumnAppendStartNo = KOUJI_START_COLUMN + 1;
            const int WRITE_KOUJI_ROW = 0;

            // Example with 5 names: column 5 is copied and 3 copies are inserted at column 5, so
            // the formatted columns run from 4 to 8.
            if (writeColumnHash.Count > KOUJI_START_COUNT)
            {
                this.excelCreator.ColumnCopy(writeColumnAppendStartNo);
                this.excelCreator.ColumnInsertCopied(writeColumnAppendStartNo, writeColumnHash.Count - KOUJI_START_COUNT);
            }
            else if (writeColumnHash.Count < KOUJI_START_COUNT)
            {
                // Example with 1 name: deletion starts at 5 - (2 - 1) + 1 = 5 and removes one
                // column, leaving only column 4.
                this.excelCreator.ColumnDelete(writeColumnAppendStartNo - (KOUJI_START_COUNT - writeColumnHash.Count) + 1, KOUJI_START_COUNT - writeColumnHash.Count);
            }

            foreach (var recHash in writeColumnHash)
            {
                // Names go into the columns assigned by getColumnInfoKouji, which match the
                // resized layout because both start at KOUJI_START_COLUMN.
                this.excelCreator.Pos(recHash.Value, WRITE_KOUJI_ROW).Value = recHash.Key;

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each block, inserts rows when the block has more keys than the template's 15. It
        /// then writes every SHUKEI_NM label into column 1 at its assigned row.
        /// </summary>
        private bool addRowAndWriteShukei(Dictionary<string, Dictionary<string, int>> writeRowShukeiHash)
        {
            foreach (Dictionary<string, int> recHash in writeRowShukeiHash.Values)
            {
                if (recHash.Count > SHUKEI_KEY_START_COUNT)
                {
                    // Copies the block's 14th template row (first row + 13) and inserts count - 15
                    // copies there, so the new rows sit inside the block. Example: 20 keys from
                    // row 19 copy row 32 and insert 5 rows. The row numbers from
                    // getColumnInfoShukei already include rows inserted for the blocks above,
                    // which holds when blocks are expanded from the top down.
                    this.excelCreator.RowCopy(recHash.First().Value + SHUKEI_KEY_START_COUNT - 2);
                    this.excelCreator.RowInsertCopied(recHash.First().Value + SHUKEI_KEY_START_COUNT - 2, recHash.Count - SHUKEI_KEY_START_COUNT);
                }
                foreach (var shukeiInfo in recHash)
                {
                    this.excelCreator.Pos(SHUKEI_KEY_COLUMN, shukeiInfo.Value).Value = shukeiInfo.Key;
                    
                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies sheet 0 once for each additional KAMOKU_NM, then gives every sheet its key as its
        /// name. Example: 3 names copy sheet 0 to positions 1 and 2 under temporary names, which
        /// the second loop replaces.
        /// </summary>
        private void addSheetAndNameSet(Dictionary<string, int> whiteSheetHash)
        {
            // シート追加
            if (whiteSheetHash.Count > START_SHEET_COUNT)
            {
                for (int writeAddSheetNo = 0; writeAddSheetNo < whiteSheetHash.Count - 1; writeAddSheetNo++)
                {
                    // The temporary names differ for each copy, so no two sheets share a name
                    // before the renaming loop runs.
                    this.excelCreator.CopySheet(START_SHEET_NO, writeAddSheetNo + 1, "Sheet" + writeAddSheetNo.ToString());
                }
            }
            // シート名設定
            foreach (var spc in whiteSheetHash)
            {
                this.excelCreator.SheetNo = spc.Value;
                this.excelCreator.SheetName = spc.Key;
            }
        }

        /// <summary>
        /// Writes each record's SUM_KG where its SAIMOKU_NM column crosses its SHUKEI_NM row in its
        /// SOZAI_KIKI_KBN block. When two records land on the same cell, the later record's amount
        /// remains.
        /// </summary>
        private bool writeShukeiKingaku(
            Dictionary<string, int> writeColumnHash,
            Dictionary<string, Dictionary<string, int>> writeRowShukeiHash,
            IEnumerable<UdtReadShizaiBunruiListRet> picupShizaiBunrui)
        {
            foreach (UdtReadShizaiBunruiListRet recs in picupShizaiBunrui)
            {
                // The same null-to-empty rule used when building the maps is applied here, so
                // every record finds its column and row.
                int writeShukeiColumnNo = writeColumnHash[recs.SAIMOKU_NM ?? string.Empty];
                Dictionary<string, int> writeShukeiWorkRow = writeRowShukeiHash[recs.SOZAI_KIKI_KBN.ToString()];
                int writeShukeiRowNo = writeShukeiWorkRow[recs.SHUKEI_NM ?? string.Empty];
                this.excelCreator.Pos(writeShukeiColumnNo, writeShukeiRowNo).Value = recs.SUM_KG;

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Turns the row maps into subTotalInfoHash and totalInfo for the current sheet. Every
        /// total and ratio writer reads only these two fields.
        /// </summary>
        private void getShukeiHani(Dictionary<string, int> writeColumnHash, Dictionary<string, Dictionary<string, int>> writeRowShukeiHash)
        {
            this.subTotalInfoHash = new Dictionary<int,typeSubTotalInfo>();
            this.totalInfo = new typeTotalInfo();

            foreach (KeyValuePair<string, Dictionary<string, int>> recs in writeRowShukeiHash)
            {
                typeSubTotalInfo subTotalInfo = new typeSubTotalInfo();
                subTotalInfo.ColumnStart = KOUJI_START_COLUMN;
                subTotalInfo.ColumnNum = writeColumnHash.Count;
                subTotalInfo.ColumnSubTotal = SHUKEI_KEY_TOTAL_COLUMN;
                subTotalInfo.ColumnSubRate = SHUKEI_KEY_RT_COLUMN;
                // RowStart is the block's lowest row. RowNum is 15 for a block that fits the
                // template, so subtotals and ratios also cover the template's unused rows.
                subTotalInfo.RowStart = recs.Value.Select(recs2 => recs2.Value).Min();
                subTotalInfo.RowNum = this.shukeiRowInfoHash[int.Parse(recs.Key)];
                // Example: a block starting at row 19 with 15 rows has its subtotal at row 34 and
                // its ratio at row 35.
                subTotalInfo.RowSubTotal = subTotalInfo.RowStart + subTotalInfo.RowNum;
                subTotalInfo.RowSubRate = subTotalInfo.RowSubTotal + 1;
                this.subTotalInfoHash.Add(int.Parse(recs.Key), subTotalInfo);
            }
            {
                // Block 9 is the lowest block, so the grand total goes right below its ratio row
                // and the grand ratio below that. Example: block 9 at rows 36 to 50 puts its
                // subtotal at 51, ratio at 52, grand total at 53 and grand ratio at 54.
                int workRowNo = this.subTotalInfoHash[9].RowSubRate;
                this.totalInfo.RowConstructTotal = workRowNo + 1;
                this.totalInfo.RowTotalRate = this.totalInfo.RowConstructTotal + 1;
                this.totalInfo.ColumnSubTotal = SHUKEI_KEY_TOTAL_COLUMN;
                this.totalInfo.ColumnSubRate = SHUKEI_KEY_RT_COLUMN;
            }
        }

        /// <summary>
        /// Runs the writers in dependency order: column subtotals first, then column grand totals
        /// from them, then column ratios, which need both. Row totals follow, then their block and
        /// grand sums, then row ratios, and finally the ratio sums. Later steps read cells written
        /// by earlier ones, so a different order would read cells not yet filled. The first failure
        /// shows the save error and stops.
        /// </summary>
        private bool writeShukeiInfo()
        {
            if (!this.writeTotalSozaiKikiKubunKoji())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeTotalKojiKubun())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeRateSozai())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeTotalShukeiBetu())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeTotalSozaiKikiKubun())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeTotal())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeRateShukei())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeRateSozaiKiki())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!this.writeRateTotal())
            {
                MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// For every block and SAIMOKU_NM column, adds the amounts in the block's key rows and
        /// writes the sum into the block's subtotal row. Cells that are empty or do not parse as
        /// decimal are skipped.
        /// </summary>
        private bool writeTotalSozaiKikiKubunKoji()
        {
            int writeNowColumnNo;
            decimal? workTotal;
            decimal workValue;
            string sumColumnName;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                for (writeNowColumnNo = subTotalInfo.ColumnStart;
                     writeNowColumnNo < subTotalInfo.ColumnStart + subTotalInfo.ColumnNum;
                     writeNowColumnNo++)
                {
                    // The sum restarts for each column. An unparsable cell adds nothing rather
                    // than failing the sheet.
                    workTotal = 0;

                    for (int writeRowNo = subTotalInfo.RowStart; 
                        writeRowNo < subTotalInfo.RowStart + subTotalInfo.RowNum; 
                        writeRowNo++)
                    {
                        try
                        {
                            if (this.excelCreator.Pos(writeNowColumnNo, writeRowNo).Value != null
                                && decimal.TryParse(this.excelCreator.Pos(writeNowColumnNo, writeRowNo).Value.ToString(), out workValue))
                            {
                                workTotal += workValue;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    // pdfFlg chooses between a stored value and a SUM formula. Either way the
                    // computed total goes into the cell call, and later steps read these cells
                    // back.
                    if (this.pdfFlg)
                    {
                        this.excelCreator.Pos(writeNowColumnNo, subTotalInfo.RowSubTotal).Value = workTotal;

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Example: column 4 in a block at rows 2 to 16 (RowNum 15) gives
                        // SUM(L3:L17), where L is Int2Alphabet(5). The +1 turns the 0-based Pos
                        // row into the formula row, and RowStart + RowNum is the last key row plus
                        // one.
                        sumColumnName = ExcelUtility.Int2Alphabet(writeNowColumnNo + 1);
                        this.excelCreator.Pos(writeNowColumnNo, subTotalInfo.RowSubTotal).Func("SUM(" + sumColumnName + (subTotalInfo.RowStart + 1) + ":" + sumColumnName + (subTotalInfo.RowStart + subTotalInfo.RowNum) + ")", workTotal);

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For each SAIMOKU_NM column, adds the block subtotals and writes the result into the
        /// grand total row. The column range uses the largest ColumnNum, which equals the column
        /// count because getShukeiHani gives every block the same value.
        /// </summary>
        private bool writeTotalKojiKubun()
        {
            decimal? workTotal;
            decimal workValue;
            string sumColumnName = null;
            string workFormula;

            for (int writeColumnNo = KOUJI_START_COLUMN;
                 writeColumnNo < KOUJI_START_COLUMN + subTotalInfoHash.Values.Select(recs => recs.ColumnNum).Max();
                 writeColumnNo++)
            {
                workTotal = 0;


                foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
                {
                    try
                    {
                        if (this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubTotal).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubTotal).Value.ToString(), out workValue))
                        {
                            workTotal += workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (this.pdfFlg)
                {
                    this.excelCreator.Pos(writeColumnNo, this.totalInfo.RowConstructTotal).Value = workTotal;

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
                else
                {
                    sumColumnName = ExcelUtility.Int2Alphabet(writeColumnNo + 1);
                    workFormula = string.Empty;
                    foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
                    {
                        // Builds one reference per block and then drops the trailing plus sign.
                        // Example with subtotal rows 17, 34 and 51: L18+L35+L52, written into
                        // grand total row 53.
                        workFormula += sumColumnName + (subTotalInfo.RowSubTotal + 1) + "+";
                    }
                    workFormula = workFormula.Substring(0, workFormula.Length - 1);

                    this.excelCreator.Pos(writeColumnNo, this.totalInfo.RowConstructTotal).Func(workFormula, workTotal);

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Writes each block subtotal's share of its column's grand total into the block's ratio
        /// row.
        /// </summary>
        private bool writeRateSozai()
        {
            string workColumnName;
            decimal? calclWork1;
            decimal? calclWork2;
            decimal workValue;

            foreach (typeSubTotalInfo subTotalInfo in subTotalInfoHash.Values)
            {
                for (int writeColumnNo = subTotalInfo.ColumnStart;
                     writeColumnNo < subTotalInfo.ColumnStart + subTotalInfo.ColumnNum;
                     writeColumnNo++)
                {
                    // Both values start as null, and a cell that is empty or not numeric leaves
                    // its value null.
                    calclWork1 = null;
                    calclWork2 = null;
                    try
                    {
                        if (this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubTotal).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubTotal).Value.ToString(), out workValue))
                        {
                            calclWork1 = workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    try
                    {
                        if (this.excelCreator.Pos(writeColumnNo, this.totalInfo.RowConstructTotal).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(writeColumnNo, this.totalInfo.RowConstructTotal).Value.ToString(), out workValue))
                        {
                            calclWork2 = workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    if (this.pdfFlg)
                    {
                        // In value mode, a zero or missing subtotal leaves the ratio cell as it
                        // was. A missing grand total makes the quotient null.
                        if (calclWork1 == 0 || calclWork1 == null)
                        {
                            continue;
                        }
                        this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubRate).Value = (calclWork1 / calclWork2);

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        workColumnName = ExcelUtility.Int2Alphabet(writeColumnNo + 1);
                        if (calclWork1 != 0 && calclWork1 != null)
                        {
                            // The formula divides by the grand total only when that total is
                            // positive, and yields 0 otherwise. The $ fixes the total row.
                            // Example: subtotal row 17 and total row 53 give
                            // IF(L$54>0,L18/L$54,0).
                            this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubRate).Func("IF(" + workColumnName + "$" + (this.totalInfo.RowConstructTotal + 1) + ">0," + workColumnName + (subTotalInfo.RowSubTotal + 1) + "/" + workColumnName + "$" + (this.totalInfo.RowConstructTotal + 1) + ",0)", calclWork1 / calclWork2);
                        }
                        else
                        {
                            this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubRate).Func("IF(" + workColumnName + "$" + (this.totalInfo.RowConstructTotal + 1) + ">0," + workColumnName + (subTotalInfo.RowSubTotal + 1) + "/" + workColumnName + "$" + (this.totalInfo.RowConstructTotal + 1) + ",0)", 0);
                        }
                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For every key row in every block, adds the amounts across the SAIMOKU_NM columns and
        /// writes the row total into column 2.
        /// </summary>
        private bool writeTotalShukeiBetu()
        {
            int writeNowRowNo;

            decimal? workTotal;
            decimal workValue;
            string sumColumnName;
            string sumColumnMaxName;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                for (writeNowRowNo = subTotalInfo.RowStart;
                    writeNowRowNo < subTotalInfo.RowStart + subTotalInfo.RowNum;
                    writeNowRowNo++)
                {
                    workTotal = 0;

                    for (int writeColumnNo = subTotalInfo.ColumnStart;
                         writeColumnNo < subTotalInfo.ColumnStart + subTotalInfo.ColumnNum;
                         writeColumnNo++)
                    {
                        try
                        {
                            if (this.excelCreator.Pos(writeColumnNo, writeNowRowNo).Value != null
                                && decimal.TryParse(this.excelCreator.Pos(writeColumnNo, writeNowRowNo).Value.ToString(), out workValue))
                            {
                                workTotal += workValue;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    if (this.pdfFlg)
                    {
                        this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeNowRowNo).Value = workTotal;

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // The first letter comes from ColumnStart + 1 and the last from
                        // ColumnStart + ColumnNum, which is already one past the 0-based last
                        // column. Example: 3 columns from 4 on row 19 give SUM(P20:Q20), with P
                        // from Int2Alphabet(5) and Q from Int2Alphabet(7).
                        sumColumnName = ExcelUtility.Int2Alphabet(subTotalInfo.ColumnStart + 1);
                        sumColumnMaxName = ExcelUtility.Int2Alphabet(subTotalInfo.ColumnStart + subTotalInfo.ColumnNum);
                        this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeNowRowNo).Func("SUM(" + sumColumnName + (writeNowRowNo + 1) + ":" + sumColumnMaxName + (writeNowRowNo + 1) + ")", workTotal);

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds each block's column-2 row totals into the block's subtotal row in column 2.
        /// Example: a block at rows 2 to 16 writes SUM over rows 3 to 17 into row 17.
        /// </summary>
        private bool writeTotalSozaiKikiKubun()
        {
            decimal? workTotal;
            decimal workValue;
            string sumRowName;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                workTotal = 0;

                for (int writeRowNo = subTotalInfo.RowStart;
                     writeRowNo < subTotalInfo.RowStart + subTotalInfo.RowNum;
                     writeRowNo++)
                {
                    try
                    {
                        if (this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeRowNo).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeRowNo).Value.ToString(), out workValue))
                        {
                            workTotal += workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (this.pdfFlg)
                {
                    this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, subTotalInfo.RowSubTotal).Value = workTotal;

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
                else
                {
                    // The letter comes from column 2 + 1, and the range bounds use the same +1
                    // conversion as the column subtotals.
                    sumRowName = ExcelUtility.Int2Alphabet(subTotalInfo.ColumnSubTotal + 1);
                    this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, subTotalInfo.RowSubTotal).Func("SUM(" + sumRowName + (subTotalInfo.RowStart + 1) + ":" + sumRowName + (subTotalInfo.RowStart + subTotalInfo.RowNum) + ")", workTotal);

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds the column-2 block subtotals into the column-2 grand total row, building the
        /// formula the same way as writeTotalKojiKubun. The sum starts at 0 only once, because
        /// there is a single target cell.
        /// </summary>
        private bool writeTotal()
        {
            decimal? workTotal = 0;
            decimal workValue;
            string sumRowName;
            string workFormula;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                try
                {
                    if (this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, subTotalInfo.RowSubTotal).Value != null
                        && decimal.TryParse(this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, subTotalInfo.RowSubTotal).Value.ToString(), out workValue))
                    {
                        workTotal += workValue;
                    }
                }
                catch
                {
                    return false;
                }
            }

            if (this.pdfFlg)
            {
                this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, this.totalInfo.RowConstructTotal).Value = workTotal;

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    return false;
                }
            }
            else
            {
                sumRowName = ExcelUtility.Int2Alphabet(this.totalInfo.ColumnSubTotal + 1);
                workFormula = string.Empty;
                foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
                {
                    workFormula += sumRowName + (subTotalInfo.RowSubTotal + 1) + "+";
                }
                workFormula = workFormula.Substring(0, workFormula.Length - 1);
                this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, this.totalInfo.RowConstructTotal).Func(workFormula, workTotal);

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each key row, writes its column-2 total divided by the column-2 grand total into
        /// column 3.
        /// </summary>
        private bool writeRateShukei()
        {
            decimal? calclWork1;
            decimal? calclWork2;
            decimal workValue;
            string workRowName;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                for (int writeRowNo = subTotalInfo.RowStart;
                     writeRowNo < subTotalInfo.RowStart + subTotalInfo.RowNum;
                     writeRowNo++)
                {
                    // Unlike in writeRateSozai, both start at 0, so an unreadable cell leaves 0
                    // rather than null.
                    calclWork1 = 0;
                    calclWork2 = 0;
                    try
                    {
                        if (this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, this.totalInfo.RowConstructTotal).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(this.totalInfo.ColumnSubTotal, this.totalInfo.RowConstructTotal).Value.ToString(), out workValue))
                        {
                            calclWork1 = workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    try
                    {
                        if (this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeRowNo).Value != null
                            && decimal.TryParse(this.excelCreator.Pos(subTotalInfo.ColumnSubTotal, writeRowNo).Value.ToString(), out workValue))
                        {
                            calclWork2 = workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }

                    if (this.pdfFlg)
                    {
                        // In value mode, rows whose total is zero or unreadable get no ratio.
                        if (calclWork2 == 0 || calclWork2 == null)
                        {
                            continue;
                        }
                        this.excelCreator.Pos(subTotalInfo.ColumnSubRate, writeRowNo).Value = (calclWork2 / calclWork1);

                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        workRowName = ExcelUtility.Int2Alphabet(subTotalInfo.ColumnSubTotal + 1);
                        if (calclWork2 != 0 && calclWork2 != null)
                        {
                            // Example with X as Int2Alphabet(3): row 19 with grand total row 53
                            // gives IF(X20>0,X20/$X54,0). The row's own total must be positive for
                            // the division to be used.
                            this.excelCreator.Pos(subTotalInfo.ColumnSubRate, writeRowNo).Func("IF(" + workRowName + (writeRowNo + 1) + ">0," + workRowName + (writeRowNo + 1) + "/$" + workRowName + (this.totalInfo.RowConstructTotal + 1) + ",0)", calclWork2 / calclWork1);
                        }
                        else
                        {
                            this.excelCreator.Pos(subTotalInfo.ColumnSubRate, writeRowNo).Func("IF(" + workRowName + (writeRowNo + 1) + ">0," + workRowName + (writeRowNo + 1) + "/$" + workRowName + (this.totalInfo.RowConstructTotal + 1) + ",0)", 0);
                        }
                        if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds each block's column-3 row ratios and writes the sum into the block's ratio row in
        /// column 3. The column comes from totalInfo, which holds the same index as the block's
        /// ColumnSubRate.
        /// </summary>
        private bool writeRateSozaiKiki()
        {
            double workTotal;
            double workValue;
            string sumRowName;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                int writeColumnNo = this.totalInfo.ColumnSubRate;
                workTotal = 0;
                for (int writeRowNo = subTotalInfo.RowStart;
                     writeRowNo < subTotalInfo.RowStart + subTotalInfo.RowNum;
                     writeRowNo++)
                {
                    try
                    {
                        if (this.excelCreator.Pos(writeColumnNo, writeRowNo).Value != null
                            && double.TryParse(this.excelCreator.Pos(writeColumnNo, writeRowNo).Value.ToString(), out workValue))
                        {
                            workTotal += workValue;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (this.pdfFlg)
                {
                    this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubRate).Value = workTotal;

                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
                else
                {
                    sumRowName = ExcelUtility.Int2Alphabet(writeColumnNo + 1);
                    // Example: block 1 at rows 2 to 16 writes SUM over rows 3 to 17 of column 3
                    // into its ratio row 18.
                    this.excelCreator.Pos(writeColumnNo, subTotalInfo.RowSubRate).Func("SUM(" + sumRowName + (subTotalInfo.RowStart + 1) + ":" + sumRowName + (subTotalInfo.RowStart + subTotalInfo.RowNum) + ")", workTotal);
                    if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds the block ratio rows of column 3 into the grand ratio row.
        /// </summary>
        private bool writeRateTotal()
        {
            double workTotal = 0;
            double workValue;
            string sumRowName;
            string workFormula;

            foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
            {
                try
                {
                    if (this.excelCreator.Pos(this.totalInfo.ColumnSubRate, subTotalInfo.RowSubRate).Value != null
                        && double.TryParse(this.excelCreator.Pos(this.totalInfo.ColumnSubRate, subTotalInfo.RowSubRate).Value.ToString(), out workValue))
                    {
                        workTotal += workValue;
                    }
                }
                catch
                {
                    return false;
                }
            }

            if (this.pdfFlg)
            {
                this.excelCreator.Pos(this.totalInfo.ColumnSubRate, this.totalInfo.RowTotalRate).Value = workTotal;

                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    return false;
                }
            }
            else
            {
                sumRowName = ExcelUtility.Int2Alphabet(this.totalInfo.ColumnSubRate + 1);
                workFormula = string.Empty;
                foreach (typeSubTotalInfo subTotalInfo in this.subTotalInfoHash.Values)
                {
                    // Example: ratio rows 18, 35 and 52 give X19+X36+X53, written into grand ratio
                    // row 54.
                    workFormula += sumRowName + (subTotalInfo.RowSubRate + 1) + "+";
                }
                workFormula = workFormula.Substring(0, workFormula.Length - 1);
                this.excelCreator.Pos(this.totalInfo.ColumnSubRate, this.totalInfo.RowTotalRate).Func(workFormula, workTotal);
            
                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 備件情報設定
        /// </summary>
        private void setBukenInf()
        {
            // A missing BUKEN_NO becomes 0 through GetValueOrDefault. The name is the two name
            // parts joined with no separator.
            this.shizaiBunruiHyoInf.BukenNo = this.shizaiBunruiBuken.BUKEN_NO.GetValueOrDefault();
            this.shizaiBunruiHyoInf.BukenName = this.shizaiBunruiBuken.BUKEN_NM_1 + this.shizaiBunruiBuken.BUKEN_NM_2;
            // Cleared on every project change. The Loaded handler derives the initial radio state
            // from this flag.
            this.shizaiBunruiHyoInf.UchiwakeFlag = false;
        }

        /// <summary>
        /// Fills the sheet currently selected in excelCreator. The column and row maps come first,
        /// because resizing needs the counts and the insert positions. Amounts are written next,
        /// getShukeiHani then derives the total rows from the same maps, and the totals come last
        /// because they read the amounts back.
        /// </summary>
        private bool writeExcelSheet(IEnumerable<UdtReadShizaiBunruiListRet> picupShizaiBunrui)
        {
            Dictionary<string, int> writeColumnRowHash = this.getColumnInfoKouji(picupShizaiBunrui);

            Dictionary<string, Dictionary<string, int>> writeRowShukeiHash = this.getColumnInfoShukei(picupShizaiBunrui);

            if (!this.addColumnAndWriteKoji(writeColumnRowHash))
            {
                return false;
            }

            if (!this.addRowAndWriteShukei(writeRowShukeiHash))
            {
                return false;
            }

            if (!this.writeShukeiKingaku(writeColumnRowHash, writeRowShukeiHash, picupShizaiBunrui))
            {
                return false;
            }

            // getShukeiHani also reads shukeiRowInfoHash, which getColumnInfoShukei refreshed
            // above for this sheet.
            this.getShukeiHani(writeColumnRowHash, writeRowShukeiHash);

            if (!this.writeShukeiInfo())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Handles the Click event of the cancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog, and this close button reports true.
            this.DialogResult = true;
        }

        /// <summary>
        /// Sets the window text.
        /// </summary>
        public override void setWindowText()
        {
            // Window_Title
            this.Title = Resource.Display.WIN_G020_010;

            // bukenName
            this.bukenNameLabel.Content = string.Format(Resource.Display.TXT_BUKEN_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // Both project captions are formatted with the term from CaptionChangeUtility, the
            // same term checkInput uses in its missing-project message.
            this.bukenSelect.Content = string.Format(Resource.Display.BTN_BUKEN_SELECT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // motoTeiKbn
            this.motoTeiKbnLabel.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;

            // shukeiKey
            this.shukeiKeyLabel.Content = Resource.Display.TXT_SHUKEIKEY;

            // uchiwakePrintArea
            this.uchiwakePrintArea.Header = Resource.Display.TXT_UCHIWAKEPRINTAREA;
            this.uchiwakeAll.Content = Resource.Display.TXT_ALL;
            this.uchiwakeShitei.Content = Resource.Display.TXT_SHITEIUCHIWAKE;
            this.uchiwakeSelect.Content = Resource.Display.BTN_ITEM_SELECT;

            // Button
            this.pdfout.Content = Resource.Display.BTN_PDF;
            this.excelout.Content = Resource.Display.BTN_EXCEL;
            this.print.Content = Resource.Display.BTN_PRINT;
            this.cancel.Content = Resource.Display.BTN_CLOSE;
        }

        #region 予定額算出区分コンボボックス 『予定額算出区分』

        /// <summary>
        /// 予定額算出区分コンボボックスを作成する。
        /// </summary>
        private async void SetCmbMotoTeiKbn()
        {
            // 物件設定明細
            var bukenSeteiDetail = await this.GetBukenSeteiDetail();
            // The master list is deep-copied, so ReplaceHanyoNameList can rename entries for this
            // project without changing motoTeiKbnHanyoNameRet, which later project changes start
            // from.
            var bukenSeiriHanyoNameRet = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.motoTeiKbnHanyoNameRet);

            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(bukenSeiriHanyoNameRet, bukenSeteiDetail);
            this.motoTeiKbn.ItemsSource = bukenSeiriHanyoNameRet;

            // Assigning -1 before 0 makes the property pass through a different value even when it
            // already held 0, and leaves 0 selected.
            this.shizaiBunruiHyoInf.MotoTeiKbn = -1;
            this.shizaiBunruiHyoInf.MotoTeiKbn = 0;
        }

        /// <summary>
        /// 物件設定明細を取得する
        /// </summary>
        /// <returns>物件設定明細</returns>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> GetBukenSeteiDetail()
        {
            // 通信領域 生成
            EsHttpClient esClient = EsHttpClient.Instance;

            // Posts only the project number. The status is parsed with the same G020 enum as the
            // list request, and ST_NG returns null without showing a message.
            HttpResponseMessage iSignalObject = await esClient.SendRequestAsync(this, "G020_ShizaiBunruiHyo.svc/GetBukenSeteiDetail", this.shizaiBunruiBuken.BUKEN_NO);

            // 共通エラーチェック
            string strStatus = ServiceUtility.GetStatus(iSignalObject);

            var serviceResults = (ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST)Enum.Parse(typeof(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST), strStatus);

            if (serviceResults == ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.ST_NG)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(iSignalObject);
        }
        #endregion

        /// <summary>
        /// 工事区分単位の情報（ヘッダー情報）
        /// </summary>
        private class typeSubTotalInfo
        {
            /// <summary>
            /// All values are 0-based sheet coordinates. They cover the key-row range (RowStart,
            /// RowNum), the SAIMOKU_NM column range (ColumnStart, ColumnNum), the block's subtotal
            /// and ratio rows, and the row-total and ratio columns.
            /// </summary>
            private int _rowStart;
            private int _rowNum;
            private int _columnStart;
            private int _columnNum;
            private int _rowSubTotal;
            private int _rowSubRate;
            private int _columnSubTotal;
            private int _columnSubRate;

            public int RowStart
            {
                get
                { 
                    return this._rowStart;
                }
                set
                {
                    if (value != this._rowStart)
                    {
                        this._rowStart = value;
                    }
                }
            }

            /// <summary>
            /// Counts rows from RowStart, so RowStart + RowNum is one past the last key row.
            /// getShukeiHani uses that same value as RowSubTotal.
            /// </summary>
            public int RowNum
            {
                get
                {
                    return this._rowNum;
                }
                set
                {
                    if (value != this._rowNum)
                    {
                        this._rowNum = value;
                    }
                }
            }

            public int ColumnStart
            {
                get
                {
                    return this._columnStart;
                }
                set
                {
                    if (value != this._columnStart)
                    {
                        this._columnStart = value;
                    }
                }
            }

            public int ColumnNum
            {
                get
                {
                    return this._columnNum;
                }
                set
                {
                    if (value != this._columnNum)
                    {
                        this._columnNum = value;
                    }
                }
            }

            /// <summary>
            /// Set to RowStart + RowNum, and RowSubRate is the row right after it.
            /// </summary>
            public int RowSubTotal
            {
                get
                {
                    return this._rowSubTotal;
                }
                set
                {
                    if (value != this._rowSubTotal)
                    {
                        this._rowSubTotal = value;
                    }
                }
            }

            public int RowSubRate
            {
                get
                {
                    return this._rowSubRate;
                }
                set
                {
                    if (value != this._rowSubRate)
                    {
                        this._rowSubRate = value;
                    }
                }
            }

            public int ColumnSubTotal
            {
                get
                {
                    return this._columnSubTotal;
                }
                set
                {
                    if (value != this._columnSubTotal)
                    {
                        this._columnSubTotal = value;
                    }
                }
            }

            public int ColumnSubRate
            {
                get
                {
                    return this._columnSubRate;
                }
                set
                {
                    if (value != this._columnSubRate)
                    {
                        this._columnSubRate = value;
                    }
                }
            }
        }

        /// <summary>
        /// 情報（合計情報）
        /// </summary>
        private class typeTotalInfo
        {
            /// <summary>
            /// The grand total and grand ratio rows lie below block 9's ratio row. ColumnSubTotal
            /// and ColumnSubRate repeat the per-block columns 2 and 3.
            /// </summary>
            private int _rowConstructTotal;
            private int _rowTotalRate;
            private int _columnSubTotal;
            private int _columnSubRate;

            public int RowConstructTotal
            {
                get
                {
                    return this._rowConstructTotal;
                }
                set
                {
                    if (value != this._rowConstructTotal)
                    {
                        this._rowConstructTotal = value;
                    }
                }
            }

            public int RowTotalRate
            {
                get
                {
                    return this._rowTotalRate;
                }
                set
                {
                    if (value != this._rowTotalRate)
                    {
                        this._rowTotalRate = value;
                    }
                }
            }

            public int ColumnSubTotal
            {
                get
                {
                    return this._columnSubTotal;
                }
                set
                {
                    if (value != this._columnSubTotal)
                    {
                        this._columnSubTotal = value;
                    }
                }
            }

            public int ColumnSubRate
            {
                get
                {
                    return this._columnSubRate;
                }
                set
                {
                    if (value != this._columnSubRate)
                    {
                        this._columnSubRate = value;
                    }
                }
            }
        }
    }
}
