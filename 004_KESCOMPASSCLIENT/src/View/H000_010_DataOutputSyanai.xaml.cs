/*
 * Shows a WPF dialog that collects export options and writes an in-house Excel workbook built from
 * a template. The options are two unit-price categories for the left and right column blocks,
 * whether unit prices, zero-quantity rows and comment rows are printed, and two shading
 * checkboxes. On load, setComboBox fetches general-name entries to fill the category combo boxes,
 * then the export controller's loadedEvent is awaited. On OK, ShanaiExceloutput writes a summary
 * sheet with one row per 内訳, then one sheet per 内訳 with its 明細 rows, and stores the chosen flags
 * on MitmoriPrintSettei and Panel.BukenSetei. The two controller update calls then send those
 * settings, and the window closes only if both succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

// 数値フォーマット(出力で使用)
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using System.Net.Http;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using System.Windows.Forms;

// Window関連
using System.Windows.Markup;
using System.Windows.Media;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataOutputSyanai.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataOutputSyanai : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// 見積作成画面クラスを取得、または設定します。
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// 見積作成画面のパネルを取得または設定します。
        /// </summary>
        public E010_MitsumoriPanel Panel { get; set; }

        /// <summary>
        /// エクスポートコントローラーを取得、または設定します。
        /// </summary>
        public E010_010_DataExportGyoushabetsu ExportController { get; set; }

        /// <summary>
        /// ウェブサービス：見積書印刷設定データを取得、または設定します。
        /// </summary>
        public WsMitsumoriPrintSeteiData PrintSettei { get; set; }

        /// <summary>
        /// 見積書印刷設定(見積単位)を取得、または設定します。
        /// </summary>
        public UdtMstPrintSetei MitmoriPrintSettei { get; set; }

        // 出力対象切替の為、プロパティに変更してこのプロパティから出力を行う
        /// <summary>
        /// 元帳区分の汎用名称情報一覧を取得、または設定します。
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnHanyoNameRetSelvedex { get; set; }
        /// <summary>
        /// シート名一覧を格納する
        /// </summary>
        private Dictionary<long, string> sheetNameList { get; set; }

        /// <summary>
        /// アミカケをするコラム
        /// </summary>
        private int SelvedexAmikakeColumn = 255;

        /// <summary>
        /// コメントが入力されるコラム
        /// </summary>
        private string SelvedexCommentColumn = "C";

        /// <summary>
        /// 1ページの最大行数
        /// </summary>
        private int perPageMaxRow = 20;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Initializes a new instance of the <see cref="H000_010_DataOutputSyanai"/> class.
        /// </summary>
        /// <param name="win">見積作成画面クラス</param>
        public H000_010_DataOutputSyanai(E010_010_InputMitsumori win)
        {
            // Builds the XAML-defined controls (labels, radio buttons, combo boxes, text boxes).
            // Every other member reads these controls, so this call must run before any of them.
            this.InitializeComponent();

            // プロパティを初期化
            this.Win = win;
            // The panel is captured once, at construction. Every later read of BukenInfo,
            // BukenSeteiDetail and BukenSetei goes through this instance, so changing the active
            // panel afterwards does not affect this dialog.
            this.Panel = win.ActivePanel;
            // The controller is built on the same estimate window and performs every web service
            // call the dialog makes besides the general-name lookup: initial load, 内訳 and 明細
            // retrieval, and the two settings updates.
            this.ExportController = new E010_010_DataExportGyoushabetsu(this.Win);
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// ウィンドウのタイトル、ボタン、各ラベルに表記する名称を設定します。
        /// </summary>
        public override void setWindowText()
        {

            this.Title = Resource.Display.WIN_H000_050;
            // Left and right caption pairs differ only in the TXT_LEFT or TXT_RIGHT suffix
            // appended to the same resource string.
            this.lblTankaLeft.Content = Resource.Display.TXT_TANKA_KBN + Resource.Display.TXT_LEFT;
            this.lblOutTankaLeft.Content = Resource.Display.TXT_TANKA_OUTPUT + Resource.Display.TXT_LEFT;
            this.lblTankaRight.Content = Resource.Display.TXT_TANKA_KBN + Resource.Display.TXT_RIGHT;
            this.lblOutTankaRight.Content = Resource.Display.TXT_TANKA_OUTPUT + Resource.Display.TXT_RIGHT;
            this.lblSuryo0.Content = Resource.Display.TXT_SURYO_ZERO_INJI;
            this.lblComment.Content = Resource.Display.TXT_COMMENT_INJI;
            this.lblAmi.Content = Resource.Display.TXT_AMIKAKE_PRINT_SETTEI;
            // Every yes/no radio pair gets the same two captions. Which button of each pair is
            // checked is read later in ShanaiExceloutput to set the output flags.
            this.radioOutTankaLeft_ok.Content = Resource.Display.TXT_ACTION;
            this.radioOutTankaLeft_no.Content = Resource.Display.TXT_NOT_ACTION;
            this.radioOutTankaRight_ok.Content = Resource.Display.TXT_ACTION;
            this.radioOutTankaRight_no.Content = Resource.Display.TXT_NOT_ACTION;
            this.radioSuryo0_ok.Content = Resource.Display.TXT_ACTION;
            this.radioSuryo0_no.Content = Resource.Display.TXT_NOT_ACTION;
            this.radioComment_ok.Content = Resource.Display.TXT_ACTION;
            this.radioComment_no.Content = Resource.Display.TXT_NOT_ACTION;
            // checkFusenAmi later drives whether comment colour codes are written to the shading
            // column. checkCommentAmi drives whether the column letter is written there for rows
            // whose 明細 attribute is 1.
            this.checkFusenAmi.Content = Resource.Display.TXT_FUSEN_ROW;
            this.checkCommentAmi.Content = Resource.Display.TXT_COMMENT_ROW;

            // OK runs the save dialog, the export and the settings updates. Cancel only closes the
            // window.
            this.btnOk.Content = Resource.Display.BTN_OK;
            this.btn_cancel.Content = Resource.Display.BTN_CANCEL;

        }

        /// <summary>
        /// 見積書出力情報設定画面の Loaded イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void H000_010_DataOutputSyanai_Loaded(object sender, RoutedEventArgs e)
        {
            // 単価区分コンボボックス設定
            await this.setComboBox();

            // マスタデータ取得(見積書印刷設定) ⇒ 入力済地区データ取得
            Nullable<int> bukenNo = this.Panel.BukenInfo.BUKEN_NO;
            // Runs only after setComboBox has completed, so the combo boxes are already populated
            // when loadedEvent receives this window. BUKEN_NO is passed as a nullable value.
            await this.ExportController.loadedEvent(bukenNo, this);
        }

        /// <summary>
        /// ウェブサービス：汎用名称一覧取得処理を呼び出します。
        /// </summary>
        /// <returns>
        /// 処理結果（true：成功、false：失敗）
        /// </returns>
        private async Task<bool> setComboBox()
        {
            // 取得対象の区分を設定
            IList<UdtHanyoNamePrm> paramHanyo = new List<UdtHanyoNamePrm>();
            // 見積書かりだし
            paramHanyo.Add(new UdtHanyoNamePrm(1));
            // 単価区分
            paramHanyo.Add(new UdtHanyoNamePrm(1100));

            // 汎用名称マスタ取得ウェブサービスオブジェクト生成
            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();
            // Both categories, codes 1 and 1100, are requested in one call; the response is later
            // split by code.
            wsHanyoMeisho.HanyoMeishoList = paramHanyo;
            // The option code from KengenUtility is sent with the request.
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            // HTTPリクエストをサーバーに送信
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Uses the shared EsHttpClient instance and passes this window along with the request
            // object.
            HttpResponseMessage response = await httpClient.SendRequestAsync<WsHanyoMeisho>
                (this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);

            // サーバーからのレスポンスのステータスを取得
            // Z010_HanyoName.svc/GetHanyoNameList
            string svcStatus = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of the Z010 enum. Only
            // the ERROR member makes the method return false; any other status is treated as
            // success.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), svcStatus)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                // On an error status the combo boxes are left unfilled, and cmb is not called.
                return false;
            }

            // レスポンスから汎用名称マスタリストを取得
            IEnumerable<UdtHanyoNameRet> tmpHanyoNameList;
            // Deserialises the response body into the combined list for both categories.
            tmpHanyoNameList = (IEnumerable<UdtHanyoNameRet>)ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            // Only the entries for category 1 are cached in the field. This cached list, not the
            // category 1100 list, is the one cmb copies into both combo boxes.
            motoTeiKbnHanyoNameRetSelvedex = HanyoNameUtility.GetHanyoNameList(tmpHanyoNameList, 1, false);
            HanyoNameUtility.GetHanyoNameList(tmpHanyoNameList, 1100, true);

            // Must follow the assignment above, because cmb deep-copies that field.
            this.cmb();

            return true;
        }

        /// <summary>
        /// combobox処理
        /// </summary>
        private void cmb()
        {
            // The panel's 物件設定 detail rows are used to replace the display names in the copied
            // list.
            IEnumerable<UdtIOBukenSeteiDetail> BukenSeteTankakbndetail = this.Panel.BukenSeteiDetail;

            // 書出し履歴でコンボボックスを生成
            var tmpTankaKbnList = CommonUtility.DeepCopy(this.motoTeiKbnHanyoNameRetSelvedex);
            // The list is deep-copied before ReplaceHanyoNameList receives it, so whatever that
            // call changes stays off the cached field.
            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(tmpTankaKbnList, BukenSeteTankakbndetail);
            // Both combo boxes share the same list instance. The left box defaults to value 0 and
            // the right box to value 1; ShanaiExceloutput later uses the selected values as
            // MOTO_TEI_KBN filters.
            this.selectTankaLeft.ItemsSource = tmpTankaKbnList;
            this.selectTankaLeft.SelectedValue = 0;
            this.selectTankaRight.ItemsSource = tmpTankaKbnList;
            this.selectTankaRight.SelectedValue = 1;

            // The text boxes are seeded with the names of the entries whose HANYO_MEISHO_KBN is 0
            // and 1, matching the default selections. If no such entry exists, FirstOrDefault
            // yields null. These texts become the column-block headings on every sheet.
            this.txtTankaNameLeft.Text = tmpTankaKbnList
                .Where(x => x.HANYO_MEISHO_KBN == 0)
                .Select(x => x.HANYO_NM).FirstOrDefault();

            this.txtTankaNameRight.Text = tmpTankaKbnList
                .Where(x => x.HANYO_MEISHO_KBN == 1)
                .Select(x => x.HANYO_NM).FirstOrDefault();

        }
        #endregion

        #region コントロールのイベント

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private async void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // ファイルダイアログを生成
            SaveFileDialog tmpSaveFileDialog = new SaveFileDialog();
            // Only .xlsx is offered, because the export always writes an xlsx workbook copied from
            // the template.
            tmpSaveFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // ファイル名を生成
            // 物件名称１があれば物件名称１を「EXCEL ファイル」に設定
            // 物件名称１が無ければ物件名称２を「EXCEL ファイル」に設定
            string filePath = "";
            // The suggested name is BUKEN_NM_1 if it is non-empty, otherwise BUKEN_NM_2. If both
            // are empty, the name is just ".xlsx".
            if (!String.IsNullOrEmpty(this.Panel.BukenInfo.BUKEN_NM_1))
            {
                filePath = this.Panel.BukenInfo.BUKEN_NM_1;
            }
            else if (!String.IsNullOrEmpty(this.Panel.BukenInfo.BUKEN_NM_2))
            {
                filePath = this.Panel.BukenInfo.BUKEN_NM_2;
            }

            // UpdateFileNameZenkaku is applied to the full name, including the extension.
            tmpSaveFileDialog.FileName = FileUtility.UpdateFileNameZenkaku(filePath + ".xlsx");

            // ファイルダイアログを開く
            if (tmpSaveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                // If the dialog is cancelled, nothing is exported or saved and this window stays
                // open.
                return;
            }

            try
            {
                // The wait cursor and the disabled window cover the export and both update calls.
                // The finally block restores both on every exit: early returns, exceptions and the
                // normal path.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                // ウィンドウを非アクティブ
                this.IsEnabled = false;

                // 選択したファイルへ出力
                await this.ShanaiExceloutput(tmpSaveFileDialog.FileName);

                // 見積単位印刷設定更新ウェブサービス呼び出し
                if (!await this.ExportController.updateMitsumoriPrintSeteiData(
                    this.PrintSettei))
                {
                    // ShanaiExceloutput has already set the flags that these update calls send, so
                    // the order of export followed by update matters. If the print-setting update
                    // fails, the window stays open and 物件設定 is not sent.
                    return;
                }

                // 物件設定更新ウェブサービス
                if (!await this.ExportController.updateBukenSeteiListAsync(this.Panel.BukenSetei))
                {
                    // If the 物件設定 update fails, the window also stays open. The Excel file has
                    // already been written at this point.
                    return;
                }

                // The window closes only after the export and both updates have completed.
                this.Close();
            }
            finally
            {
                // Re-enabled even after Close, because this finally block runs on every path.
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without exporting or saving any settings.
            this.Close();
        }
        #endregion

        #region Excel出力処理
        /// <summary>
        /// 明細書をエクセルへ出力する
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> ShanaiExceloutput(String savePath)
        {
            XlsxCreator xlsxBook = null;
            DirectoryInfo tmpFolder = null;
            FileInfo sourceFile = null;
            FileInfo destFile = null;

            // The whole export runs inside this try block; any exception ends in the catch below
            // with a message box.
            try
            {
                // ウェブサービス：内訳検索（全内訳明細取得なし）呼び出し
                WsUchiwakeSelect uchiwakeSelect = new WsUchiwakeSelect();
                // UchiwakeNo is null and every optional data flag is false, so this request
                // retrieves the list of 内訳 and their per-category amounts for the whole 物件.
                uchiwakeSelect.BukenNo = this.Panel.BukenInfo.BUKEN_NO;
                uchiwakeSelect.UchiwakeNo = null;
                uchiwakeSelect.IsGetUchiwakeKeihi = false;
                uchiwakeSelect.IsGetUchiwakeRomu = false;
                uchiwakeSelect.IsGetGroupSimulation = false;
                WsUchiwakeData wsUchiwakeData = await this.ExportController.getUchiwakeDataAsync(uchiwakeSelect);
                // A null result is treated as a service failure. The method shows an error and
                // returns before any workbook is created, so nothing is written to the save path.
                if (wsUchiwakeData == null)
                {
                    System.Windows.MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019,
                        Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return true;
                }

                // Excelドキュメントを生成する
                xlsxBook = new XlsxCreator();

                // The template is copied into a fresh temporary directory and edited there, so the
                // template itself is never modified.
                tmpFolder = FileUtility.CreateTempDirectory();

                // テンプレートファイルのパスを取得
                sourceFile = new FileInfo(
                    Path.Combine(
                    System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location),
                    Properties.Settings.Default.TEMPLATE_PATH, "社内管理用_協力業者一覧.xlsx"));

                // The temporary copy keeps the template's file name. The later CopyTo overwrites
                // it if it already exists.
                destFile = new FileInfo(Path.Combine(tmpFolder.FullName, "社内管理用_協力業者一覧.xlsx"));

                // ファイルのコピー(テンプレートファイルから出力先のパスへファイルをコピーする)
                sourceFile.CopyTo(destFile.FullName, true);

                // 帳票ファイルを開く
                xlsxBook.OpenBook(destFile.FullName, string.Empty);

                                
                // 帳票出力
                int mototeiKbn_L = (int)this.selectTankaLeft.SelectedValue;
                // SelectedValue is unboxed to int, so an empty selection throws and lands in the
                // catch below. mototeiKbn_L and mototeiKbn_R select which MOTO_TEI_KBN rows feed
                // the left and right column blocks.
                int mototeiKbn_R = (int)this.selectTankaRight.SelectedValue;

                // ラジオボタン出力フラグをセット
                bool flgOutputRadioLeft = true;
                // Each radio-derived flag starts as true and becomes false only when its "no"
                // button is checked. If neither button of a pair is checked, the export behaves as
                // "yes".
                if (this.radioOutTankaLeft_ok.IsChecked == true)
                {
                    flgOutputRadioLeft = true;
                }
                else if (this.radioOutTankaLeft_no.IsChecked == true)
                {
                    flgOutputRadioLeft = false;
                }

                bool flgOutputRadioRight = true;
                if (this.radioOutTankaRight_ok.IsChecked == true)
                {
                    flgOutputRadioRight = true;
                }
                else if (this.radioOutTankaRight_no.IsChecked == true)
                {
                    flgOutputRadioRight = false;
                }

                // When false, 明細 rows with zero or null quantity are hidden per side on the detail
                // sheets, and their amounts are removed from the sheet totals.
                bool flgOutputRadioSuryo0 = true;
                if (this.radioSuryo0_ok.IsChecked == true)
                {
                    flgOutputRadioSuryo0 = true;
                }
                else if (this.radioSuryo0_no.IsChecked == true)
                {
                    flgOutputRadioSuryo0 = false;
                }

                // When false, 内訳 and 明細 whose attribute code is 1 are skipped entirely, including
                // their amounts.
                bool flgOutputRadioComment = true;
                if (this.radioComment_ok.IsChecked == true)
                {
                    flgOutputRadioComment = true;
                }
                else if (this.radioComment_no.IsChecked == true)
                {
                    flgOutputRadioComment = false;
                }

                // アミカケのフラグをセット
                bool selvedexCommentUcAri = true;
                // IsChecked is a nullable bool; only an explicit true enables the flag, and a null
                // state counts as false.
                if (this.checkFusenAmi.IsChecked == true)
                {
                    selvedexCommentUcAri = true;
                }
                else
                {
                    selvedexCommentUcAri = false;
                }

                // This flag controls writing the SelvedexCommentColumn letter into the shading
                // column for 明細 whose attribute code is 1.
                bool selvedexCommentUcAri_columnChange = true;
                if (this.checkCommentAmi.IsChecked == true)
                {
                    selvedexCommentUcAri_columnChange = true;
                }
                else
                {
                    selvedexCommentUcAri_columnChange = false;
                }

                // Sheet 0 of the template is the summary sheet.
                int scheetNum = 0;

                // Selects sheet 0, the summary sheet, for the writes that follow.
                xlsxBook.SheetNo = scheetNum;

                // The dictionary is rebuilt on every export. Dictionary.Add throws on a duplicate
                // key, and a second export from the same window would otherwise repeat keys.
                this.sheetNameList = new Dictionary<long, string>();
                // Key 0 records the summary sheet's name, so the duplicate-name pass also checks
                // the per-contractor names against it.
                this.sheetNameList.Add(0, xlsxBook.SheetName);


                // Column indices 3 and 8 are the quantity columns of the left and right blocks
                // (see Teishutsu_COL). Row 0 holds the category names.
                xlsxBook.Pos(3, 0).Value = this.txtTankaNameLeft.Text;
                // The right-block heading goes to the same row, in the right block's quantity
                // column.
                xlsxBook.Pos(8, 0).Value = this.txtTankaNameRight.Text;

                // Summary rows start at row index 2. The per-page counter starts at the same
                // value, so the first page takes counters 2 to 19 (18 rows) before a page break at
                // 20.
                int offsetRow = 2;
                // The counter resets to 1 after each break, so every added page holds 19 rows,
                // counters 1 to 19.
                int offsetRowPerPage = 2;

                // ページ内の行数
                int kisaiPerPageMaxRow = perPageMaxRow;

                // 最終行の番号を決めるためにカウントを足す
                int kisaiPageRowCount = perPageMaxRow;

                // The totals start at 0. The amounts of excluded 内訳 are added and then subtracted
                // again, so those rows contribute nothing. The totals are passed alongside the SUM
                // formulas.
                Nullable<decimal> totalTankaLeft = 0;
                Nullable<decimal> totalTankaRight = 0;

                foreach (UdtIOUchiwakeInf uchiwakeInf in wsUchiwakeData.UchiwakeList)
                {
                    // For each 内訳, the first detail entry that matches its number and the chosen
                    // category supplies the amount. If there is no match or the amount is null,
                    // the value is 0.
                    Nullable<decimal> kinkaLeft = 0;
                    Nullable<decimal> kinkaRight = 0;

                    // 内訳番号が無い場合
                    if (uchiwakeInf.UCHIWAKE_NO == null)
                    {
                        // This branch matches detail entries whose UCHIWAKE_NO is also null,
                        // pairing 内訳 that have no number.
                        kinkaLeft = wsUchiwakeData.UchiwakeDetailList
                            .Where(x => x.UCHIWAKE_NO == null && x.MOTO_TEI_KBN == (int)mototeiKbn_L).Select(x => x.UCHIWAKE_KG).FirstOrDefault() ?? 0;
                        kinkaRight = wsUchiwakeData.UchiwakeDetailList
                            .Where(x => x.UCHIWAKE_NO == null && x.MOTO_TEI_KBN == (int)mototeiKbn_R).Select(x => x.UCHIWAKE_KG).FirstOrDefault() ?? 0;
                    }
                    else
                    {
                        kinkaLeft = wsUchiwakeData.UchiwakeDetailList
                            .Where(x => x.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO && x.MOTO_TEI_KBN == (int)mototeiKbn_L).Select(x => x.UCHIWAKE_KG).FirstOrDefault() ?? 0;
                        kinkaRight = wsUchiwakeData.UchiwakeDetailList
                            .Where(x => x.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO && x.MOTO_TEI_KBN == (int)mototeiKbn_R).Select(x => x.UCHIWAKE_KG).FirstOrDefault() ?? 0;
                    }

                    // The amounts are added before the exclusion checks below, which subtract them
                    // again when the row is skipped.
                    totalTankaLeft = totalTankaLeft + kinkaLeft;
                    totalTankaRight = totalTankaRight + kinkaRight;

                    // 内訳属性：2排他項目
                    if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2)
                    {
                        // 内訳 with attribute 2 never appear on the summary sheet, and their amounts
                        // are removed from the totals.
                        totalTankaLeft = totalTankaLeft - kinkaLeft;
                        totalTankaRight = totalTankaRight - kinkaRight;
                        continue;
                    }

                    // 「要補足」を金額计算に含まない場合、なにもしない
                    if (!flgOutputRadioComment)
                    {
                        // coment:要補足、見積明細属性区分が1(付箋)の場合、なにもしない 
                        if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 1)
                        {
                            // With comment rows turned off, 内訳 with attribute 1 are removed in the
                            // same way as attribute 2.
                            totalTankaLeft = totalTankaLeft - kinkaLeft;
                            totalTankaRight = totalTankaRight - kinkaRight;
                            continue;
                        }
                    }

                    // The page is checked before writing. When the counter reaches 20, the current
                    // row is copied into the next 19 rows and kisaiPageRowCount grows by 19,
                    // moving the total row down one page.
                    if (offsetRowPerPage == kisaiPerPageMaxRow)
                    {
                        // テンプレートの行数+1をコピーする(1行のみPrintArea範囲外がコピーされない。botom枠線の為)
                        for (int i = 1; i < kisaiPerPageMaxRow; i++)
                        {
                            // Copies the formatting of the current row into rows offsetRow+1 to
                            // offsetRow+19.
                            xlsxBook.RowCopy(offsetRow, offsetRow + i);
                        }

                        // 頁中ページ数
                        kisaiPageRowCount = kisaiPageRowCount + kisaiPerPageMaxRow - 1;

                        // 1頁に足す行出力数
                        offsetRowPerPage = 1;
                    }

                    // Column 0 holds the contractor number and column 1 the contractor name. A
                    // null name is replaced by the TXT_NON_KYOURYOKU_GYOUSHA text.
                    xlsxBook.Pos(0, offsetRow).Value = uchiwakeInf.KYOURYOKU_GYOUSHA_NO;
                    xlsxBook.Pos(1, offsetRow).Value = uchiwakeInf.KYOURYOKU_GYOUSHA_NM == null ? Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA : uchiwakeInf.KYOURYOKU_GYOUSHA_NM;

                    // Quantity 1 and the 式 unit are written only for a non-zero amount. For a zero
                    // amount the quantity cell stays empty, and Excel treats the empty cell as 0
                    // in the product.
                    if (kinkaLeft != 0 && kinkaLeft != null)
                    {
                        xlsxBook.Pos(3, offsetRow).Value = 1;
                        xlsxBook.Pos(4, offsetRow).Value = Resource.Display.TXT_SHIKI;                      
                    }

                    // When unit prices are hidden, the price cell stays empty. The amount column
                    // still receives its formula.
                    if (flgOutputRadioLeft)
                    {
                        xlsxBook.Pos(5, offsetRow).Value = kinkaLeft;
                    }

                    // 型式、単位、単価はなしにして、金額の型だけ出力
                    String suryoColumnLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point(3, offsetRow));
                    String tankaColumnLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point(5, offsetRow));
                    // Puts a quantity × price formula in amount column 6, with kinkaLeft passed
                    // alongside it. Point2Alphabet converts the column and row position into the
                    // cell reference used in the formula.
                    xlsxBook.Pos(6, offsetRow).Func("=" + suryoColumnLeft + "*" + tankaColumnLeft, kinkaLeft);

                    // The right block repeats the left block's logic in columns 8 to 11, using the
                    // right category's amount.
                    if (kinkaRight != 0 && kinkaRight != null)
                    {
                        xlsxBook.Pos(8, offsetRow).Value = 1;
                        xlsxBook.Pos(9, offsetRow).Value = Resource.Display.TXT_SHIKI;
                    }

                    if (flgOutputRadioRight)
                    {
                        xlsxBook.Pos(10, offsetRow).Value = kinkaRight;
                    }

                    String suryoColumnRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point(8, offsetRow));
                    String tankaColumnRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point(10, offsetRow));
                    xlsxBook.Pos(11, offsetRow).Func("=" + suryoColumnRight + "*" + tankaColumnRight, kinkaRight);
                    // Both the sheet row and the per-page counter advance only when a row has
                    // actually been written.
                    offsetRow++;
                    offsetRowPerPage++;
                }

                // 1ページ目として増やす
                if (offsetRowPerPage == kisaiPerPageMaxRow)
                {
                    // テンプレートの行数+1をコピーする(1行のみPrintArea範囲外がコピーされない。botom枠線の為)
                    for (int i = 1; i < kisaiPerPageMaxRow; i++)
                    {
                        // If the last written row exactly filled the page, the total row at
                        // kisaiPageRowCount-1 would overwrite it, so one more page is added first.
                        // For example, 18 rows fill indices 2 to 19, which moves the total from
                        // row 19 to row 38.
                        xlsxBook.RowCopy(offsetRow, offsetRow + i);
                    }

                    // 頁中ページ数
                    kisaiPageRowCount = kisaiPageRowCount + kisaiPerPageMaxRow - 1;

                    // 1頁に足す行出力数
                    offsetRowPerPage = 1;
                }

                // 総合計
                xlsxBook.Pos(1, kisaiPageRowCount - 1).Value = "　　総　　合　　計";
                // The SUM range for the left amount column runs from row 1 to the row just above
                // the total row (kisaiPageRowCount-2).
                String totalTankaColumnLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_L, 1));
                String endRowNumLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_L, kisaiPageRowCount - 2));
                xlsxBook.Pos((int)Teishutsu_COL.金額_L, kisaiPageRowCount - 1).Func("=SUM(" + totalTankaColumnLeft + ":" + endRowNumLeft + ")", totalTankaLeft);

                // The right amount column, index 11, gets the same SUM over the same rows,
                // together with totalTankaRight.
                String totalTankaColumnRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_R, 1));
                String endRowNumRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_R, kisaiPageRowCount - 2));
                xlsxBook.Pos((int)Teishutsu_COL.金額_R, kisaiPageRowCount - 1).Func("=SUM(" + totalTankaColumnRight + ":" + endRowNumRight + ")", totalTankaRight);

                // The two kisaiPerPageMaxRow terms cancel, so the print area ends at row
                // kisaiPageRowCount and spans columns 0 to 12, No through 備考_R. With 17 data rows,
                // it ends at row 20.
                xlsxBook.PrintArea(0, 0, 12, kisaiPageRowCount - kisaiPerPageMaxRow + kisaiPerPageMaxRow);

                //**************************
                // シート名を設定する
                //**************************
                int sheetnameCount = 1;
                // Names are collected in UchiwakeList order under keys 1 to n, matching the sheet
                // indices used in the sheet loop below. A null name, or a name equal to the
                // placeholder, becomes the placeholder plus "_".
                foreach (UdtIOUchiwakeInf uchiwakeInf in wsUchiwakeData.UchiwakeList)
                {
                    String writeDateSheetNm = (uchiwakeInf.KYOURYOKU_GYOUSHA_NM == null || uchiwakeInf.KYOURYOKU_GYOUSHA_NM == Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA) ? Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA + "_" : uchiwakeInf.KYOURYOKU_GYOUSHA_NM;
                    // Names that CheckExcelSheetName rejects are rewritten by UpdateExcelSheetName
                    // before duplicates are resolved.
                    if (!ExcelUtility.CheckExcelSheetName(writeDateSheetNm))
                    {
                        writeDateSheetNm = ExcelUtility.UpdateExcelSheetName(writeDateSheetNm);
                    }

                    this.sheetNameList.Add(sheetnameCount, writeDateSheetNm);

                    sheetnameCount++;
                }

                // 重複チェック処理、重複文字修正処理を実施
                IDictionary<long, string> dupeCheckList = ExcelUtility.CreateExcelSheetName(this.sheetNameList, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 26);


                // シートNO
                scheetNum = 1;

                // 工事データシート処理
                foreach (UdtIOUchiwakeInf uchiwakeInf in wsUchiwakeData.UchiwakeList)
                {
                    // One 明細 request is sent per 内訳, awaited in sequence. Each request is filtered
                    // to that 内訳's number and to the same 物件.
                    WsMeisaiSelect meisaiSelect = new WsMeisaiSelect();
                    meisaiSelect.BukenNo = this.Panel.BukenInfo.BUKEN_NO;
                    meisaiSelect.UchiwakeNo = uchiwakeInf.UCHIWAKE_NO;
                    meisaiSelect.IsGetMeisaiKohi = true;
                    meisaiSelect.IsGetMeisaiIshikimono = true;
                    meisaiSelect.IsGetGroupSimulation = false;
                    meisaiSelect.IsKaiMeisai = false;
                    meisaiSelect.MeisaiNo = null;
                    meisaiSelect.IsOyaMeisaiRemove = true;
                    meisaiSelect.IsShtaMitsumoriGyosha = false;
                    meisaiSelect.IsKaiMeisaiAll = null; // ⇒ 受注区分＝1？true:null

                    // ウェブサービス：内訳明細検索
                    WsMeisaiData wsMeisaiData = await this.ExportController.getMeisaiDataFromWebAsync(meisaiSelect);
                    // A null result stops the export before the workbook is saved, so sheets
                    // already built are never written to the save path.
                    if (wsMeisaiData == null)
                    {
                        System.Windows.MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019,
                            Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return true;
                    }

                    // If the duplicate-checked dictionary is empty, the sheet copy receives an
                    // empty name.
                    string sheetName = "";
                    // ディクショナリから辞書に登録されたキーを条件に値の取得
                    if (dupeCheckList.Count > 0)
                    {
                        // scheetNum starts at 1 and steps by one per 内訳, so it matches the keys
                        // assigned when the names were collected.
                        sheetName = dupeCheckList[scheetNum];
                    }

                    // シートをコピー
                    xlsxBook.CopySheet(scheetNum , scheetNum, sheetName);
                    // Selects the new copy, so every Pos write below goes to this contractor's
                    // sheet.
                    xlsxBook.SheetNo = scheetNum;

                    // 工事データを上書き
                    xlsxBook.Pos(3, 0).Value = this.txtTankaNameLeft.Text;
                    xlsxBook.Pos(8, 0).Value = this.txtTankaNameRight.Text;
                    xlsxBook.Pos(0, 2).Value = uchiwakeInf.KYOURYOKU_GYOUSHA_NO;
                    xlsxBook.Pos(1, 2).Value = uchiwakeInf.KYOURYOKU_GYOUSHA_NM == null ? Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA : uchiwakeInf.KYOURYOKU_GYOUSHA_NM;


                    // Detail rows start at row index 4, with the counter also at 4, so the first
                    // page holds 16 rows (counters 4 to 19) before a break.
                    offsetRow = 4;
                    offsetRowPerPage = 4;

                    // ページ内の行数
                    kisaiPerPageMaxRow = perPageMaxRow;

                    // 最終行の番号を決めるためにカウントを足す
                    kisaiPageRowCount = perPageMaxRow;

                    // The sheet totals follow the same add-then-subtract pattern as the summary
                    // totals, but per 明細.
                    Nullable<decimal> totalMeisaiTankaLeft = 0;
                    Nullable<decimal> totalMeisaiTankaRight = 0;

                    foreach (var meisai in wsMeisaiData.MeisaiList)
                    {
                        string seko;
                        string tani;
                        Nullable<decimal> pTankaL;
                        string memoL;
                        string tani2;
                        Nullable<decimal> pTankaR;
                        string memoR;
                        IEnumerable<string> tekiyos;

                        // 明細属性区分が2以外の場合
                        if (meisai.MEISAI_ZOKUSEI_KBN != 2)
                        {


                            // 要補足を金額计算に含まない場合
                            if (!flgOutputRadioComment)
                            {
                                // 「comment:要補足、見積明細属性区分が1(付箋)の場合」
                                if (meisai.MEISAI_ZOKUSEI_KBN == 1)
                                {
                                    // With comment rows turned off, 明細 with attribute 1 produce no
                                    // row. Attribute 2 is skipped by the enclosing condition.
                                    continue;
                                }
                            }

                            // Page handling is the same as on the summary sheet, with the row
                            // counters reset for this sheet.
                            if (offsetRowPerPage == kisaiPerPageMaxRow)
                            {
                                // テンプレートの行数+1をコピーする(1行のみPrintArea範囲外がコピーされない。Bottom枠線の為)
                                for (int i = 1; i < kisaiPerPageMaxRow; i++)
                                {
                                    // Copies the formatting of the current row into the next 19
                                    // rows of this sheet.
                                    xlsxBook.RowCopy(offsetRow, offsetRow + i);
                                }

                                // 頁中ページ数
                                kisaiPageRowCount = kisaiPageRowCount + kisaiPerPageMaxRow - 1;

                                // 1頁に足す行出力数
                                offsetRowPerPage = 1;
                            }

                            // 明細名称
                            seko = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.MEISAI_NM).FirstOrDefault();
                            // 適用名称
                            tekiyos = wsMeisaiData.MeisaiTekiyoList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.TEKIYO_NM);
                            // 左 単位
                            tani = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.TANI_NM).FirstOrDefault();
                            // 左 単価
                            pTankaL = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.MEISAI_TN).FirstOrDefault();
                            // 左 金額
                            decimal meisaiKgL = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.MEISAI_KG).FirstOrDefault() ?? 0;
                            // Each value comes from the first MeisaiDetailList entry matching this
                            // 明細 and the left or right category. Strings and prices become null
                            // when there is no match, and amounts become 0. tekiyos stays a
                            // deferred query, so every Count, FirstOrDefault and foreach on it
                            // re-runs the filter.
                            totalMeisaiTankaLeft = totalMeisaiTankaLeft + meisaiKgL;
                            // 左 備考
                            memoL = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.MEISAI_BIKO).FirstOrDefault();
                            // 右 単位
                            tani2 = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_R).Select(x => x.TANI_NM).FirstOrDefault();
                            // 右 単価
                            pTankaR = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_R).Select(x => x.MEISAI_TN).FirstOrDefault();
                            // 右 金額
                            decimal meisaiKgR = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_R).Select(x => x.MEISAI_KG).FirstOrDefault() ?? 0;
                            // The right amount is added now and may be subtracted again by the
                            // zero-quantity check below.
                            totalMeisaiTankaRight = totalMeisaiTankaRight + meisaiKgR;
                            // 右 備考
                            memoR = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_R).Select(x => x.MEISAI_BIKO).FirstOrDefault();
                            // 左 数量
                            Nullable<decimal> suryoL = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_L).Select(x => x.MEISAI_SU).FirstOrDefault();
                            // 右 数量
                            Nullable<decimal> suryoR = wsMeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn_R).Select(x => x.MEISAI_SU).FirstOrDefault();

                            // Each side prints by default; the zero-quantity option can turn
                            // either side off independently.
                            bool printL = true;
                            bool printR = true;

                            // 数量0の無い場合は、金額を再計算する
                            if (!flgOutputRadioSuryo0)
                            {
                                // When zero-quantity output is off, a side whose quantity is 0 or
                                // null is left blank and its amount is removed from the total. For
                                // example, suryoL 0 and meisaiKgL 500 add 500 and then subtract
                                // 500. The row is still written if the right side prints.
                                if (suryoL == 0 || suryoL == null)
                                {
                                    totalMeisaiTankaLeft = totalMeisaiTankaLeft - meisaiKgL;
                                    printL = false;
                                }
                                if (suryoR == 0 || suryoR == null)
                                {
                                    totalMeisaiTankaRight = totalMeisaiTankaRight - meisaiKgR;
                                    printR = false;
                                }
                            }

                            // If neither side prints, nothing is written and neither counter
                            // advances, so the next 明細 reuses this row.
                            if (printL || printR)
                            {
                                // 名称
                                xlsxBook.Pos(1, offsetRow).Value = seko;

                                //適用名
                                xlsxBook.Pos(2, offsetRow).Value = tekiyos.FirstOrDefault();

                                // The left block uses columns 3 to 7: quantity, unit, price,
                                // amount and memo.
                                if (printL)
                                {
                                    //数量
                                    xlsxBook.Pos(3, offsetRow).Value = suryoL;

                                    // 単位
                                    xlsxBook.Pos(4, offsetRow).Value = tani;

                                    // The price cell is written only when left unit prices are
                                    // shown; the amount formula is written regardless.
                                    if (flgOutputRadioLeft)
                                    {
                                        // 単価
                                        xlsxBook.Pos(5, offsetRow).Value = pTankaL;
                                    }

                                    String suryo = ExcelUtility.Point2Alphabet(new System.Drawing.Point(3, offsetRow));
                                    String tanka = ExcelUtility.Point2Alphabet(new System.Drawing.Point(5, offsetRow));
                                    // Detail amounts use TRUNC, for example 2.5 × 1001 = 2502.5,
                                    // which shows as 2502. The summary sheet's formulas have no
                                    // TRUNC.
                                    xlsxBook.Pos(6, offsetRow).Func("=TRUNC(" + suryo + "*" + tanka + ")", meisaiKgL);

                                    // 備考
                                    xlsxBook.Pos(7, offsetRow).Value = memoL;
                                }

                                // The right block mirrors the left block in columns 8 to 12.
                                if (printR)
                                {
                                    //数量
                                    xlsxBook.Pos(8, offsetRow).Value = suryoR;

                                    // 単位
                                    xlsxBook.Pos(9, offsetRow).Value = tani2;

                                    if (flgOutputRadioRight)
                                    {
                                        // 単価
                                        xlsxBook.Pos(10, offsetRow).Value = pTankaR;
                                    }

                                    String suryo2 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(8, offsetRow));
                                    String tanka2 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(10, offsetRow));
                                    // The right block's amount formula also truncates its product,
                                    // with meisaiKgR passed alongside it.
                                    xlsxBook.Pos(11, offsetRow).Func("=TRUNC(" + suryo2 + "*" + tanka2 + ")", meisaiKgR);

                                    // 備考
                                    xlsxBook.Pos(12, offsetRow).Value = memoR;
                                }

                                // 見積明細属性区分が1(付箋)の場合、備考欄をアミカケ(L:コメント)
                                if (selvedexCommentUcAri_columnChange)
                                {
                                    // For attribute 1, the letter from SelvedexCommentColumn is
                                    // written into column index 255 of this row.
                                    if (meisai.MEISAI_ZOKUSEI_KBN == 1)
                                    {
                                        xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Str = SelvedexCommentColumn;
                                    }
                                }

                                // アミ設定情報(付箋)が「0：挿入なし」か「-1：透過」かnullの場合、備考欄を非アミカケ
                                if (selvedexCommentUcAri)
                                {
                                    // The colour codes are written to the same cell after the
                                    // letter, so the last qualifying value wins: COLOR_2 over
                                    // COLOR, and either over the letter. For example, COLOR 3 and
                                    // COLOR_2 -1 leave 3 in the cell.
                                    if (
                                         (meisai.MEISAI_COMMENT_COLOR != 0 && meisai.MEISAI_COMMENT_COLOR != -1 && meisai.MEISAI_COMMENT_COLOR != null)
                                        )
                                    {
                                        xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Value = meisai.MEISAI_COMMENT_COLOR;
                                    }
                                }

                                // アミ設定情報(コメント)が「0：挿入なし」か「-1：透過」かnullの場合、備考欄を非アミカケ
                                if (selvedexCommentUcAri)
                                {
                                    // COLOR_2 qualifies only when it is not 0, not -1 and not
                                    // null, the same rule applied to COLOR.
                                    if (
                                        (meisai.MEISAI_COMMENT_COLOR_2 != 0 && meisai.MEISAI_COMMENT_COLOR_2 != -1 && meisai.MEISAI_COMMENT_COLOR_2 != null)
                                       )
                                    {
                                        xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Value = meisai.MEISAI_COMMENT_COLOR_2;
                                    }
                                }

                                // 改行数を取得し、出力判定する
                                // 改行(「\n」)で項目を分けた後に要素数の出力のため、ー１する
                                if (tekiyos.Count() > 1)
                                {
                                    offsetRow++;
                                    offsetRowPerPage++;
                                }

                                // 改行数を取得する
                                int i = 0;

                                // 改行数分表示をおこなう
                                int k = 1;

                                // Holds the first name of a pair until its partner arrives.
                                String combineStr = "";

                                // スタックの処理
                                foreach (var tekiyo in tekiyos)
                                {
                                    // 初期処理
                                    if (k == 1)
                                    {
                                        // 行数カウント用
                                        k++;

                                        // 処理後に遡る
                                        continue;
                                    }

                                    // i counts the position within the current pair (1 or 2), and
                                    // k counts the names consumed, starting with the skipped first
                                    // name.
                                    i++;

                                    // 1ページ目として増やす
                                    if (offsetRowPerPage == kisaiPerPageMaxRow)
                                    {
                                        // テンプレートの行数+1をコピーする(1行のみPrintArea範囲外がコピーされない。botom枠線の為)
                                        for (int n = 1; n < kisaiPerPageMaxRow; n++)
                                        {
                                            // Each continuation row can also cross a page
                                            // boundary, so the same 19-row extension is applied
                                            // here.
                                            xlsxBook.RowCopy(offsetRow, offsetRow + n);
                                        }

                                        // 頁中ページ数
                                        kisaiPageRowCount = kisaiPageRowCount + kisaiPerPageMaxRow - 1;

                                        // 1頁に足す行出力数
                                        offsetRowPerPage = 1;
                                    }

                                    // 改行の２つ目の処理
                                    if (i == 1 && tekiyos.Count() - k > 0)
                                    {
                                        // 次に出力するので、情報をマージしておく
                                        combineStr = tekiyo + "\n";
                                    }
                                    // 改行の最後の処理
                                    else if (i == 1 && tekiyos.Count() - k == 0)
                                    {
                                        // A lone final name, one with no partner, is written on
                                        // its own row with a trailing newline.
                                        xlsxBook.Pos(2, offsetRow).Value = tekiyo + "\n";
                                    }
                                    // 改行の２番目の処理
                                    else if (i == 2)
                                    {
                                        // The second name of a pair is written together with the
                                        // first, on the row where the pair started.
                                        xlsxBook.Pos(2, offsetRow).Value = combineStr + tekiyo;
                                    }

                                    if (selvedexCommentUcAri_columnChange)
                                    {
                                        // 見積明細属性区分が1(付箋)の場合、備考欄をアミカケ(L:コメント)
                                        if (meisai.MEISAI_ZOKUSEI_KBN == 1)
                                        {
                                            // Continuation rows get the same shading markers as
                                            // the 明細's main row, in the same order of precedence.
                                            xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Str = SelvedexCommentColumn;
                                        }
                                    }

                                    if (selvedexCommentUcAri)
                                    {
                                        // アミ設定情報(付箋)が「0：挿入なし」か「-1：透過」かnullの場合、備考欄を非アミカケ
                                        if (
                                             (meisai.MEISAI_COMMENT_COLOR != 0 && meisai.MEISAI_COMMENT_COLOR != -1 && meisai.MEISAI_COMMENT_COLOR != null)
                                            )
                                        {
                                            // The COLOR code overwrites the letter on this
                                            // continuation row, just as it does on the main row.
                                            xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Value = meisai.MEISAI_COMMENT_COLOR;
                                        }
                                    }

                                    if (selvedexCommentUcAri)
                                    {
                                        // アミ設定情報(コメント)が「0：挿入なし」か「-1：透過」かnullの場合、備考欄を非アミカケ
                                        if (
                                            (meisai.MEISAI_COMMENT_COLOR_2 != 0 && meisai.MEISAI_COMMENT_COLOR_2 != -1 && meisai.MEISAI_COMMENT_COLOR_2 != null)
                                          )
                                        {
                                            // The COLOR_2 code is written last, so it wins over
                                            // both COLOR and the letter on this row too.
                                            xlsxBook.Pos(SelvedexAmikakeColumn, offsetRow).Value = meisai.MEISAI_COMMENT_COLOR_2;
                                        }
                                    }

                                    //最後以外の表示以外
                                    if (tekiyos.Count() - k != 0)
                                    {
                                        // 改行の場合、行を増やす
                                        if (i == 2)
                                        {
                                            // The row advances only after a pair is complete and
                                            // more names remain. The last row is advanced after
                                            // the loop.
                                            offsetRow++;
                                            offsetRowPerPage++;
                                            i = 0;
                                        }

                                        // 行数カウント
                                        k++;
                                    }
                                }

                                //idには「単価」分の値が入っているので、+1をして行を増やす
                                offsetRow++;

                                // This advance also covers 明細 with zero or one 適用名, moving to the
                                // next row.
                                offsetRowPerPage++;

                            }
                        }
                    }

                    // 1ページ目として増やす
                    if (offsetRowPerPage == kisaiPerPageMaxRow)
                    {
                        // テンプレートの行数+1をコピーする(1行のみPrintArea範囲外がコピーされない。botom枠線の為)
                        for (int i = 1; i < kisaiPerPageMaxRow; i++)
                        {
                            // This extension works as it does on the summary sheet: if the last
                            // row filled the page, the total row is pushed onto a fresh page.
                            xlsxBook.RowCopy(offsetRow, offsetRow + i);
                        }

                        // 頁中ページ数
                        kisaiPageRowCount = kisaiPageRowCount + kisaiPerPageMaxRow - 1;

                        // 1頁に足す行出力数
                        offsetRowPerPage = 1;
                    }

                    // 工種	計
                    xlsxBook.Pos(1, kisaiPageRowCount - 1).Value = uchiwakeInf.KYOURYOKU_GYOUSHA_NM == null ? Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA : uchiwakeInf.KYOURYOKU_GYOUSHA_NM;
                    // The total row repeats the contractor name and the "計" label, followed by the
                    // SUM formulas.
                    xlsxBook.Pos(2, kisaiPageRowCount - 1).Value = "計";

                    String totalMeisaiTankaColumnLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_L, 1));
                    String endMeisaiRowNumLeft = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_L, kisaiPageRowCount - 2));
                    // The SUM for left amount column 6 covers rows 1 to kisaiPageRowCount-2, using
                    // this sheet's totals.
                    xlsxBook.Pos((int)Teishutsu_COL.金額_L, kisaiPageRowCount - 1).Func("=SUM(" + totalMeisaiTankaColumnLeft + ":" + endMeisaiRowNumLeft + ")", totalMeisaiTankaLeft);

                    String totalMeisaiTankaColumnRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_R, 1));
                    String endMeisaiRowNumRight = ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)Teishutsu_COL.金額_R, kisaiPageRowCount - 2));
                    // The right amount column, index 11, gets the matching SUM, with
                    // totalMeisaiTankaRight passed alongside it.
                    xlsxBook.Pos((int)Teishutsu_COL.金額_R, kisaiPageRowCount - 1).Func("=SUM(" + totalMeisaiTankaColumnRight + ":" + endMeisaiRowNumRight + ")", totalMeisaiTankaRight);

                    // The print area ends at row kisaiPageRowCount and spans columns 0 to 12, the
                    // same as on the summary sheet.
                    xlsxBook.PrintArea(0, 0, 12, kisaiPageRowCount - kisaiPerPageMaxRow + kisaiPerPageMaxRow);

                    // 次のシートにいくようにカウントを増やす
                    scheetNum++;

                }

                // 合計行が無いシートを削除
                xlsxBook.DeleteSheet(wsUchiwakeData.UchiwakeList.Count() + 1, 0);

                // EXCEL で外されている直前で入力しているシートを選択した状態としているのを直す為
                // 一番最初のシートを選択するようにしている
                xlsxBook.SheetNo = 1;

                // 最後に「非稼動」が残るため、ここでリネームをかける
                if (xlsxBook.SheetName == Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA + "_")
                {
                    // Only sheet 1 is checked for the placeholder-plus-"_" name given at name
                    // collection. Afterwards the active sheet is set to index 0
                    // (Teishutsu_COL.No), so the file opens on the summary sheet.
                    xlsxBook.SheetName = Resource.Display.TXT_NON_KYOURYOKU_GYOUSHA;
                }

                // 「項目」シートが選択された状態とする
                xlsxBook.ActiveSheet = (int)Teishutsu_COL.No;

                // 書き込んだ数式の値を更新する
                xlsxBook.InitFormulaAnswer = true;

                // Excelドキュメントを閉じる
                xlsxBook.CloseBook(true);

                // The book is closed and disposed before RecalcExcelFile opens the temporary file
                // again.
                xlsxBook.Dispose();
                // Runs on the closed temporary copy. The result is then copied to savePath,
                // overwriting any existing file, and the temporary folder is deleted.
                BRATEFEN.Utility.ExcelUtility.RecalcExcelFile(destFile);

                // ファイルのコピー(テンプレートファイルから出力先のパスへファイルをコピーする)
                destFile.CopyTo(savePath, true);

                // 一時フォルダを削除
                tmpFolder.Delete(true);

                // PrintSeteiウェブサービスを廃止した為、レコードは「MstPrintSetei」テーブルに保存していた。
                // ここに変更フラグを立てて、テーブルに保存する処理は１つの処理で行うから。
                // 廃止せず残っている「印刷設定」、書出しで１つだけ変更されるため、をここで変更点を保存する。
                // ただ上にも書いた様に少し遠回りをして保存するようにしている。

                this.MitmoriPrintSettei.SU_ZEROGYO_INJI_FLG = flgOutputRadioSuryo0;
                // These flags are only stored on shared objects here. btnOk_Click sends them to
                // the server after this method returns.
                this.Panel.BukenSetei.COMMENT_PRINT_FLG = flgOutputRadioComment;
                this.Panel.BukenSetei.AMIKAKE_PRINT_FUSEN_FLG = selvedexCommentUcAri;
                this.Panel.BukenSetei.AMIKAKE_PRINT_COMMENT_FLG = selvedexCommentUcAri_columnChange;


                // シート作成中は「MessageBox」を表示しない様にして、ここで出力終了の「MessageBox」を表示するようにした為
                System.Windows.MessageBox.Show("出力処理が終了しました",
                                                    Resource.Display.DLG_FILE_OUT_INFO,
                                                    MessageBoxButton.OK,
                                                    MessageBoxImage.Asterisk);

                // The completion message is shown only on this path, after the file has been
                // copied.
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is shown with its full text appended, for example one from a
                // missing template or an empty combo selection. The method then returns true.
                System.Windows.MessageBox.Show(Resource.Message.EC010_012 + Resource.Message.EC010_019 + "\n" + ex,
                                                Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The method returns true on every path, including the error paths, where it has
                // already shown its own message.
                return true;
            }
        }
        #endregion

        #region 列挙体、構造体

        /// <summary>
        /// 工事書出しデータテンプレートの列
        /// </summary>
        private enum Teishutsu_COL
        {
            /// <summary>
            /// Members take values 0 to 12 in declaration order and match the column indices passed
            /// to Pos. For example, 数量_L is 3, 金額_L is 6, 数量_R is 8 and 金額_R is 11.
            /// </summary>
            No,
            名称,
            規格寸法,
            数量_L,
            単位_L,
            単価_L,
            /// <summary>
            /// Value 6 is the left amount column, which gets the product formulas and the SUM in
            /// the total row.
            /// </summary>
            金額_L,
            備考_L,
            数量_R,
            単位_R,
            単価_R,
            /// <summary>
            /// Value 11 is the right amount column, used in the same way as 金額_L.
            /// </summary>
            金額_R,
            /// <summary>
            /// Value 12 is the last column included in each PrintArea call.
            /// </summary>
            備考_R
        }
        #endregion
    }
}
