/*
 * Builds a submission Excel workbook for the active estimate: a summary sheet with one line per
 * breakdown entry, then one sheet per entry listing its detail lines. On load, the window asks the
 * web service for two generic-name lists, binds the code-1 list to the selectTanka combo, and
 * hands the property number to ExportController.loadedEvent. Pressing OK asks for a save path;
 * TeisyutuExceloutput then copies a template into a temp folder, fills it through XlsxCreator with
 * page-break row copies and SUM totals, recalculates it and copies it to that path. As its last
 * step it writes the chosen print options into MitmoriPrintSettei and Panel.BukenSetei, and
 * btnOk_Click then sends the print and property settings back through ExportController before
 * closing.
 */
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interactivity;
using MessageBox = System.Windows.MessageBox;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataOutputTeisyutu.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataOutputTeisyutu : KXamRibbonWindow
    {
        /// <summary>
        /// メイン画面
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// アクティブタブの見積書パネル
        /// </summary>
        public E010_MitsumoriPanel Panel { get; set; }

        /// <summary>
        /// 出力を行うための制御クラス
        /// </summary>
        public E010_010_DataExportGyoushabetsu ExportController { get; set; }

        /// <summary>
        /// Sent to updateMitsumoriPrintSeteiData after the export; this class reads it but never
        /// assigns it.
        /// </summary>
        public WsMitsumoriPrintSeteiData PrintSettei { get; set; }

        /// <summary>
        /// Receives SU_ZEROGYO_INJI_FLG at the end of TeisyutuExceloutput; if it is still null at
        /// that point the assignment throws and the catch block shows the export error dialog, even
        /// though the file has already been copied to the save path.
        /// </summary>
        public UdtMstPrintSetei MitmoriPrintSettei { get; set; }

        /// <summary>
        /// 提出用Excel出力画面
        /// </summary>
        /// <param name="win">イベントを発生させたメイン画面</param>
        public H000_010_DataOutputTeisyutu(E010_010_InputMitsumori win)
        {
            // Must run first so the named controls used by setWindowText and the handlers exist.
            InitializeComponent();

            this.Win = win;
            // The panel is captured once here, so switching tabs in the main window later does not
            // change which estimate this dialog exports.
            this.Panel = win.ActivePanel;
            // Every web fetch and settings update in this class goes through this controller.
            this.ExportController = new E010_010_DataExportGyoushabetsu(Win);
        }

        /// <summary>
        /// 日本語表示
        /// </summary>
        public override void setWindowText()
        {
            // Each radio pair gets the same two resource texts, so only the label beside a pair
            // tells the pairs apart.
            this.Title = Display.WIN_H000_040;
            lblTanka.Content = Display.TXT_TANKA_KBN;
            lblOutTanka.Content = Display.TXT_TANKA_OUTPUT;
            lblSuryo0.Content = Display.TXT_SURYO_ZERO_INJI;
            lblComment.Content = Display.TXT_COMMENT_INJI;
            lblAmi.Content = Display.TXT_AMIKAKE_PRINT_SETTEI;
            radioOutTanka_ok.Content = Display.TXT_ACTION;
            radioOutTanka_no.Content = Display.TXT_NOT_ACTION;
            radioSuryo0_ok.Content = Display.TXT_ACTION;
            radioSuryo0_no.Content = Display.TXT_NOT_ACTION;
            radioComment_ok.Content = Display.TXT_ACTION;
            radioComment_no.Content = Display.TXT_NOT_ACTION;
            checkFusenAmi.Content = Display.TXT_FUSEN_ROW;
            checkCommentAmi.Content = Display.TXT_COMMENT_ROW;
            btnOk.Content = Display.BTN_OK;
            btncancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// 画面№：H000_041　提出用Excel出力画面_ロード時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private async void H000_010_DataOutputTeisyutu_Loaded(object sender, RoutedEventArgs e)
        {
            // The combo is filled before the controller loads data; the bool returned by
            // setComboBox is not checked, so loading goes on even when the name list is refused.
            await setComboBox();

            //データを読み込む
            var buken_no = Panel.BukenInfo.BUKEN_NO;
            // BukenInfo of the captured panel must be non-null here, or the handler throws before
            // any data is loaded.
            await ExportController.loadedEvent(buken_no, this);
        }

        /// <summary>
        /// Requests the generic-name lists for codes 1 and 1100 in a single call, keeps the code-1
        /// list in motoTeiKbnHanyoNameRetSelvedex and binds the combo through cmb; it returns false
        /// only on the 参照不可 status, which leaves the combo empty.
        /// </summary>
        private async Task<bool> setComboBox()
        {
            // Both codes go into one request, so one round trip returns both lists.
            IList<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1100));

            var prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = hanyoNamePrmList;
            prm.OptionCd = KengenUtility.GetOptionCode();

            //EsHttpClientのインスタンスを取得
            var service = EsHttpClient.Instance;
            var result = await service.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);

            var status = ServiceUtility.GetStatus(result);
            // The status text from ServiceUtility.GetStatus is parsed into the enum; a text that
            // is not a member makes Enum.Parse throw, and every member other than 参照不可 counts as
            // success.
            switch ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                case ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.参照不可:
                    return false;
                default:
                    var hanyoNameDataRet = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(result);
                    // Only the code-1 list is kept, because cmb reads it back from this property.
                    motoTeiKbnHanyoNameRetSelvedex = HanyoNameUtility.GetHanyoNameList(hanyoNameDataRet, 1, false);
                    var sougasyaHanyoNameRetSelvedex = HanyoNameUtility.GetHanyoNameList(hanyoNameDataRet, 1100, true);
                    cmb();
                    break;
            }
            return true;
        }

        private void cmb()
        {
            IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail = Panel.BukenSeteiDetail;
            // DeepCopy lets ReplaceHanyoNameList rewrite display names from the panel's property
            // settings without touching the stored list, so a later rebind starts from the
            // original names.
            IEnumerable<UdtHanyoNameRet> hanyoNameRetSelvedex = CommonUtility.DeepCopy(motoTeiKbnHanyoNameRetSelvedex);

            //表示用名称の置き換え
            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(hanyoNameRetSelvedex, bukenSeteiDetail);

            selectTanka.ItemsSource = hanyoNameRetSelvedex;

            // The selected value is later cast to int and used to pick detail rows by
            // MOTO_TEI_KBN; 1 is the preselected default.
            selectTanka.SelectedValue = 1;
        }

        /// <summary>
        /// 出力ボタンを押したときの処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private async void btnOk_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // Default file name is BUKEN_NM_1, else BUKEN_NM_2, else empty, always with .xlsx
            // appended and passed through UpdateFileNameZenkaku; with both names empty the dialog
            // starts from just ".xlsx" after that call.
            string fileName = "";
            if (!string.IsNullOrEmpty(Panel.BukenInfo.BUKEN_NM_1))
            {
                fileName = Panel.BukenInfo.BUKEN_NM_1;
            }
            else if (!string.IsNullOrEmpty(Panel.BukenInfo.BUKEN_NM_2))
            {
                fileName = Panel.BukenInfo.BUKEN_NM_2;
            }
            sfd.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(fileName + ".xlsx");

            // Cancelling the dialog leaves this window open and changes no setting.
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The wait cursor and the disabled window block a second click while the
                    // awaits below run; the finally block restores both whether the calls succeed
                    // or throw.
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                    IsEnabled = false;

                    // TeisyutuExceloutput writes the selected option flags into MitmoriPrintSettei
                    // and Panel.BukenSetei as its last step, so the two update calls must come
                    // after it. It returns true on every path, including its error dialogs, so the
                    // updates and Close also run when no file was written.
                    await TeisyutuExceloutput(sfd.FileName);

                    // 見積書出力設定情報を更新する
                    await this.ExportController.updateMitsumoriPrintSeteiData(this.PrintSettei);

                    // 物件基準設定情報を更新する
                    await this.ExportController.updateBukenSeteiListAsync(this.Panel.BukenSetei);

                    // Reached only when the export and both updates finish without an exception.
                    Close();
                }
                finally
                {
                    IsEnabled = true;
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without storing any of the options chosen on the screen.
            Close();
        }

        /// <summary>
        /// Excelファイル出力処理
        /// </summary>
        /// <param name="savePath">保存先</param>
        private async Task<bool> TeisyutuExceloutput(string savePath)
        {
            // Fetches the breakdown list once and writes the summary sheet, then fetches and
            // writes the detail lines entry by entry; any exception is caught and shown, and every
            // path returns true.
            try
            {
                // Asks for the breakdown list of the whole property: UchiwakeNo null, with the
                // expense, labour and group-simulation parts switched off.
                var uchiwakeSelect = new WsUchiwakeSelect();
                uchiwakeSelect.BukenNo = this.Panel.BukenInfo.BUKEN_NO;
                uchiwakeSelect.UchiwakeNo = null;
                uchiwakeSelect.IsGetUchiwakeKeihi = false;
                uchiwakeSelect.IsGetUchiwakeRomu = false;
                uchiwakeSelect.IsGetGroupSimulation = false;

                var all = await this.ExportController.getUchiwakeDataAsync(uchiwakeSelect);
                WsUchiwakeData uchiwakeData = all;

                // A null result shows the same error dialog as the catch block and stops before
                // any workbook is opened.
                if (uchiwakeData == null)
                {
                    MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return true;
                }

                XlsxCreator xlsx = new XlsxCreator();

                //一時フォルダ作成
                DirectoryInfo tmpFolder = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                // The template is read from TEMPLATE_PATH under the entry assembly's folder and
                // copied into a fresh temp folder, so the installed template is never opened for
                // writing.
                FileInfo fromPath = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(
                    Assembly.GetEntryAssembly().Location), Settings.Default.TEMPLATE_PATH, "提出用Ａ４横_協力業者一覧.xlsx"));
                FileInfo toPathFile = new FileInfo(System.IO.Path.Combine(tmpFolder.FullName, "提出用Ａ４横_協力業者一覧.xlsx"));

                //テンプレートエクセルをアプリケーションフォルダから一時フォルダにコピー
                fromPath.CopyTo(toPathFile.FullName, true);
                // OpenBook works on the temp copy; CloseBook later writes to this copy, not to
                // savePath.
                xlsx.OpenBook(toPathFile.FullName, string.Empty);

                // 画面選択情報取得
                int mototeiKbn = (int)selectTanka.SelectedValue;

                // Each radio pair defaults to true when neither button is checked, so only an
                // explicit "no" turns the option off.
                bool SelvedexIsTanka = true;
                if (radioOutTanka_ok.IsChecked == true)
                {
                    SelvedexIsTanka = true;
                }
                else if (radioOutTanka_no.IsChecked == true)
                {
                    SelvedexIsTanka = false;
                }

                bool SelvedexIsSuryo0 = true;
                if (radioSuryo0_ok.IsChecked == true)
                {
                    SelvedexIsSuryo0 = true;
                }
                else if (radioSuryo0_no.IsChecked == true)
                {
                    SelvedexIsSuryo0 = false;
                }

                bool SelvedexIsComment = true;
                if (radioComment_ok.IsChecked == true)
                {
                    SelvedexIsComment = true;
                }
                else if (radioComment_no.IsChecked == true)
                {
                    SelvedexIsComment = false;
                }

                // The two checkboxes map checked to true and anything else, including an
                // indeterminate null, to false.
                bool SelvedexIsFusen = true;
                if (checkFusenAmi.IsChecked == true)
                {
                    SelvedexIsFusen = true;
                }
                else
                {
                    SelvedexIsFusen = false;
                }

                bool SelvedexIsKomento = true;
                if (checkCommentAmi.IsChecked == true)
                {
                    SelvedexIsKomento = true;
                }
                else
                {
                    SelvedexIsKomento = false;
                }

                // ワークシート位置
                int SelvedexWorkSheetPositions = 0;
                // Sheet 0 is the summary sheet; its current name is stored under key 0 so that
                // keys 1..N in sheetNameList line up with the detail-sheet positions.
                xlsx.SheetNo = SelvedexWorkSheetPositions;

                this.sheetNameList = new Dictionary<long, string>();
                this.sheetNameList.Add(0, xlsx.SheetName);

                // 開始1行
                int SelvedexRow = 1;
                //現在の詳細行
                int SelvedexDetaIlRow = 1;
                //終了行
                int SelvedexEndRow = 19;
                //合計金額
                decimal? gokeiTotalAmount = 0;
                //総合計行仕込みフラグ
                int SelvedexGokeiRowFlg = 0;

                // Paging state: SelvedexRow is the next row to write, SelvedexDetaIlRow counts
                // rows on the current page, SelvedexEndRow is one past the total row, and
                // SelvedexGokeiRowFlg marks that the first break has happened. With perPageMaxRow
                // 20, the first break fires when the counter reaches 19 and each later one when it
                // reaches 20.
                foreach (var list in uchiwakeData.UchiwakeList)
                {
                    // 属性区分2は飛ばし、コメント印字なしの場合は属性区分1も飛ばす
                    if (list.UCHIWAKE_ZOKUSEI_KBN != 2 && (SelvedexIsComment || list.UCHIWAKE_ZOKUSEI_KBN != 1))
                    {
                        //リピート行の処理きた
                        if (SelvedexDetaIlRow == perPageMaxRow - 1 && SelvedexGokeiRowFlg == 0)
                        {
                            // First break: the current row is copied into the next 20 rows (index
                            // 1 to 20 here), the total row moves down by 19 and the page counter
                            // restarts at 1. Example: starting at row 1, the 19th written entry
                            // triggers this at row 19 and SelvedexEndRow goes from 19 to 38.
                            for (int index = 1; index < perPageMaxRow + 1; index++)
                            {
                                xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                            }

                            SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                            SelvedexDetaIlRow = 1;
                            SelvedexGokeiRowFlg = 1;
                        }

                        if (SelvedexDetaIlRow == perPageMaxRow && SelvedexGokeiRowFlg != 0)
                        {
                            // Later breaks wait for counter 20 because the counter restarted at 1;
                            // each one adds another 19 to SelvedexEndRow, for example 38 to 57.
                            for (int index = 1; index < perPageMaxRow + 1; index++)
                            {
                                xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                            }

                            SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                            SelvedexDetaIlRow = 1;
                        }

                        decimal? amount = (decimal?)0;
                        // The amount is taken from the first detail row with the same UCHIWAKE_NO
                        // and the chosen kbn; an entry without a number matches detail rows whose
                        // number is also null, and FirstOrDefault gives null when nothing matches.
                        if (list.UCHIWAKE_NO == null)
                        {
                            amount = uchiwakeData.UchiwakeDetailList.Where(x => x.UCHIWAKE_NO == null
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.UCHIWAKE_KG).FirstOrDefault();
                        }
                        else
                        {
                            amount = uchiwakeData.UchiwakeDetailList.Where(x => x.UCHIWAKE_NO == list.UCHIWAKE_NO
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.UCHIWAKE_KG).FirstOrDefault();
                        }
                        // Running sum, passed below as the cached result of the grand-total SUM
                        // formula.
                        gokeiTotalAmount += amount;

                        //Excel出力処理開始
                        xlsx.Pos((int)Teishutsu_COL.No, SelvedexRow).Value = list.KYOURYOKU_GYOUSHA_NO;
                        // An entry without a vendor name falls back to TXT_NON_KYOURYOKU_GYOUSHA,
                        // the same text the sheet-name loop checks for.
                        xlsx.Pos((int)Teishutsu_COL.名称, SelvedexRow).Value = list.KYOURYOKU_GYOUSHA_NM ?? Display.TXT_NON_KYOURYOKU_GYOUSHA;
                        // Every summary line is one unit of TXT_SHIKI, so quantity 1 times the
                        // unit price gives the entry's amount.
                        xlsx.Pos((int)Teishutsu_COL.数量, SelvedexRow).Value = 1;
                        xlsx.Pos((int)Teishutsu_COL.単位, SelvedexRow).Value = Display.TXT_SHIKI;
                        // With unit-price output off, the 単価 cell is left as the template has it,
                        // and the formula below still refers to it.
                        if (SelvedexIsTanka)
                        {
                            xlsx.Pos((int)Teishutsu_COL.単価, SelvedexRow).Value = amount;
                        }

                        var TanAlphabet = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.数量, SelvedexRow));
                        var AmiAlphabet = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.単価, SelvedexRow));
                        // The amount cell gets a 数量*単価 formula for this row, with the fetched
                        // amount as its precomputed answer; for example, quantity 1 and amount
                        // 50000 give that product cached as 50000.
                        xlsx.Pos((int)Teishutsu_COL.金額, SelvedexRow).Func("=" + TanAlphabet + "*" + AmiAlphabet, amount);

                        // Only written rows move the row and page counters, so skipped entries
                        // (属性区分 2, or 1 with comments off) leave no gap.
                        SelvedexRow++;
                        SelvedexDetaIlRow++;
                    }
                }

                //総合計
                xlsx.Pos((int)Teishutsu_COL.名称, SelvedexEndRow - 1).Value = "　　総　　合　　計";
                var selvedexGokeiStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額, 1));
                var selvedexGokeiEnd = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額, SelvedexEndRow - 2));
                xlsx.Pos((int)Teishutsu_COL.金額, SelvedexEndRow - 1).Func("=SUM(" + selvedexGokeiStart + ":" + selvedexGokeiEnd + ")", gokeiTotalAmount);

                //印刷範囲設定
                xlsx.PrintArea(0, 0, 7, SelvedexEndRow);

                // Keys start at 1 because key 0 already holds the summary name; this loop covers
                // every entry in UchiwakeList with no 属性区分 filter, so there is one name for each
                // detail sheet built below.
                int sheetNameIndex = 1;

                //シート名リストの作成
                foreach (var list in uchiwakeData.UchiwakeList)
                {
                    //協力業者名が"未定"の時は、"_"を付ける
                    string selvedexSheetNameCity = "";
                    // A name equal to the placeholder text gets a trailing underscore here; after
                    // all sheets are built, sheet 1 is renamed back to the plain text if it
                    // carries this suffix.
                    if (list.KYOURYOKU_GYOUSHA_NM == Display.TXT_NON_KYOURYOKU_GYOUSHA)
                    {
                        selvedexSheetNameCity = Display.TXT_NON_KYOURYOKU_GYOUSHA + "_";
                    }
                    else
                    {
                        selvedexSheetNameCity = list.KYOURYOKU_GYOUSHA_NM;
                    }

                    //Excelシート名が使えない文字を含んでいる際の置き換え処理
                    if (!ExcelUtility.CheckExcelSheetName(selvedexSheetNameCity))
                    {
                        // Names that fail ExcelUtility's sheet-name check are rewritten by
                        // ExcelUtility before they are added.
                        selvedexSheetNameCity = ExcelUtility.UpdateExcelSheetName(selvedexSheetNameCity);
                    }

                    //リストに協力業者名を追加する
                    this.sheetNameList.Add(sheetNameIndex, selvedexSheetNameCity);
                    sheetNameIndex++;
                }

                //シート名が重複したときのやつ
                var changeSheetName = ExcelUtility.CreateExcelSheetName(this.sheetNameList, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 26);

                // ワークシート位置
                SelvedexWorkSheetPositions = 1;

                // Detail sheets are built in UchiwakeList order starting at position 1, so the Nth
                // entry lands on sheet N and takes name N from changeSheetName; each entry costs
                // one web request.
                foreach (var list in uchiwakeData.UchiwakeList)
                {
                    // Fetches the detail lines of one breakdown number, with IsGetMeisaiKohi and
                    // IsGetMeisaiIshikimono on and IsOyaMeisaiRemove set.
                    WsMeisaiSelect meisaiSelect = new WsMeisaiSelect();
                    meisaiSelect.BukenNo = this.Panel.BukenInfo.BUKEN_NO;
                    meisaiSelect.UchiwakeNo = list.UCHIWAKE_NO;
                    meisaiSelect.IsGetMeisaiKohi = true;
                    meisaiSelect.IsGetMeisaiIshikimono = true;
                    meisaiSelect.IsGetGroupSimulation = false;
                    meisaiSelect.IsKaiMeisai = false;
                    meisaiSelect.MeisaiNo = null;
                    meisaiSelect.IsOyaMeisaiRemove = true;
                    meisaiSelect.IsKaiMeisaiAll = null;
                    meisaiSelect.IsShtaMitsumoriGyosha = false;

                    var ctr = await this.ExportController.getMeisaiDataFromWebAsync(meisaiSelect);
                    WsMeisaiData meisaiData = ctr;

                    // A null result ends the whole export with the error dialog; sheets already
                    // filled are not saved, because CloseBook and the copy to savePath are never
                    // reached.
                    if (meisaiData == null)
                    {
                        MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        return true;
                    }

                    //シート名
                    var sheetName = "";

                    // When changeSheetName is empty, the sheet is copied under an empty name.
                    if (changeSheetName.Count > 0)
                    {
                        sheetName = changeSheetName[SelvedexWorkSheetPositions];
                    }

                    // シートをコピーする
                    xlsx.CopySheet(SelvedexWorkSheetPositions, SelvedexWorkSheetPositions, sheetName);
                    // Source and destination index of the copy are the same, and the position
                    // advances by one per entry; after the loop, the sheet at index
                    // UchiwakeList.Count()+1 is the one deleted.
                    xlsx.SheetNo = SelvedexWorkSheetPositions;

                    // Columns 0 and 1 of row 1 hold the vendor number and name as the sheet
                    // heading; detail lines start at row 3.
                    xlsx.Pos(0, 1).Value = list.KYOURYOKU_GYOUSHA_NO;
                    xlsx.Pos(1, 1).Value = list.KYOURYOKU_GYOUSHA_NM ?? Display.TXT_NON_KYOURYOKU_GYOUSHA;

                    // 開始3行
                    SelvedexRow = 3;
                    //現在の詳細行
                    SelvedexDetaIlRow = 3;
                    //終了行
                    SelvedexEndRow = 19;
                    //合計金額
                    gokeiTotalAmount = 0;
                    //総合計行仕込みフラグ
                    SelvedexGokeiRowFlg = 0;

                    // The page counter starts at 3 to match the first detail row, so the first
                    // break comes after 16 lines (rows 3 to 18) instead of after 18 as on the
                    // summary sheet.
                    foreach (var meisaiinfo in meisaiData.MeisaiList)
                    {
                        // 属性区分2は飛ばし、コメント印字なしの場合は属性区分1も飛ばす
                        if (meisaiinfo.MEISAI_ZOKUSEI_KBN != 2 && (SelvedexIsComment || meisaiinfo.MEISAI_ZOKUSEI_KBN != 1))
                        {
                            // Quantity comes from the first detail row matching MEISAI_NO and the
                            // chosen kbn; when zero-quantity output is off, a null or 0 quantity
                            // skips the line before any paging check, so it uses no row.
                            decimal? kazu = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.MEISAI_SU).FirstOrDefault();
                            //数量0は飛ばす
                            if (SelvedexIsSuryo0 == false)
                            {
                                //nullか0なら、飛ばす
                                if (kazu.GetValueOrDefault() == 0 || kazu == null)
                                {
                                    continue;
                                }
                            }

                            //リピート行の処理きた
                            if (SelvedexDetaIlRow == perPageMaxRow - 1 && SelvedexGokeiRowFlg == 0)
                            {
                                // On detail sheets each break copies the current row into the next
                                // 19 rows (index 1 to 19), one fewer than on the summary sheet,
                                // while SelvedexEndRow still moves down by 19.
                                for (int index = 1; index < perPageMaxRow; index++)
                                {
                                    xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                                }

                                SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                                SelvedexDetaIlRow = 1;
                                SelvedexGokeiRowFlg = 1;
                            }

                            if (SelvedexDetaIlRow == perPageMaxRow && SelvedexGokeiRowFlg != 0)
                            {
                                // Same later-break rule as the summary sheet: it fires at counter
                                // 20 once the first break has happened.
                                for (int index = 1; index < perPageMaxRow; index++)
                                {
                                    xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                                }

                                SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                                SelvedexDetaIlRow = 1;
                            }

                            // Name, unit, price, amount and remark each re-run the same MEISAI_NO
                            // and kbn filter and take the first match; any of them is null when no
                            // detail row matches.
                            string selvedexName = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.MEISAI_NM).FirstOrDefault();
                            string selvedexTani = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                  && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.TANI_NM).FirstOrDefault();
                            decimal? tanka = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.MEISAI_TN).FirstOrDefault();
                            decimal? amount = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                   && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.MEISAI_KG).FirstOrDefault();
                            // Running sum for this sheet, passed as the cached result of its SUM
                            // formula.
                            gokeiTotalAmount = gokeiTotalAmount + amount ?? 0;
                            string selvedexBiko = meisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                  && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.MEISAI_BIKO).FirstOrDefault();
                            // biko holds every TEKIYO_NM line of this detail in list order;
                            // bikoSona is its first line and goes into the 規格寸法 cell of the main
                            // row.
                            var biko = meisaiData.MeisaiTekiyoList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                  && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.TEKIYO_NM);
                            var bikoSona = meisaiData.MeisaiTekiyoList.Where(x => x.MEISAI_NO == meisaiinfo.MEISAI_NO
                                                                  && x.MOTO_TEI_KBN == mototeiKbn).Select(x => x.TEKIYO_NM).FirstOrDefault();

                            //Excel出力処理開始
                            xlsx.Pos((int)Teishutsu_COL.名称, SelvedexRow).Value = selvedexName;
                            xlsx.Pos((int)Teishutsu_COL.規格寸法, SelvedexRow).Value = bikoSona;
                            xlsx.Pos((int)Teishutsu_COL.数量, SelvedexRow).Value = kazu;
                            xlsx.Pos((int)Teishutsu_COL.単位, SelvedexRow).Value = selvedexTani;

                            if (SelvedexIsTanka)
                            {
                                xlsx.Pos((int)Teishutsu_COL.単価, SelvedexRow).Value = tanka;
                            }

                            var SuryoAlphabet = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.数量, SelvedexRow));
                            var TankAlphabet = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.単価, SelvedexRow));
                            // Detail amounts use TRUNC(数量*単価), which drops the fraction; for
                            // example, 2.5 × 1001 = 2502.5 becomes 2502. The fetched amount is
                            // given as the cached answer.
                            xlsx.Pos((int)Teishutsu_COL.金額, SelvedexRow).Func("=TRUNC(" + SuryoAlphabet + "*" + TankAlphabet + ")", amount);

                            // MEISAI_BIKO goes to the 備考 column, while TEKIYO lines fill 規格寸法.
                            xlsx.Pos((int)Teishutsu_COL.備考, SelvedexRow).Value = selvedexBiko;

                            if (SelvedexIsKomento)
                            {
                                // With comment shading on, comment lines (属性区分 1) get
                                // SelvedexCommentColumn written into column SelvedexAmikakeColumn
                                // (255), which lies outside the 0 to 7 print area.
                                if (meisaiinfo.MEISAI_ZOKUSEI_KBN == 1)
                                {
                                    xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Str = SelvedexCommentColumn;
                                }
                            }

                            // The color values go to the same cell after the comment mark, so a
                            // valid color replaces the mark, and MEISAI_COMMENT_COLOR_2, written
                            // next, replaces MEISAI_COMMENT_COLOR; 0, -1 and null count as no
                            // color.
                            if (SelvedexIsFusen)
                            {
                                if (meisaiinfo.MEISAI_COMMENT_COLOR != 0
                                    && meisaiinfo.MEISAI_COMMENT_COLOR != -1
                                    && meisaiinfo.MEISAI_COMMENT_COLOR != null)
                                {
                                    xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Value = meisaiinfo.MEISAI_COMMENT_COLOR;
                                }
                            }
                            if (SelvedexIsFusen)
                            {
                                if (meisaiinfo.MEISAI_COMMENT_COLOR_2 != 0
                                    && meisaiinfo.MEISAI_COMMENT_COLOR_2 != -1
                                    && meisaiinfo.MEISAI_COMMENT_COLOR_2 != null)
                                {
                                    xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Value = meisaiinfo.MEISAI_COMMENT_COLOR_2;
                                }
                            }

                            // 備考欄が2行ある場合は行を増やす
                            if (biko.Count() > 1)
                            {
                                // With more than one remark line, the main row is closed here so
                                // the remaining lines start on the next row.
                                SelvedexRow++;
                                SelvedexDetaIlRow++;
                            }

                            // Lines after the first are paired two per cell: the first of a pair
                            // is held with a newline and written together with the second, and a
                            // lone last line is written with a trailing newline. Example with
                            // lines a, b, c, d: the main row shows a, the next row shows b and c
                            // split by a newline, and the row after shows d followed by a newline.
                            int biko2Row = 0;
                            int bikolineCount = 1;
                            string biko2CityAfter = "";

                            foreach (var biko2 in biko)
                            {
                                // 最初の要素の場合、次の処理に飛ぶ
                                if (bikolineCount == 1)
                                {
                                    bikolineCount++;
                                    continue;
                                }

                                // biko2Row is 1 or 2 within the current pair and is reset to 0
                                // after a pair is written.
                                biko2Row++;

                                //リピート行の処理きた
                                if (SelvedexDetaIlRow == perPageMaxRow - 1 && SelvedexGokeiRowFlg == 0)
                                {
                                    // Remark rows take sheet rows too, so the same page-break
                                    // checks run here as for a main line.
                                    for (int index = 1; index < perPageMaxRow; index++)
                                    {
                                        xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                                    }

                                    SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                                    SelvedexDetaIlRow = 1;
                                    SelvedexGokeiRowFlg = 1;
                                }

                                if (SelvedexDetaIlRow == perPageMaxRow && SelvedexGokeiRowFlg != 0)
                                {
                                    for (int index = 1; index < perPageMaxRow; index++)
                                    {
                                        xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                                    }

                                    SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                                    SelvedexDetaIlRow = 1;
                                }

                                //１行目は次の行と結合するため保持する
                                if (biko2Row == 1 && biko.Count() - bikolineCount > 0)
                                {
                                    // biko.Count() - bikolineCount is the number of lines after
                                    // this one; here it is above 0, so the line waits for its
                                    // partner.
                                    biko2CityAfter = biko2 + "\n";
                                }
                                //１行目かつ最終行の場合はそのまま備考欄に入れる
                                else if (biko2Row == 1 && biko.Count() - bikolineCount == 0)
                                {
                                    // Last line with no partner: it is written alone and keeps its
                                    // newline.
                                    xlsx.Pos((int)Teishutsu_COL.規格寸法, SelvedexRow).Value = biko2 + "\n";
                                }
                                //２行目は１行目の備考欄と結合して入れる
                                else if (biko2Row == 2)
                                {
                                    xlsx.Pos((int)Teishutsu_COL.規格寸法, SelvedexRow).Value = biko2CityAfter + biko2;
                                }

                                if (SelvedexIsKomento)
                                {
                                    // The shading marks are repeated on every remark row, so the
                                    // whole block of a comment or colored line carries them.
                                    if (meisaiinfo.MEISAI_ZOKUSEI_KBN == 1)
                                    {
                                        xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Str = SelvedexCommentColumn;
                                    }
                                }

                                if (SelvedexIsFusen)
                                {
                                    if (meisaiinfo.MEISAI_COMMENT_COLOR != 0
                                        && meisaiinfo.MEISAI_COMMENT_COLOR != -1
                                        && meisaiinfo.MEISAI_COMMENT_COLOR != null)
                                    {
                                        xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Value = meisaiinfo.MEISAI_COMMENT_COLOR;
                                    }
                                }
                                if (SelvedexIsFusen)
                                {
                                    if (meisaiinfo.MEISAI_COMMENT_COLOR_2 != 0
                                        && meisaiinfo.MEISAI_COMMENT_COLOR_2 != -1
                                        && meisaiinfo.MEISAI_COMMENT_COLOR_2 != null)
                                    {
                                        xlsx.Pos(SelvedexAmikakeColumn, SelvedexRow).Value = meisaiinfo.MEISAI_COMMENT_COLOR_2;
                                    }
                                }

                                if (biko.Count() - bikolineCount != 0)
                                {
                                    // ２行表示のときだけ行送りをする
                                    if (biko2Row == 2)
                                    {
                                        // The row advances only after a pair is written and more
                                        // lines remain; after the final line, the step following
                                        // this loop closes the row instead.
                                        SelvedexRow++;
                                        SelvedexDetaIlRow++;
                                        biko2Row = 0;
                                    }
                                    bikolineCount++;
                                }
                            }

                            // Closes the last row used by this detail line, either the main row or
                            // its final remark row.
                            SelvedexRow++;
                            SelvedexDetaIlRow++;
                        }
                    }

                    //リピート行の処理きた
                    if (SelvedexDetaIlRow == perPageMaxRow - 1 && SelvedexGokeiRowFlg == 0)
                    {
                        // After the lines, the break checks run once more, so the total row moves
                        // down when the counter sits on a break value after the last line.
                        for (int index = 1; index < perPageMaxRow; index++)
                        {
                            xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                        }

                        SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                        SelvedexDetaIlRow = 1;
                        SelvedexGokeiRowFlg = 1;
                    }

                    if (SelvedexDetaIlRow == perPageMaxRow && SelvedexGokeiRowFlg != 0)
                    {
                        for (int index = 1; index < perPageMaxRow; index++)
                        {
                            xlsx.RowCopy(SelvedexRow, SelvedexRow + index);
                        }

                        SelvedexEndRow = SelvedexEndRow + (perPageMaxRow - 1);
                        SelvedexDetaIlRow = 1;
                    }

                    //総合計
                    xlsx.Pos((int)Teishutsu_COL.名称, SelvedexEndRow - 1).Value = list.KYOURYOKU_GYOUSHA_NM ?? Display.TXT_NON_KYOURYOKU_GYOUSHA;
                    // The total row shows the vendor name and 計, with a SUM over the 金額 column
                    // from row index 1 to SelvedexEndRow-2, a range that also takes in the heading
                    // rows above the first detail row.
                    xlsx.Pos((int)Teishutsu_COL.規格寸法, SelvedexEndRow - 1).Value = "計";
                    var selvedexKeiStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額, 1));
                    var selvedexKeiEnd = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額, SelvedexEndRow - 2));
                    xlsx.Pos((int)Teishutsu_COL.金額, SelvedexEndRow - 1).Func("=SUM(" + selvedexKeiStart + ":" + selvedexKeiEnd + ")", gokeiTotalAmount);

                    // 印刷範囲設定
                    xlsx.PrintArea(0, 0, 7, SelvedexEndRow);

                    // 次のシートへ
                    SelvedexWorkSheetPositions++;
                }

                // ワークシート位置
                xlsx.DeleteSheet(uchiwakeData.UchiwakeList.Count() + 1, 0);
                // Only sheet 1, the first detail sheet, is checked for the underscore suffix added
                // in the sheet-name loop and renamed back to the plain placeholder text.
                xlsx.SheetNo = 1;
                if (xlsx.SheetName == Display.TXT_NON_KYOURYOKU_GYOUSHA + "_")
                {
                    xlsx.SheetName = Display.TXT_NON_KYOURYOKU_GYOUSHA;
                }
                // Sheet 0, the summary, is set as the active sheet.
                xlsx.ActiveSheet = 0;

                xlsx.InitFormulaAnswer = true;
                // CloseBook writes the temp copy; it must come before RecalcExcelFile and the copy
                // to savePath, both of which work on that file.
                xlsx.CloseBook(true);
                xlsx.Dispose();

                //その時点の計算を適用し
                ExcelUtility.RecalcExcelFile(toPathFile);
                //他の名前で保存
                toPathFile.CopyTo(savePath, true);
                // The copy to savePath overwrites an existing file; the temp folder and its
                // contents are then removed.
                tmpFolder.Delete(true);

                // 画面選択情報を設定に反映する
                this.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG = SelvedexIsSuryo0;
                // The option flags are stored only after the file is saved, and btnOk_Click then
                // sends these objects to the service; SelvedexIsTanka is not stored.
                this.Panel.BukenSetei.COMMENT_PRINT_FLG = SelvedexIsComment;
                this.Panel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG = SelvedexIsFusen;
                this.Panel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG = SelvedexIsKomento;
                // 出力完了のメッセージ
                MessageBox.Show("出力処理が終了しました", Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Information);
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is appended to the message; returning true here as well means
                // the caller still runs its updates and closes.
                MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019 + "\n" + ex, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return true;
            }
        }

        /// <summary>
        /// Excelセルの列名
        /// </summary>
        private enum Teishutsu_COL
        {
            /// <summary>
            /// Members 0 to 7, in this order, are used directly as column indexes, so PrintArea(0,
            /// 0, 7, ...) spans No through 備考; reordering the members moves data into other
            /// columns.
            /// </summary>
            No,
            名称,
            規格寸法,
            数量,
            単位,
            単価,
            金額,
            備考
        }

        /// <summary>
        /// 網掛け指定列
        /// </summary>
        private int SelvedexAmikakeColumn = 255;

        /// <summary>
        /// コメント行の網掛け指定値
        /// </summary>
        private string SelvedexCommentColumn = "C";

        //改ページ数
        private int perPageMaxRow = 20;

        /// <summary>
        /// Code-1 generic names from setComboBox, kept unmodified; cmb binds a deep copy of them.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnHanyoNameRetSelvedex { get; set; }
        /// <summary>
        /// Built fresh on each export: key 0 holds the summary sheet's name and keys 1..N the
        /// detail-sheet names in UchiwakeList order.
        /// </summary>
        private Dictionary<long, string> sheetNameList { get; set; }
    }
}
