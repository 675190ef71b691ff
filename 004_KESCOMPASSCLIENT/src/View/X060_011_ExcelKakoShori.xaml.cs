/*
 * Drives a three-step Excel reshaping window whose current step (0 basic shaping, 1 layer
 * designation, 2 other) is stored in kakoInfo.ShoriType; setExcelKakoView uses that step to decide
 * which option checkboxes, buttons and grid proportions are shown. The OpenFileDialog constructor
 * copies the chosen workbook into a temp working file, reads it with XlsxCreator and fills
 * sentakuInfo with sheet and column lists. The UdtExcelKakoInfo constructor starts at step 1 from
 * saved data and opens no workbook. Each redraw goes through kakoShori.EditSpreadView with the
 * same excelCreator and the two grids, and next, back, OK and sheet changes move the step or
 * refresh sentakuInfo before redrawing. OK hides the window while the import-detail window runs,
 * and it advances only when ParamDelivary has stored an OK result.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT.Resource;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /*--*  Class    - STAR  *--*/

    /// <summary>
    /// 表計算Excel加工画面クラス
    /// </summary>
    public partial class X060_011_ExcelKakoShori : KXamRibbonWindow
    {
        #region - Enum -

        /// <summary>
        /// チェックボックスの種類
        /// </summary>
        public enum CHECKBOX_TYPE
        {
            /// <summary>
            /// 文字列空白削除
            /// </summary>
            MOJIRETSU_KUHAKU_SAKUJO = 0,

            /// <summary>
            /// 全角半角品名仕様変換
            /// </summary>
            ZENKAKU_HANKAKU_HENKAN = 1,

            /// <summary>
            /// クオーテーション削除
            /// </summary>
            QUOTATIONCHIKAN = 2,

            /// <summary>
            /// 空白行削除
            /// </summary>
            KUHAKUGYO_SAKUJO = 3,

            /// <summary>
            /// 値張り付け
            /// </summary>
            ATAIHARITSUKE = 4,

            /// <summary>
            /// 改行コード削除
            /// </summary>
            KAIGYOCODE_SAKUJO = 5,

            /// <summary>
            /// ◎未使用
            /// </summary>
            NAMETEIGI_SAKUJO = 6,

            /// <summary>
            /// Excelエラーのセルを削除
            /// </summary>
            ERRORCELL_SAKUJO = 7,

            /// <summary>
            /// 書式設定
            /// </summary>
            SHOSIKISETTEI = 8,

            /// <summary>
            /// 文字数制限
            /// </summary>
            MOJISUSEIGEN = 9,

            /// <summary>
            /// 文字抽出
            /// </summary>
            MOJICHUSHUTSU = 10,

            /// <summary>
            /// 単価空白金額入力
            /// </summary>
            TANKAKUHAKU_KINGAKUNYURYOKU = 11,

            /// <summary>
            /// 階層名称整形
            /// </summary>
            KAISOMEISHO_SEIKEI = 12,

            /// <summary>
            /// シート結合
            /// </summary>
            SHEETKETSUGO = 13,

            /// <summary>
            /// 同じ文字列の削除
            /// </summary>
            DOUITSUMOJI_SAKUJO = 14,

            /// <summary>
            /// 品名欄分割
            /// </summary>
            MEISHO_CELLBUNKATSU = 15,

            /// <summary>
            /// 規格欄分割
            /// </summary>
            KIKAKU_CELLBUNKATSU = 16,

            /// <summary>
            /// 1番空白折り返し
            /// </summary>
            ITHIBANKUHAKU_ORIKAESU = 17
        }

        /// <summary>
        /// チェックボックス単独の種類
        /// </summary>
        public enum CHECKONOFF_TYPE
        {
            /// <summary>
            /// すべて表示
            /// </summary>
            ALLROWDISP = 0
        }

        /// <summary>
        /// Excelデータ加工処理番号
        /// \\\処理の流れ///
        /// 基本整形：(0)→(1)→(2)
        /// Excelデータ加工内容編集：(1)
        /// 開層指定：(2)
        /// </summary>
        private enum SHORI_TYPE
        {
            /// <summary> 
            /// 基本整形
            /// </summary>
            KIHON = 0,

            /// <summary> 
            /// 開層指定
            /// </summary>
            KAISO = 1,

            /// <summary>
            /// その他
            /// </summary>
            ETC = 2
        }

        #endregion - Enum -

        #region - Members -

        /// <summary>
        /// 汎用名称で区別「基本整形」
        /// </summary>
        private bool kihonseikei_Flg = false;

        /// <summary>
        /// 戻るボタンを押した際に表示するための保存データ
        /// </summary>
        private UdtExcelKakoInfo sentakuInfo { get; set; }

        /// <summary>
        /// ウィンドウ画面に表示している処理内容の管理データ
        /// </summary>
        private VmExcelKakoShori kakoInfo { get; set; }

        /// <summary>
        /// 「Excel加工画面」で行う処理
        /// </summary>
        private X060_ExcelKako kakoShori { get; set; }

        /// <summary>
        /// 開層指定シート情報
        /// </summary>
        private ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo { get; set; }

        #region - ファイル情報 -

        /// <summary>
        ///  エクセル取り込みファイルダイアログ
        /// </summary>
        protected OpenFileDialog opendiag { get; set; }

        /// <summary>
        /// 作業フォルダ
        /// </summary>
        protected DirectoryInfo tmpDir { get; set; }

        /// <summary>
        /// 取込エクセルファイル
        /// </summary>
        protected FileInfo excelForPrint { get; set; }

        #endregion - ファイル情報 -

        #region - Excel情報 -

        /// <summary>
        /// Excel計算処理クラス（表計算）
        /// </summary>
        protected XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// Excel計算対象シート
        /// </summary>
        private List<string> torikomiTargetSheetList { get; set; }

        #endregion - Excel情報 -

        /// <summary>
        /// 別ウィンドウ画面の結果
        /// </summary>
        private System.Windows.Forms.DialogResult formResult { get; set; }

        #endregion - Members -

        #region - Constructors -

        /// <summary>
        /// (1)開層指定から遷移
        /// </summary>
        public X060_011_ExcelKakoShori(UdtExcelKakoInfo loadData)
        {
            // InitializeComponent runs first so that kaisoShitei and the other named controls
            // exist before DataContext and ItemsSource are set below.
            InitializeComponent();

            //戻るボタンを押した際に表示するための保存データ
            this.sentakuInfo = loadData;

            // Starts directly at step 1 (layer designation). No workbook is opened on this path,
            // so excelCreator, opendiag, excelForPrint and tmpDir stay null, and output_Click and
            // X060_011_Closing account for that.
            this.kakoInfo = new VmExcelKakoShori() { ShoriType = (int)SHORI_TYPE.KAISO };
            // kakoInfo becomes the binding source for the whole window. Its CheckList and
            // CheckOnOffList are filled later in setWindowText.
            this.DataContext = this.kakoInfo;

            //開層指定情報
            this.kaisoInfo = new ObservableCollection<VmExcelKakoKaisoShitei>();
            // kaisoInfo is the same collection that is handed to X060_ExcelKako below, so any
            // change X060_ExcelKako makes to it shows up in the kaisoShitei grid through this
            // binding.
            this.kaisoShitei.ItemsSource = this.kaisoInfo;

            //「Excel加工画面」で行う処理
            this.kakoShori = new X060_ExcelKako(sentakuInfo,
                                                this.kakoInfo,
                                                this.kaisoInfo);
        }

        /// <summary>
        /// (0)Loadボタンから遷移
        /// </summary>
        public X060_011_ExcelKakoShori(OpenFileDialog loadData)
        {
            // Builds the step-0 window, and the order matters here. makingDirectory must set
            // excelForPrint before the workbook is copied, and kakoShori is created last, only
            // after sentakuInfo has been completely filled.
            InitializeComponent();

            // On the step-0 path a fresh UdtExcelKakoInfo is filled below with the working file
            // path, the selected sheet, both column lists and the start row, and only then is
            // kakoShori built from it.
            this.sentakuInfo = new UdtExcelKakoInfo();
            this.kakoInfo = new VmExcelKakoShori() { ShoriType = (int)SHORI_TYPE.KIHON };
            this.DataContext = this.kakoInfo;

            this.kaisoInfo = new ObservableCollection<VmExcelKakoKaisoShitei>();
            this.kaisoShitei.ItemsSource = this.kaisoInfo;

            //汎用名称で区別「基本整形」
            kihonseikei_Flg = true;

            // opendiag is kept so that output_Click can pass on the file name the user picked,
            // instead of the working copy's name.
            this.opendiag = loadData; // Load

            //Excel加工画面表示前にExcel加工
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH,
                            Resource.MstFiles.FILE_MST_MAKER);
            using (var st = opendiag.OpenFile())
            {
                //Excel加工処理
                this.excelCreator = new XlsxCreator();
                // makingDirectory has just pointed excelForPrint at a path in a new temp folder,
                // named after the template file and not after the user's file. This copy writes
                // the chosen workbook to that path, and File.Copy throws if a file already exists
                // there.
                System.IO.File.Copy(opendiag.FileName, excelForPrint.FullName);
                // ReadBook opens the working copy, not the file the user picked.
                this.excelCreator.ReadBook(excelForPrint.FullName);
                // maxCell is measured on sheet 0 before the loop below moves SheetNo. The initial
                // column list therefore reflects the first sheet, which matches the SelectedIndex
                // of 0 set further down.
                this.excelCreator.SheetNo = 0;
                var maxCell = this.excelCreator.GetMaxArea();

                //保存データにDLしたファイルパス名
                sentakuInfo.DOWNLOAD_FILE_PATH = excelForPrint.FullName;

                //取り込みファイルシートListBoxの処理
                torikomiTargetSheetList = new List<string>();
                // Walks every sheet and collects its name in workbook order. Afterwards SheetNo is
                // left on the last sheet, and sheet_SelectionChanged sets it again when the user
                // picks another sheet.
                for (int i = 0; i < this.excelCreator.SheetCount; i++)
                {
                    this.excelCreator.SheetNo = i;
                    torikomiTargetSheetList.Add(this.excelCreator.SheetName);
                }
                // The list box shows sheet names in workbook order, so its SelectedIndex doubles
                // as the sheet number passed to SheetName2 and SheetNo.
                this.takeInFileSheetList.ItemsSource = torikomiTargetSheetList;
                // The handler is detached while SelectedIndex is set to 0, because
                // sheet_SelectionChanged calls kakoShori.EditSpreadView and kakoShori is not
                // created until the end of this constructor. It is reattached afterwards so that
                // later user selections rebuild the sheet and column lists.
                this.takeInFileSheetList.SelectionChanged -= new SelectionChangedEventHandler(sheet_SelectionChanged);
                this.takeInFileSheetList.SelectedIndex = 0;
                this.takeInFileSheetList.SelectionChanged += new SelectionChangedEventHandler(sheet_SelectionChanged);

                //保存データに取り込みファイルのシート省略名
                List<string> sheetlist = new List<string>();
                // SELECT_SHEET_LIST holds exactly one entry, the SheetName2 value for the selected
                // index. sheet_SelectionChanged rebuilds it the same way.
                sheetlist.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex));
                sentakuInfo.SELECT_SHEET_LIST = sheetlist;

                //保存データに書出しファイルのExcel列名
                var excelColumnList = new List<UdtExcelKakoColumnName>();
                // Adds one entry per used column, from 1 to maxCell.X, with the logical name equal
                // to the column name. For example, maxCell.X = 3 gives three entries built from
                // Int2Alphabet(1), Int2Alphabet(2) and Int2Alphabet(3). If maxCell.X is 0 or less,
                // the list stays empty.
                for (int i = 1; i <= maxCell.X; i++)
                {
                    var excelColumn = new UdtExcelKakoColumnName();
                    excelColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(i);
                    excelColumn.LOGICAL_NAME = excelColumn.COLUMN_NAME;
                    excelColumnList.Add(excelColumn);
                }
                sentakuInfo.SELECT_COLUMN_LIST = excelColumnList;

                //保存データに書出しファイルのExcel列名(開層)
                var excelColumnList2 = new List<UdtExcelKakoColumnName>();
                // This loop runs exactly once. It gives a single layer column entry for column 1,
                // whose logical name is the TXT_KAISO label rather than the column name. Unlike
                // SELECT_COLUMN_LIST, it is not rebuilt when the sheet changes.
                for (int i = 1; i <= 1; i++)
                {
                    var excelColumn = new UdtExcelKakoColumnName();
                    excelColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(i);
                    excelColumn.LOGICAL_NAME = Display.TXT_KAISO;
                    excelColumnList2.Add(excelColumn);
                }
                sentakuInfo.SELECT_COLUMN_KAISO_LIST = excelColumnList2;

                //起動行 デフォルト1
                sentakuInfo.START_ROW = 1;
            }

            //「Excel加工画面」で行う処理
            this.kakoShori = new X060_ExcelKako(sentakuInfo,
                                                this.kakoInfo,
                                                this.kaisoInfo);
        }

        #endregion - Constructors -

        /// <summary>
        /// ウィンドウラベル定義を行います。
        /// </summary>
        public override void setWindowText()
        {
            //タイトル
            this.Title = Display.WIN_X060_011;

            //処理内容ラベル
            kihonseikei.Content = Display.TXT_KIHONSEIKEI;
            kaisou.Content = Display.TXT_KAISO;
            sonota.Content = Display.TXT_OTHER;

            //処理名称ラベル
            shoriGroup.Header = Display.TXT_SHORI_NAIYO;

            //対象ファイルタイトル
            takeInFileSheet.Content = Display.TXT_TAKE_IN_FILE_SHEET;

            //アクションボタン
            this.back.Content = Display.BTN_BACK;
            this.next.Content = Display.BTN_NEXT;
            this.ok.Content = Display.BTN_OK;
            this.output.Content = Display.BTN_OUTPUT;
            this.cancel.Content = Display.BTN_CANCEL;

            #region - ファイル加工情報表示 -

            //汎用名称に準ずる(チェックボックスの種類)
            kakoInfo.CheckList = new ObservableCollection<VmExcelKakoCheckList>() {
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_MOJIRETSU_KUHAKU_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.MOJIRETSU_KUHAKU_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_ZENKAKU_HANKAKU_HENKAN, HanyoMeishoKbn = (int)CHECKBOX_TYPE.ZENKAKU_HANKAKU_HENKAN},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_QUOTATIONCHIKAN, HanyoMeishoKbn = (int)CHECKBOX_TYPE.QUOTATIONCHIKAN},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_KUHAKUGYO_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.KUHAKUGYO_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_ATAIHARITSUKE, HanyoMeishoKbn = (int)CHECKBOX_TYPE.ATAIHARITSUKE},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_KAIGYOCODE_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.KAIGYOCODE_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_NAMETEIGI_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.NAMETEIGI_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_ERRORCELL_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.ERRORCELL_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_SHOSIKISETTEI, HanyoMeishoKbn = (int)CHECKBOX_TYPE.SHOSIKISETTEI},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_MOJISUSEIGEN, HanyoMeishoKbn = (int)CHECKBOX_TYPE.MOJISUSEIGEN},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_MOJICHUSHUTSU, HanyoMeishoKbn = (int)CHECKBOX_TYPE.MOJICHUSHUTSU},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_TANKAKUHAKU_KINGAKUNYURYOKU, HanyoMeishoKbn = (int)CHECKBOX_TYPE.TANKAKUHAKU_KINGAKUNYURYOKU},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_KAISOMEISHO_SEIKEI, HanyoMeishoKbn = (int)CHECKBOX_TYPE.KAISOMEISHO_SEIKEI},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_SHEETKETSUGO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.SHEETKETSUGO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_DOUITSUMOJI_SAKUJO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.DOUITSUMOJI_SAKUJO},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_SERUBUNKATSU_MEISHO, HanyoMeishoKbn = (int)CHECKBOX_TYPE.MEISHO_CELLBUNKATSU},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_SERUBUNKATSU_KIKAKU, HanyoMeishoKbn = (int)CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU},
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.TXT_ITHIBANKUHAKU_ORIKAESU, HanyoMeishoKbn = (int)CHECKBOX_TYPE.ITHIBANKUHAKU_ORIKAESU},
            };
            // Entry positions in CheckList equal the CHECKBOX_TYPE values 0 to 17, because
            // setExcelKakoView and preview_Click index the list with the enum value cast to int.
            // Inserting or reordering entries above would make those methods show, hide or preview
            // the wrong option.
            this.checkBoxList.ItemsSource = kakoInfo.CheckList;
            // CheckOnOffList follows the same rule with CHECKONOFF_TYPE and holds only the
            // ALLROWDISP entry at index 0. setExcelKakoView makes it visible only in step 1.
            kakoInfo.CheckOnOffList = new ObservableCollection<VmExcelKakoCheckList>()
            {
                new VmExcelKakoCheckList(){IsSelected = false, HanyoName = Display.BTN_ROWALLDISP, HanyoMeishoKbn = (int)CHECKONOFF_TYPE.ALLROWDISP}
            };
            // setExcelKakoView, called at the end of this method, sets IsVisible on entries of
            // both lists by index, so both lists have to be built before that call.
            this.checkOnOffList.ItemsSource = kakoInfo.CheckOnOffList;

            #endregion - ファイル加工情報表示 -

            #region - 開層指定情報表示 -

            #region - Excel加工画面表示 -

            //開層指定情報
            kaisoShitei.Columns[0].Header = Display.TXT_KAISO;

            #endregion - Excel加工画面表示 -

            #endregion - 開層指定情報表示 -

            //処理内容表示
            setExcelKakoView(kakoInfo.ShoriType);
        }

        /// <summary>
        /// ウィンドウを表示。
        /// </summary>
        private void X060_011_Loaded(object sender, RoutedEventArgs e)
        {
            //Excel加工画面の表示
            kakoShori.EditSpreadView(excelCreator, excelkakou, kaisoShitei);
        }

        /// <summary>
        /// 取込メインメニュー「戻る」ボタン「Click」
        /// 基本整形：Loadボタンから遷移してきた時に「キャンセル」または「戻る」ボタンを押すと、一つ前の起動元に戻る
        /// 開層指定・基本整形の開層指定から遷移してきた時に「戻る」ボタンを押すと、開層指定の基本整形設定を復元して、一つ前の画面に戻る
        /// </summary>
        private void back_Click(object sender, RoutedEventArgs e)
        {
            // The step value is cast back to SHORI_TYPE. At step 0, back closes the window. At
            // steps 1 and 2 it goes back one step; for example, 2 becomes 1 and the layer
            // designation view is shown again.
            switch ((SHORI_TYPE)kakoInfo.ShoriType)
            {
                case SHORI_TYPE.KIHON:

                    this.Close();

                    break;

                case SHORI_TYPE.KAISO:
                case SHORI_TYPE.ETC:

                    //基本整形の開層指定から遷移してきた時

                    kakoInfo.ShoriType -= 1;
                    // Unlike next_Click, going back only switches which controls are visible and
                    // does not call EditSpreadView, so the grids keep the content drawn for the
                    // later step.
                    setExcelKakoView(kakoInfo.ShoriType);

                    break;
            }
        }

        /// <summary>
        /// 取込メインメニュー「次へ」ボタン「Click」
        /// 基本整形：(1)Excelデータ加工内容編集ボタン 次へ(2)開層指定で次へ(3)その他で出力　一つ後の画面に遷移
        /// 開層指定・基本整形の開層指定から遷移してきた時に「次へ」ボタンを押すと、(0)基本整形の開層指定を保存させて、ExcelKakoOptionの前の画面に遷移
        /// </summary>
        private void next_Click(object sender, RoutedEventArgs e)
        {
            // Advances from 0 to 1 or from 1 to 2 and redraws the grids for the new step. The next
            // button is visible only at step 1 (see setExcelKakoView), but the switch still
            // handles all three values.
            switch ((SHORI_TYPE)kakoInfo.ShoriType)
            {
                case SHORI_TYPE.KIHON:
                case SHORI_TYPE.KAISO:
                    //一つ後の画面に遷移
                    kakoInfo.ShoriType += 1;
                    // ShoriType is incremented before both calls, so setExcelKakoView and
                    // EditSpreadView see the new step through kakoInfo, which kakoShori was given
                    // at construction.
                    setExcelKakoView(kakoInfo.ShoriType);

                    //Excel加工画面表示
                    kakoShori.EditSpreadView(excelCreator,
                                             this.excelkakou,
                                             this.kaisoShitei);

                    break;

                case SHORI_TYPE.ETC:
                    // Step 2 is the last step, and output_Click finishes it, not next.
                    break;
            }
        }

        /// <summary>
        /// 取込メインメニュー「出力」ボタン「Click」
        /// 基本整形：(2)その他、出力ボタンで最終Excel作成
        /// </summary>
        private async void output_Click(object sender, RoutedEventArgs e)
        {
            // SafeFileName is the picked file's name without its folder, the same part that
            // Path.GetFileName extracts from the saved download path.
            string orgFileName = opendiag != null
                ? opendiag.SafeFileName
                : Path.GetFileName(sentakuInfo.DOWNLOAD_FILE_PATH);

            // The file name the user picked is passed along, and the working copy in the temp
            // folder is what gets processed. opendiag and excelForPrint are set only by the Load
            // constructor; without them the name and the working copy are taken from the saved
            // download path. The method is async but never awaits, so the window closes once
            // excelSheetSave returns.
            kakoShori.excelSheetSave(orgFileName,
                                     excelkakou,
                                     kaisoShitei,
                                     sentakuInfo,
                                     excelForPrint ?? new FileInfo(sentakuInfo.DOWNLOAD_FILE_PATH));

            this.Close();
        }

        /// <summary>
        /// 取込メインメニュー「キャンセル」ボタン「Click」
        /// 画面を閉じて戻る
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 取込メインメニュー「プレビュー」ボタン「Click」
        /// 選択している処理を表示
        /// </summary>
        private void preview_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the checklist row it belongs to. Its
            // HanyoMeishoKbn is matched against each CHECKBOX_TYPE value in turn. If no value
            // matches, preview stays null and nothing is redrawn.
            CHECKBOX_TYPE? preview = null;
            foreach (CHECKBOX_TYPE value in Enum.GetValues(typeof(CHECKBOX_TYPE)))
            {
                if (((VmExcelKakoCheckList)((Button)sender).DataContext).HanyoMeishoKbn == (int)value)
                {
                    preview = (CHECKBOX_TYPE)value;
                    break;
                }
            }

            if (preview.HasValue)
            {
                // The option is marked selected only for the duration of this EditSpreadView call
                // and is then cleared, so the grid shows the option's effect without leaving the
                // checkbox ticked. The list index comes from the enum value, which relies on
                // CheckList order.
                kakoInfo.CheckList[(int)preview].IsSelected = true;
                kakoShori.EditSpreadView(excelCreator, excelkakou, kaisoShitei);
                kakoInfo.CheckList[(int)preview].IsSelected = false;
            }
        }

        /// <summary>
        /// スクロールバーの表示切替
        /// </summary>
        private void kaisoShitei_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // Only vertical scrolling is mirrored. Scrolling kaisoShitei so that row n is at the
            // top brings row n of excelkakou to the top as well, which keeps the layer column
            // lined up with the worksheet rows. Horizontal scrolling stays independent.
            if (e.ScrollOrientation == Orientation.Vertical)
            {
                excelkakou.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// スクロールバーの表示切替
        /// </summary>
        private void excelkakou_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // Counterpart of kaisoShitei_ScrollChanged. NewValue is truncated to an int row index
            // before ShowRow.
            if (e.ScrollOrientation == Orientation.Vertical)
            {
                kaisoShitei.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// 加工処理画面表示切替
        /// </summary>
        private void setExcelKakoView(int syoriType)
        {
            // Each step sets IsVisible on all 18 CheckList entries and on the ALLROWDISP entry, so
            // the result does not depend on the previous step. Step 0 shows entries 0 to 5 and 7
            // to 11. Step 1 shows only KAISOMEISHO_SEIKEI plus the all-rows toggle. Step 2 shows
            // SHEETKETSUGO, both cell-split options and ITHIBANKUHAKU_ORIKAESU. NAMETEIGI_SAKUJO
            // and DOUITSUMOJI_SAKUJO are hidden in every step, and a value outside 0 to 2 changes
            // nothing.
            switch ((SHORI_TYPE)syoriType)
            {
                case SHORI_TYPE.KIHON:

                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJIRETSU_KUHAKU_SAKUJO].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ZENKAKU_HANKAKU_HENKAN].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.QUOTATIONCHIKAN].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KUHAKUGYO_SAKUJO].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ATAIHARITSUKE].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAIGYOCODE_SAKUJO].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ERRORCELL_SAKUJO].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHOSIKISETTEI].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJISUSEIGEN].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJICHUSHUTSU].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.TANKAKUHAKU_KINGAKUNYURYOKU].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAISOMEISHO_SEIKEI].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHEETKETSUGO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ITHIBANKUHAKU_ORIKAESU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MEISHO_CELLBUNKATSU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU].IsVisible = false;
                    kakoInfo.CheckOnOffList[(int)CHECKONOFF_TYPE.ALLROWDISP].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.NAMETEIGI_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.DOUITSUMOJI_SAKUJO].IsVisible = false;

                    // Step 0 offers only OK, which runs the import detail window; back, next and
                    // output are hidden.
                    this.back.Visibility = Visibility.Hidden;
                    this.next.Visibility = Visibility.Hidden;
                    this.ok.Visibility = Visibility.Visible;
                    this.output.Visibility = Visibility.Hidden;

                    // Star widths split the grid proportionally. 0:11:3 gives the first column no
                    // space in steps 0 and 2, while step 1 gives it 2 of 14 parts (2:9:3).
                    coldef1.Width = new GridLength(0, GridUnitType.Star);
                    coldef2.Width = new GridLength(11, GridUnitType.Star);
                    coldef3.Width = new GridLength(3, GridUnitType.Star);

                    // Likewise, listdef1 gets height only in step 1 (0.1 against 0.6). In steps 0
                    // and 2 the split is 0 against 0.7.
                    listdef1.Height = new GridLength(0, GridUnitType.Star);
                    listdef2.Height = new GridLength(0.7, GridUnitType.Star);

                    // The sheet picker appears only in step 0, so the selected sheet can be
                    // changed only before OK moves the window on.
                    takeInFileSheet.Visibility = Visibility.Visible;
                    takeInFileSheetList.Visibility = Visibility.Visible;

                    break;

                case SHORI_TYPE.KAISO:

                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAISOMEISHO_SEIKEI].IsVisible = true;
                    kakoInfo.CheckOnOffList[(int)CHECKONOFF_TYPE.ALLROWDISP].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJIRETSU_KUHAKU_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ZENKAKU_HANKAKU_HENKAN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.QUOTATIONCHIKAN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KUHAKUGYO_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ATAIHARITSUKE].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAIGYOCODE_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ERRORCELL_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHOSIKISETTEI].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJISUSEIGEN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJICHUSHUTSU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.TANKAKUHAKU_KINGAKUNYURYOKU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHEETKETSUGO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ITHIBANKUHAKU_ORIKAESU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MEISHO_CELLBUNKATSU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.NAMETEIGI_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.DOUITSUMOJI_SAKUJO].IsVisible = false;

                    // Step 1 offers only next. Its back button is hidden even though back_Click
                    // handles step 1.
                    this.back.Visibility = Visibility.Hidden;
                    this.next.Visibility = Visibility.Visible;
                    this.ok.Visibility = Visibility.Hidden;
                    this.output.Visibility = Visibility.Hidden;

                    coldef1.Width = new GridLength(2, GridUnitType.Star);
                    coldef2.Width = new GridLength(9, GridUnitType.Star);
                    coldef3.Width = new GridLength(3, GridUnitType.Star);

                    listdef1.Height = new GridLength(0.1, GridUnitType.Star);
                    listdef2.Height = new GridLength(0.6, GridUnitType.Star);

                    takeInFileSheet.Visibility = Visibility.Hidden;
                    takeInFileSheetList.Visibility = Visibility.Hidden;

                    break;

                case SHORI_TYPE.ETC:

                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHEETKETSUGO].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MEISHO_CELLBUNKATSU].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KIKAKU_CELLBUNKATSU].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ITHIBANKUHAKU_ORIKAESU].IsVisible = true;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJIRETSU_KUHAKU_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ZENKAKU_HANKAKU_HENKAN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.QUOTATIONCHIKAN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KUHAKUGYO_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ATAIHARITSUKE].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAIGYOCODE_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.ERRORCELL_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.SHOSIKISETTEI].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJISUSEIGEN].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.MOJICHUSHUTSU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.TANKAKUHAKU_KINGAKUNYURYOKU].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.KAISOMEISHO_SEIKEI].IsVisible = false;
                    kakoInfo.CheckOnOffList[(int)CHECKONOFF_TYPE.ALLROWDISP].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.NAMETEIGI_SAKUJO].IsVisible = false;
                    kakoInfo.CheckList[(int)CHECKBOX_TYPE.DOUITSUMOJI_SAKUJO].IsVisible = false;

                    // Step 2 offers back and output. output_Click passes the grids and sentakuInfo
                    // to excelSheetSave and then closes the window.
                    this.back.Visibility = Visibility.Visible;
                    this.next.Visibility = Visibility.Hidden;
                    this.ok.Visibility = Visibility.Hidden;
                    this.output.Visibility = Visibility.Visible;

                    coldef1.Width = new GridLength(0, GridUnitType.Star);
                    coldef2.Width = new GridLength(11, GridUnitType.Star);
                    coldef3.Width = new GridLength(3, GridUnitType.Star);

                    listdef1.Height = new GridLength(0, GridUnitType.Star);
                    listdef2.Height = new GridLength(0.7, GridUnitType.Star);

                    takeInFileSheet.Visibility = Visibility.Hidden;
                    takeInFileSheetList.Visibility = Visibility.Hidden;

                    break;
            }
        }

        /// <summary>
        /// ワークファイル作成ディレクトリ作成
        /// </summary>
        /// <param name="fileFormat">フォーマットディレクトリ</param>
        /// <param name="fileName">フォーマットファイル</param>
        protected void makingDirectory(string fileFormat, string fileName)
        {
            //フォーマット取得ディレクトリ
            string copyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);
            // Only the file name part of this template path is used: it becomes the name of the
            // working file inside the temp folder.
            FileInfo st = new System.IO.FileInfo(copyPath);

            // tmpDir keeps the folder returned by FileUtility.CreateTempDirectory. This method
            // only builds the excelForPrint path, and the OpenFileDialog constructor then copies
            // the workbook to it.
            var temp = FileUtility.CreateTempDirectory();
            this.tmpDir = temp;

            //ワークファイル作成ディレクトリ
            string copyTempPath = Path.Combine(tmpDir.FullName, st.Name);
            this.excelForPrint = new FileInfo(copyTempPath);
        }

        /// <summary>
        /// シート選択変更時処理
        /// </summary>
        private void sheet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //保存データに取り込みファイルのシート省略名
            List<string> sheetlist = new List<string>();
            // Rebuilds the sheet and column lists for the newly selected sheet in the same way as
            // the OpenFileDialog constructor, so sentakuInfo describes the sheet chosen in the
            // list box. SELECT_COLUMN_KAISO_LIST and START_ROW are left as they were.
            sheetlist.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex));
            sentakuInfo.SELECT_SHEET_LIST = sheetlist;

            //保存データに書出しファイルのExcel列名
            this.excelCreator.SheetNo = this.takeInFileSheetList.SelectedIndex;
            // SheetNo must be switched before GetMaxArea, because the used area is measured on the
            // current sheet. For example, a selected sheet whose maxCell.X is 5 yields five column
            // entries.
            var maxCell = this.excelCreator.GetMaxArea();
            var excelColumnList = new List<UdtExcelKakoColumnName>();
            for (int i = 1; i <= maxCell.X; i++)
            {
                var excelColumn = new UdtExcelKakoColumnName();
                excelColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(i);
                excelColumn.LOGICAL_NAME = excelColumn.COLUMN_NAME;
                excelColumnList.Add(excelColumn);
            }
            sentakuInfo.SELECT_COLUMN_LIST = excelColumnList;

            // kakoShori was constructed with the sentakuInfo reference, so the list properties set
            // above are visible to it as long as sentakuInfo has not been replaced since.
            kakoShori.EditSpreadView(excelCreator, excelkakou, kaisoShitei);
        }

        /// <summary>
        ///取込詳細画面(Excel加工)表示
        /// </summary>
        /// <param name="downloadFileName">表示ファイル</param>
        private void openWindowExcelImportDetail(String downloadFileName)
        {
            // 取込詳細画面 : Excel加工
            var window = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.EXCEL_KAKO);
            // The detail window is owned by this one, and this window is hidden while it runs.
            // Show is called again once ImportFile returns.
            window.Owner = this;
            this.Hide();

            var wsImportData = new WsImportData();
            // The same limit of 32 is passed for both column-count arguments of
            // SelectImportTarget.
            int upload_max_col_cnt = 32;

            UdtDataTorikomiSeteiPrm dataTorikomiSeteiPrm = new UdtDataTorikomiSeteiPrm();
            // The working copy's path is passed as DIRECTORY_PATH, and the second argument of
            // SelectImportTarget is null.
            dataTorikomiSeteiPrm.DIRECTORY_PATH = downloadFileName;

            window.SelectImportTarget( dataTorikomiSeteiPrm, null, upload_max_col_cnt, upload_max_col_cnt );

            // ImportFile receives a newly created WsImportData.
            window.ImportFile(wsImportData);
            this.Show();
        }

        /// <summary>
        /// 取込メインメニュー「OK」ボタン「Click」
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 取込詳細画面(Excel加工)を開く
            this.openWindowExcelImportDetail(sentakuInfo.DOWNLOAD_FILE_PATH);

            //Excel加工画面に戻る
            if (formResult == System.Windows.Forms.DialogResult.OK)
            {
                //一つ後の画面に遷移
                kakoInfo.ShoriType += 1;

                //「Excel加工画面」で行う処理
                kakoShori = new X060_ExcelKako(sentakuInfo,
                                               kakoInfo,
                                               kaisoInfo);

                // The window advances only when formResult is OK, which only ParamDelivary stores.
                // If ParamDelivary has not been called, formResult keeps its default of
                // DialogResult.None and the window stays at step 0. kakoShori has just been
                // rebuilt so that it works with the sentakuInfo that ParamDelivary may have
                // replaced.
                setExcelKakoView(kakoInfo.ShoriType);

                //Excel加工画面表示
                kakoShori.EditSpreadView(excelCreator,
                                         excelkakou,
                                         kaisoShitei);
            }
        }

        /// <summary>
        /// 処理終了通知
        /// </summary>
        /// <param name="loadData">イベント名</param>
        /// <param name="ret">データ</param>
        public void ParamDelivary(UdtExcelKakoInfo loadData, System.Windows.Forms.DialogResult ret)
        {
            // Any result is recorded for ok_Click, but sentakuInfo is replaced only on OK, so a
            // result other than OK leaves the saved data as it was.
            formResult = ret;
            if (formResult == System.Windows.Forms.DialogResult.OK)
            {
                //保存データ
                sentakuInfo = loadData;
            }
        }

        /// <summary>
        /// ウィンドウクローズ
        /// </summary>
        private void X060_011_Closing(object sender, CancelEventArgs e)
        {
            // excelCreator is set only by the OpenFileDialog constructor, so on the step-1 path
            // there is no book to close. CloseBook runs before Dispose.
            if (excelCreator != null)
            {
                excelCreator.CloseBook(true);
                excelCreator.Dispose();
            }
        }

        #region - スプレッドグリッド表示参照 -

        /// <summary>
        /// 表示モード選択「すべて表示」変更
        /// </summary>
        private void allRowDisp_Checked(object sender, RoutedEventArgs e)
        {
            // スプレッドグリッド表示参照
            kakoShori.DispKaisoRow(excelkakou, kaisoShitei);
        }

        /// <summary>
        /// 表示モード選択「すべて表示」変更
        /// </summary>
        private void allRowDisp_Unchecked(object sender, RoutedEventArgs e)
        {
            // スプレッドグリッド表示参照
            kakoShori.DispKaisoRow(excelkakou, kaisoShitei);
        }

        #endregion - スプレッドグリッド表示参照 -

        #region - スプレッドグリッド表示参照 -

        /// <summary>
        /// スプレッドグリッド表示参照
        /// </summary>
        private void CheckOnOff_Click(object sender, RoutedEventArgs e)
        {
            //スプレッドグリッド表示参照
            kakoShori.DispKaisoRow(excelkakou, kaisoShitei);
        }

        #endregion - スプレッドグリッド表示参照 -
    }

    /*--*  Class    - FINISH  *--*/
}
