/*
 * Maintains the document master: the load handler fetches every record from the service and splits
 * it by category, pattern and line number into nested collections, which two grids edit: one for
 * the patterns of the chosen category and one for the lines of the selected pattern. Records with
 * a negative pattern number are category headers. Records with a pattern number of zero or more
 * and a negative line number are patterns, and all other records are text lines. Grid edits set
 * isUpdate, and the current category is then sent to the update service when the category changes,
 * when save is clicked, or on closing after a prompt. Excel import sends a sheet's rows to the
 * same service and reloads, and export writes the current category in the same four-column layout.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 《K0N0_010_JokenMasterMaintenance》条件マスタ保守画面
    /// モード
    /// 参照：0 書込：1 PS店参照：2
    /// </summary>
    public partial class K0N0_010_JokenMasterMaintenance : KXamRibbonWindow
    {

        #region 変数定義                
        #region 定数
        /// <summary>
        /// 文書桁数
        /// </summary>
        private const int bunshoKeta = 50;
        #endregion
        #region 列挙型
        /// <summary>
        /// 画面モード
        /// </summary>
        public enum WindowMode
        {
            READ,
            WRITE,
            REFERENCE
        }
        #endregion
        #region メンバ
        /// <summary>
        /// 画面モード
        /// </summary>
        private WindowMode myMode { get; set; }

        /// <summary>
        /// 画面上の文書種別
        /// </summary>
        private int? initKbn { get; set; }

        /// <summary>
        /// Excelファイル
        /// </summary>
        private FileInfo excelFile { get; set; }

        /// <summary>
        /// 一時ディレクトリ
        /// </summary>
        private DirectoryInfo tmpDir { get; set; }

        /// <summary>
        /// 検索ワード格納
        /// </summary>
        private string searchStr { get; set; }

        /// <summary>
        /// 文書種別一覧
        /// </summary>
        private IEnumerable<UdtHanyoBunshoRet> bunshoShubetsuList { get; set; }

        /// <summary>
        /// 文書パターン一覧
        /// </summary>
        private Dictionary<int?, ObservableCollection<UdtHanyoBunshoRet>> bunshoPatternList { get; set; }

        /// <summary>
        /// 文書詳細一覧
        /// </summary>
        private Dictionary<int?, Dictionary<int?, ObservableCollection<UdtHanyoBunshoRet>>> bunshoDetailList { get; set; }

        /// <summary>
        /// 選択行
        /// </summary>
        private int? selRow { get; set; }

        /// <summary>
        /// 選択パターン
        /// </summary>
        private int? selPtn { get; set; }

        /// <summary>
        /// 更新しているか
        /// </summary>
        private bool isUpdate { get; set; }
        #endregion
        #endregion
        #region コンストラクタ
        /// <summary>
        /// 《K0N0_010_JokenMasterMaintenance》コントラクタ
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="kbn"></param>
        public K0N0_010_JokenMasterMaintenance(WindowMode mode, int? kbn)
        {
            // The kbn argument lasts only until the load handler selects the first category and
            // overwrites initKbn with that category's number.
            InitializeComponent();
            myMode = mode;
            initKbn = kbn;

            // 更新フラグ
            isUpdate = false;
        }
        #endregion
        #region メソッド
        #region メニュー系
        /// <summary>
        /// 画面文言を設定
        /// </summary>
        public override void setWindowText()
        {
            // 条件No
            this.Title = Resource.MstDisplay.WIN_K0N0_010;
            // 文書種別
            this.categorySelect.Content = Resource.Display.TXT_SHUBETSU;
            // ホーム
            this.home.Caption = Resource.Display.MENU_HOME;
            // 上書き保存
            this.save.Caption = Resource.Display.BTN_OVERWRITE;
            // 閉じる
            this.close.Caption = Resource.Display.BTN_CLOSE;
            // メニュー
            this.ribbonMenu.Header = Resource.Display.TXT_MENU;
            // 編集
            this.editing.Caption = Resource.Display.TXT_EDIT;
            // コピー
            this.copy.Caption = Resource.Display.BTN_COPY;
            // 切り取り
            this.cut.Caption = Resource.Display.BTN_CUT;
            // 貼り付け：更新
            this.pasteUpdate.Caption = Resource.Display.BTN_PASTE;
            // 行を追加
            this.insert.Caption = Resource.Display.BTN_ADD_ROW;
            // 行を削除
            this.delete.Caption = Resource.Display.BTN_DEL_ROW;
            // インポート／エクスポート
            this.importAndExport.Caption = Resource.Display.TXT_IMPORT_EXPORT_EXCEL;
            // インポート
            this.import.Caption = Resource.Display.BTN_IMPORT_EXCEL;
            // エクスポート
            this.export.Caption = Resource.Display.BTN_EXPORT_EXCEL;
            // パターンNo
            this.patternNo.Header = Resource.MstDisplay.TXT_PATTERN;
            // パターン名
            this.patternName.Header = Resource.MstDisplay.TXT_PATTERN_NM;
            // 内容
            this.bunshoDetail.Header = Resource.MstDisplay.TXT_DETAIL;
            // インポート
            this.importFooterTxt.Text = Resource.Display.BTN_IMPORT_EXCEL;
            // エクスポート
            this.exportFooterTxt.Text = Resource.Display.BTN_EXPORT_EXCEL;
            // 行を追加
            this.insertFooter.Content = Resource.Display.BTN_ADD_ROW;
            // 行を削除
            this.deleteFooter.Content = Resource.Display.BTN_DEL_ROW;
            // 上書き保存
            this.saveFooter.Content = Resource.Display.BTN_OVERWRITE;
            // キャンセル
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region メインメソッド
        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            // The save result is not used here. On failure, isUpdate stays true, so closing the
            // window still asks about saving.
            await updateHanyoBunsho();
        }

        /// <summary>
        /// 文書マスタ　更新処理
        /// </summary>
        private async Task<bool> updateHanyoBunsho()
        {
            // 更新している場合
            if (isUpdate)
            {
                // 入力チェック
                if (!checkInputData())
                {
                    // A failed check returns before any request is sent and leaves isUpdate true,
                    // so the pending edits are kept.
                    return false;
                }

                EsHttpClient http = EsHttpClient.Instance;

                // 文書マスタの更新する一覧を取得する
                var list = getUpdateList(initKbn);

                // サービス処理を呼び出し、文書マスタを更新する
                var response = await http.SendRequestAsync(this, "K0N0_HanyoBunsho.svc/UpdateHanyoBunsho", list);

                // Enum.Parse throws if the status text is not a member name of the enum, so an
                // unexpected status ends this method with an exception and not with a dialog.
                string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

                if ((K0N0_UPD_HANYO_BUNSHO)Enum.Parse(typeof(K0N0_UPD_HANYO_BUNSHO), status) == K0N0_UPD_HANYO_BUNSHO.ERROR)
                {
                    MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // isUpdate stays true, so a later save or close tries again with the same
                    // edits.
                    return false;
                }
            }

            // 更新なし
            isUpdate = false;
            // This line is also reached when nothing was changed, so an unmodified category counts
            // as a successful save.
            return true;

        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkInputData()
        {

            // Only the pattern grid is checked, and detail lines are not validated here.
            bool result = true;

            // パターン行ループ
            int n = 0;
            // n tracks the row index of the current item, so that the focus can be moved to the
            // failing row.
            foreach (UdtHanyoBunshoRet data in pattern.ItemsSource)
            {

                // 入力チェック
                if ((data.BUNSHO_PATTERN_KBN == null) || (data.BUNSHO_PATTERN_KBN < 1))
                {
                    MessageBox.Show(Resource.MstMessage.EK0N0_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    // Only the first failing row is reported: the focus moves to its first column
                    // and the loop stops.
                    pattern.ActiveCellPosition = new CellPosition(n, 0);
                    this.pattern.Focus();
                    result = false;
                    break;
                }

                n++;
            }

            return result;
        }

        /// <summary>
        /// 閉じるボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            searchWord();
        }

        /// <summary>
        /// コピーボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copy_Click(object sender, RoutedEventArgs e)
        {
            KSpreadGrid spread = null;
            // spreadFocus is set by the two grids' GotFocus handlers and stays null until either
            // grid has had focus, so until then copy, cut, paste, add and delete do nothing.
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }
            spread.PerformCopy();
        }

        /// <summary>
        /// 切り取りボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cut_Click(object sender, RoutedEventArgs e)
        {
            KSpreadGrid spread = null;
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }
            spread.PerformCut();
        }

        /// <summary>
        /// 貼り付けボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            KSpreadGrid spread = null;
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }

            spread.PerformPaste();

        }

        /// <summary>
        /// 行を追加ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insert_Click(object sender, RoutedEventArgs e)
        {

            KSpreadGrid spread = null;
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }

            // 文書
            UdtHanyoBunshoRet row = new UdtHanyoBunshoRet();
            // Every new row takes the number of the selected category, so the row is grouped under
            // that category when it is saved.
            row.BUNSHO_SHUBETSU_KBN = ((UdtHanyoBunshoRet)categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;
            if (spreadFocus == true)
            {
                // A line number of -1 marks the row as a pattern, which is the same test the load
                // handler uses to tell patterns from text lines.
                row.LINE_NO = -1;
            }
            else
            {
                // A new text line is tied to the selected pattern so that it is saved under that
                // pattern's number. Its line number is left unset here, because getUpdateList
                // numbers the lines when the list is built.
                row.BUNSHO_PATTERN_KBN = ((UdtHanyoBunshoRet)pattern.SelectedItem).BUNSHO_PATTERN_KBN;
            }
            ((ObservableCollection<UdtHanyoBunshoRet>)spread.ItemsSource).Insert(spread.ActiveRowIndex, row);
        }

        /// <summary>
        /// 行を削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delete_Click(object sender, RoutedEventArgs e)
        {

            KSpreadGrid spread = null;
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }

            // 現在フォーカスが置かれているセルの位置を返す
            if (spread.ActiveRowIndex != spread.NewRowIndex)
            {
                ((ObservableCollection<UdtHanyoBunshoRet>)spread.ItemsSource).RemoveAt(spread.ActiveRowIndex);
                // A removed pattern's line list stays in bunshoDetailList. getUpdateList leaves it
                // out, because it only keeps lists whose key matches a pattern still in the grid.
                isUpdate = true;
                // The pattern that moves into the deleted row is shown afresh, as after a
                // category change, so no edit goes to the deleted pattern's lines.
                if (spread == pattern)
                {
                    this.selRow = null;
                    this.selPtn = null;
                    this.pattern_SelectionChanged(null, null);
                }
            }
        }

        /// <summary>
        /// インポートボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void import_Click(object sender, RoutedEventArgs e)
        {
            // ファイル選択ダイアログ表示                
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

            // Only .xlsx files are offered, because XlsxCreator reads that format.
            openFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            System.Windows.Forms.DialogResult ret = openFileDialog.ShowDialog();
            if (ret != System.Windows.Forms.DialogResult.OK)
            {
                // キャンセルの場合は処理を中断する
                return;
            }

            // 選択したファイルをオープン
            var app = new XlsxCreator();
            app.OpenBook(openFileDialog.FileName, "");
            // Only the first sheet is read, and it must use the column order that export writes:
            // category, pattern, line number, text.
            app.SheetNo = 0;

            // 文書の取得
            List<UdtHanyoBunshoRet> bunshoList = new List<UdtHanyoBunshoRet>();
            // Row 0 is skipped as the header, and rows 1 up to the sheet's last used row are read.
            // A blank or non-numeric cell in the first three columns makes int.Parse throw.
            for (int i = 1; i < app.GetMaxArea().Y + 1; i++)
            {
                // Excelファイルより値取得
                bunshoList.Add(new UdtHanyoBunshoRet
                {
                    BUNSHO_SHUBETSU_KBN = int.Parse(app.Pos(0, i).Str),
                    BUNSHO_PATTERN_KBN = int.Parse(app.Pos(1, i).Str),
                    LINE_NO = int.Parse(app.Pos(2, i).Str),
                    BUNSHO_DETAIL = app.Pos(3, i).Str,
                    BUNSHO_KETA = bunshoKeta
                });
            }

            EsHttpClient http = EsHttpClient.Instance;

            // サービス処理を呼び出し、文書マスタを一括インサートする
            var response = await http.SendRequestAsync(this, "K0N0_HanyoBunsho.svc/UpdateHanyoBunsho", bunshoList);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((K0N0_UPD_HANYO_BUNSHO)Enum.Parse(typeof(K0N0_UPD_HANYO_BUNSHO), status) == K0N0_UPD_HANYO_BUNSHO.ERROR)
            {
                // On error the grids are not reloaded and keep their current contents.
                MessageBox.Show(Resource.Message.EK0N0_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                MessageBox.Show(Resource.Message.IK0N0_002, Resource.Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // 画面を更新(先に取っておいて再検索時に選択状態にしておく)
            var upd = initKbn;
            // Edits not yet saved are dropped, because the load handler rebuilds all collections
            // from the service.
            KXamRibbonWindow_Loaded(null, null);

            // 先に取っておいた値をセットする
            this.categoryList.SelectedValue = upd;
        }

        /// <summary>
        /// エクスポートボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void export_Click(object sender, RoutedEventArgs e)
        {
            // ファイル選択ダイアログ表示                
            System.Windows.Forms.SaveFileDialog openFileDialog = new System.Windows.Forms.SaveFileDialog();

            // The save dialog offers only .xlsx files.
            openFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // The category's display text gives the default file name, the name of the temporary
            // file and the sheet name. For example, a category shown as "A" produces A.xlsx with a
            // sheet named A.
            string pathWithEnv = categoryList.Text + ".xlsx";

            openFileDialog.FileName = pathWithEnv;

            System.Windows.Forms.DialogResult ret = openFileDialog.ShowDialog();
            if (ret != System.Windows.Forms.DialogResult.OK)
            {
                // キャンセルの場合は処理を中断する
                return;
            }

            // 一時ディレクトリを取得
            DirectoryInfo output = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();

            // 一時ディレクトリのEXCELファイルを取得
            FileInfo excelFile = new FileInfo(Path.Combine(output.FullName, pathWithEnv));

            // 条件ファイルを取得したものに書き換える
            XlsxCreator app = new XlsxCreator();
            // The new book has one sheet in the 2007 xlsx format.
            app.CreateBook(excelFile.FullName, 1, xlsxVersion.ver2007);
            app.SheetName = categoryList.Text;

            // ヘッダ行
            app.Pos(0, 0).Str = "文書種別区分";
            // These headers fill row 0, which import skips, and the column order matches the one
            // import reads.
            app.Pos(1, 0).Str = "文書パターン区分";
            app.Pos(2, 0).Str = "行Ｎｏ";
            app.Pos(3, 0).Str = "文書内容";

            // 文書テーブルループ
            int num = 1;

            // 文書種別区分で一旦並び替えた後CELLに書き込む
            foreach (UdtHanyoBunshoRet data in getUpdateList(initKbn).OrderBy(x => x.BUNSHO_SHUBETSU_KBN).ThenBy(x => x.BUNSHO_PATTERN_KBN).ThenBy(x => x.LINE_NO))
            {
                // Values are written as typed values, while import reads cells as text and parses
                // them.
                app.Pos(0, num).Value = data.BUNSHO_SHUBETSU_KBN;
                app.Pos(1, num).Value = data.BUNSHO_PATTERN_KBN;
                app.Pos(2, num).Value = data.LINE_NO;
                app.Pos(3, num).Str = data.BUNSHO_DETAIL;
                num++;
            }

            app.CloseBook(true);


            try
            {
                // An existing file at the chosen path is overwritten.
                excelFile.CopyTo(openFileDialog.FileName, true);
            }
            catch
            {
                // When the copy fails, the method returns before the temporary directory is
                // deleted.
                MessageBox.Show(Resource.Message.EK0N0_001, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // 一時ディレクトリを削除する
            try
            {
                // Failure to delete the temporary directory is ignored and does not stop the
                // success dialog.
                output.Delete(true);
            }
            catch { }


            // 正常終了ダイアログ表示
            MessageBox.Show(Resource.Message.IK0N0_001, Resource.Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion

        #region 共通系イベント
        /// <summary>
        /// 検索ボックスキーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search.
            if (e.Key == Key.Return)
            {
                searchWord();
                // searchWord moves the active cell of a grid. Focus is returned to the search box
                // so that pressing Enter again continues from the match just found.
                this.searchInput.Focus();
            }
        }
        #endregion

        #region 画面個別イベント
        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {

            EsHttpClient http = EsHttpClient.Instance;

            // サービスの文書を全て取得する
            var response = await http.SendRequestAsync(this, "K0N0_HanyoBunsho.svc/GetHanyoBunshoAll");

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // ステータスが「サービス処理エラー」の場合、ダイアログでエラーメッセージを表示する
            if ((K0N0_GET_HANYO_BUNSHO)Enum.Parse(typeof(K0N0_GET_HANYO_BUNSHO), status) == K0N0_GET_HANYO_BUNSHO.ERROR)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On error the collections keep their previous contents, which are null on the
                // first load.
                return;
            }

            IEnumerable<UdtHanyoBunshoRet> retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoBunshoRet>>(response);

            // 入力エリアのマスタ　取得
            this.bunshoShubetsuList = retList.Where(x => x.BUNSHO_PATTERN_KBN < 0).OrderBy(x => x.BUNSHO_SHUBETSU_KBN).ToArray();

            // 文書表示エリア
            this.bunshoPatternList = new Dictionary<int?, ObservableCollection<UdtHanyoBunshoRet>>();
            // bunshoDetailList is keyed by category and then by pattern number, and each value is
            // the line collection bound to the detail grid.
            this.bunshoDetailList = new Dictionary<int?, Dictionary<int?, ObservableCollection<UdtHanyoBunshoRet>>>();

            foreach (var shubetsu in this.bunshoShubetsuList)
            {
                // Patterns are the records of this category with a pattern number of 0 or more and
                // a negative line number, sorted by pattern number. Records with a null pattern
                // number match neither this filter nor the header filter.
                var patternList = retList.Where(x => x.BUNSHO_SHUBETSU_KBN == shubetsu.BUNSHO_SHUBETSU_KBN && x.BUNSHO_PATTERN_KBN >= 0 && x.LINE_NO < 0).OrderBy(x => x.BUNSHO_PATTERN_KBN).ToArray();

                // The ObservableCollection built here is the same object the pattern grid binds
                // to, so rows added or deleted in the grid change this dictionary value directly.
                bunshoPatternList.Add(shubetsu.BUNSHO_SHUBETSU_KBN, new ObservableCollection<UdtHanyoBunshoRet>(patternList));

                var detailList = new Dictionary<int?, ObservableCollection<UdtHanyoBunshoRet>>();
                foreach (var pattern in patternList)
                {
                    // For example, a pattern 2 with records at line numbers 3 and 0 gets the list
                    // [0, 3]. getUpdateList later numbers that list 1 and 2.
                    var detail = retList.Where(x => x.BUNSHO_SHUBETSU_KBN == shubetsu.BUNSHO_SHUBETSU_KBN
                                    && x.BUNSHO_PATTERN_KBN == pattern.BUNSHO_PATTERN_KBN
                                    && x.LINE_NO >= 0).OrderBy(x => x.LINE_NO).ToArray();
                    // Dictionary.Add throws if two pattern records in a category share a number.
                    detailList.Add(pattern.BUNSHO_PATTERN_KBN, new ObservableCollection<UdtHanyoBunshoRet>(detail));
                }

                // Every category gets an entry, even one with no patterns, so the lookups keyed by
                // category always find a dictionary.
                this.bunshoDetailList.Add(shubetsu.BUNSHO_SHUBETSU_KBN, detailList);
            }

            this.categoryList.ItemsSource = this.bunshoShubetsuList;
            // Selecting index 0 fires categoryList_SelectionChanged, which fills the pattern grid.
            // If the service returned no category header, SelectedItem is null and the cast on the
            // next line throws.
            this.categoryList.SelectedIndex = 0;
            this.initKbn = ((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;

        }

        /// <summary>
        /// 文書区分選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void categoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // 更新していれば保存する
            await updateHanyoBunsho();

            if ((UdtHanyoBunshoRet)this.categoryList.SelectedItem == null)
            {
                // The selection can be null when the list has nothing selected, for example while
                // its items are being replaced.
                return;
            }

            // The grid is bound to the stored collection and not to a copy, so grid edits change
            // bunshoPatternList in place.
            this.pattern.ItemsSource = bunshoPatternList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN];

            // プロパティ変更イベントハンドラを取ってプラスを入れまくる
            foreach (UdtHanyoBunshoRet x in this.pattern.ItemsSource)
            {
                // Removing the handler before adding it keeps exactly one subscription per row,
                // even when a category is selected several times.
                x.PropertyChanged -= pattern_PropertyChanged;
                x.PropertyChanged += pattern_PropertyChanged;
            }

            // From here on, initKbn names the category shown, and later saves and exports use it.
            this.initKbn = ((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;

            // パターンマスタの選択行数とパターンをクリア
            this.selRow = null;
            // Clearing selRow makes pattern_SelectionChanged treat row 0 as a new selection, so
            // the detail grid is rebound for the new category.
            this.selPtn = null;
            // セルの位置を特定
            this.pattern.ActiveCellPosition = new CellPosition(0, 0);
            // 適切なパターンのみ入力欄に表示する
            this.pattern_SelectionChanged(null, null);

        }

        /// <summary>
        /// PROPERTY_CHANGED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 文書パターン区分が変更された場合だけ実施する処理
            if (e.PropertyName == "BUNSHO_PATTERN_KBN")
            {

                // cnt follows the row index, so that the row being edited is the only one left out
                // of the duplicate test.
                int cnt = 0;
                // セルループ
                foreach (UdtHanyoBunshoRet cell in this.pattern.ItemsSource)
                {
                    // 今編集してる行の場合はスキップ
                    if (cnt == this.pattern.ActiveRowIndex)
                    {
                        // The row being edited is skipped, so a row does not clash with its own
                        // new number.
                        cnt++;
                        continue;
                    }

                    // 編集した行「以外」に編集したパターンと重複する行が既に存在している場合キャンセル
                    if (cell.BUNSHO_PATTERN_KBN == ((UdtHanyoBunshoRet)sender).BUNSHO_PATTERN_KBN)
                    {
                        ((UdtHanyoBunshoRet)sender).PropertyChanged -= pattern_PropertyChanged;
                        ((UdtHanyoBunshoRet)sender).BUNSHO_PATTERN_KBN = this.selPtn;
                        ((UdtHanyoBunshoRet)sender).PropertyChanged += pattern_PropertyChanged;
                        // The handler is detached around the undo, so that writing the old number
                        // back does not run this check again. isUpdate is not set on this path.
                        return;
                    }
                    cnt++;
                }


                // 文書詳細データに対しても同様にパターン区分のキーを変更しなければならない
                // A number left by a deleted pattern is taken over, not added twice.
                this.bunshoDetailList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN]
                                [((UdtHanyoBunshoRet)sender).BUNSHO_PATTERN_KBN] = this.bunshoDetailList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN][(int)this.selPtn];
                this.bunshoDetailList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN].Remove((int)this.selPtn);
                // The row's lines now stand under its new number, which a second edit starts from.
                this.selPtn = ((UdtHanyoBunshoRet)sender).BUNSHO_PATTERN_KBN;

                // The lines shown belong to the renamed pattern, so each line gets the new pattern
                // number so that it is saved under it.
                foreach (UdtHanyoBunshoRet cell in this.detail.ItemsSource)
                {
                    cell.BUNSHO_SHUBETSU_KBN = (int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;
                    cell.BUNSHO_PATTERN_KBN = ((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN;
                }
            }
            // Every property change of a pattern row marks the category as changed, including a
            // change of its name, which skips the block above.
            isUpdate = true;
        }

        /// <summary>
        /// セル選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_SelectionChanged(object sender, EventArgs e)
        {
            // パターン区分が設定されてない場合（CELL_CHANGEなどによるフォーカス）は抜ける
            if (this.pattern.SelectedItem == null)
            {
                // With nothing selected, the detail grid keeps its last list.
                return;
            }

            // 行が変更されてない場合はスキップする
            if (this.selRow != null && this.selRow == this.pattern.ActiveRowIndex)
            {
                // Moving between cells of the same row keeps the same line list, so the grid is
                // not rebound.
                return;
            }

            // 新規行の場合は文書パターン区分をインクリメントしてカスタムコードの番号と被らせる
            if (((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN == null)
            {
                // A new pattern gets the current highest number plus one. For example, numbers 1,
                // 2 and 4 give 5. If every row is null, the number starts at 1.
                var cnt = ((IEnumerable<UdtHanyoBunshoRet>)this.pattern.ItemsSource).Max(x => x.BUNSHO_PATTERN_KBN);
                // LINQ Max over nullable ints skips nulls and gives null only when every value is
                // null.
                int? cnt2;
                if (cnt == null)
                {
                    cnt2 = 1;
                }
                else
                {
                    cnt2 = (int)cnt + 1;
                }
                ((UdtHanyoBunshoRet)this.pattern.SelectedItem).PropertyChanged -= pattern_PropertyChanged;
                ((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN = cnt2;
                // パターンごとの文書詳細リストのハッシュに新規詳細リストを作成してあげる
                // (a number left by a deleted pattern gets a new, empty list)
                bunshoDetailList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN][cnt2] = new ObservableCollection<UdtHanyoBunshoRet>();
                ((UdtHanyoBunshoRet)this.pattern.SelectedItem).PropertyChanged += pattern_PropertyChanged;
            }

            // 選択したパターンに応じた線表テーブルを表示
            this.detail.ItemsSource = bunshoDetailList[(int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN][(int)((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN];

            // セル編集時に更新フラグを立てるイベントハンドラを登録
            foreach (UdtHanyoBunshoRet pattern in detail.ItemsSource)
            {
                // The handler is added on every selection without removing an earlier one, so a
                // line can be subscribed more than once. Each call only sets isUpdate.
                pattern.PropertyChanged += new PropertyChangedEventHandler(this.detail_PropertyChanged);
            }

            // パターンマスタの選択行数を更新
            this.selRow = this.pattern.ActiveRowIndex;
            // selPtn records the number the detail grid is keyed on. pattern_PropertyChanged uses
            // it as the old key when the number is edited.
            this.selPtn = (int)((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN;
        }

        /// <summary>
        /// 明細側PROPERTY_CHANGED
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change of a line, including the renumbering done by getUpdateList,
            // marks the category as changed.
            isUpdate = true;
        }

        /// <summary>
        /// フォーカス
        /// </summary>
        public bool? spreadFocus { get; set; }

        /// <summary>
        /// 文書パターン区分フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_GotFocus(object sender, RoutedEventArgs e)
        {
            // true means the pattern grid is the target of the toolbar and search actions.
            this.spreadFocus = true;
        }

        /// <summary>
        /// 文書詳細フォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_GotFocus(object sender, RoutedEventArgs e)
        {
            // false means the detail grid is the target.
            this.spreadFocus = false;
        }


        /// <summary>
        /// 文書パターン区分　フォーカスアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_LostFocus(object sender, RoutedEventArgs e)
        {
            // Pending cell and row edits are committed when focus leaves the grid, so the bound
            // item holds the new value before a button or save reads it.
            pattern.CommitCellEdit(true);
            pattern.CommitRowEdit(true);
        }

        /// <summary>
        /// 文書詳細　フォーカスアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_LostFocus(object sender, RoutedEventArgs e)
        {
            detail.CommitCellEdit(true);
            detail.CommitRowEdit(true);
        }

        /// <summary>
        /// 文書パターン区分　行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // 行追加があった場合のみ処理を実行
            if (e.Action == CollectionChangedAction.Add)
            {
                // Every pattern row is stamped again with the category and line number -1, and not
                // only the added row, so that each row is saved as a pattern of this category.
                foreach (UdtHanyoBunshoRet spread in this.pattern.ItemsSource)
                {
                    spread.BUNSHO_SHUBETSU_KBN = (int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;
                    spread.LINE_NO = -1;
                }
                // A new row counts as a change even before anything is typed into it.
                isUpdate = true;
            }

        }

        /// <summary>
        /// 文書詳細　行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // 行追加があった場合のみ処理を実行
            if (e.Action == CollectionChangedAction.Add)
            {
                // Every line is stamped with the selected pattern's number, so that lines added
                // here are saved under that pattern.
                foreach (UdtHanyoBunshoRet spread in this.detail.ItemsSource)
                {
                    spread.BUNSHO_SHUBETSU_KBN = (int)((UdtHanyoBunshoRet)this.categoryList.SelectedItem).BUNSHO_SHUBETSU_KBN;
                    spread.BUNSHO_PATTERN_KBN = ((UdtHanyoBunshoRet)this.pattern.SelectedItem).BUNSHO_PATTERN_KBN;
                }
                isUpdate = true;
            }

        }

        /// <summary>
        /// 文書データを取得する
        /// </summary>
        /// <param name="bunshoKbn"></param>
        /// <returns></returns>
        private IEnumerable<UdtHanyoBunshoRet> getUpdateList(int? bunshoKbn)
        {

            List<UdtHanyoBunshoRet> updateList = new List<UdtHanyoBunshoRet>();

            // First throws if the category has no header record. The header is sent first, ahead
            // of its patterns and lines.
            updateList.Add(bunshoShubetsuList.Where(x => x.BUNSHO_SHUBETSU_KBN == bunshoKbn).First());

            foreach (var annotationPattern in this.bunshoPatternList[bunshoKbn])
            {
                // Every pattern row sent gets the fixed width of 50.
                annotationPattern.BUNSHO_KETA = bunshoKeta;
            }

            updateList.AddRange(this.bunshoPatternList[bunshoKbn]);

            // Only the line lists whose key matches a pattern still in the grid are sent, so the
            // lines of a deleted pattern are dropped.
            foreach (var detail in this.bunshoDetailList[bunshoKbn].Where(x => this.bunshoPatternList[bunshoKbn].Any(p => p.BUNSHO_PATTERN_KBN == x.Key)).Select(x => x.Value))
            {
                // Lines are numbered from 1 in collection order, which the user sets by inserting
                // and deleting rows. For example, lines loaded as 0, 5 and 9 are sent as 1, 2 and
                // 3.
                int lineno = 1;
                foreach (var data in detail)
                {
                    data.LINE_NO = lineno;
                    data.BUNSHO_KETA = bunshoKeta;
                    lineno++;
                }
                // The same objects the grid shows are added, so the numbers and width set above
                // stay visible in the grid afterwards.
                updateList.AddRange(detail);
            }

            return updateList;
        }

        /// <summary>
        /// 画面クローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // 更新している場合は保存確認を行う
            if (isUpdate)
            {
                // Yes saves and closes, No closes without saving, and Cancel or dismissing the
                // dialog keeps the window open.
                MessageBoxResult result = MessageBox.Show(this, Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // The close is cancelled before the await, because the Closing event has
                    // finished once this handler yields. The window is closed again only after the
                    // save succeeds.
                    e.Cancel = true;
                    if (await updateHanyoBunsho())
                    {
                        // This second Close finds isUpdate false after the save, so it closes
                        // without asking again.
                        this.Close();
                    }
                }
                else if (result != MessageBoxResult.No)
                {
                    // キャンセルの場合は閉じない
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        private void searchWord()
        {
            KSpreadGrid spread = null;
            if (spreadFocus == true)
            {
                spread = pattern;
            }
            else if (spreadFocus == false)
            {
                spread = detail;
            }
            else
            {
                return;
            }

            // 行が無い場合は処理しない
            if (spread.RowCount == 0)
            {
                // A grid without rows has no cells to search.
                return;
            }

            // The search starts after the active cell and continues in row order, then goes back
            // to the top, so it works like "find next".
            int startRow = spread.ActiveRowIndex;
            int startCol = spread.ActiveColumnIndex;

            // 現在セルの次から末尾まで検索
            for (int row = startRow; row < spread.RowCount; row++)
            {
                int firstCol = 0;
                if (row == startRow)
                {
                    // The first pass starts one column to the right of the active cell in the
                    // starting row and from column 0 in every later row.
                    firstCol = startCol + 1;
                }
                else
                {
                    firstCol = 0;
                }

                for (int col = firstCol; col < spread.ColumnCount; col++)
                {
                    if (spread.Rows[row].Cells[col].Value != null)
                    {
                        string value = spread.Rows[row].Cells[col].Value.ToString();
                        // The match is case-sensitive and looks for a substring. An empty search
                        // text matches the first non-empty cell found.
                        if (value.Contains(this.searchInput.Text))
                        {
                            spread.ActiveCellPosition = new CellPosition(row, col);
                            // The active cell is moved to the end of its row and then back to the
                            // match, so it ends on the matching cell.
                            spread.NavigationCommands.MoveToLastInCurrentRow.Execute(null);
                            spread.ActiveCellPosition = new CellPosition(row, col);
                            return;
                        }
                    }
                }
            }

            // 先頭から現在セルまで検索
            for (int row = 0; row <= startRow; row++)
            {
                int lastCol = 0;
                if (row == startRow)
                {
                    // In the wrap-around pass, the starting row is searched only up to the column
                    // before the active cell. The active cell itself is looked at by neither pass.
                    lastCol = startCol;
                }
                else
                {
                    lastCol = spread.ColumnCount;
                }

                for (int col = 0; col < lastCol; col++)
                {
                    if (spread.Rows[row].Cells[col].Value != null)
                    {
                        string value = spread.Rows[row].Cells[col].Value.ToString();
                        if (value.Contains(this.searchInput.Text))
                        {
                            spread.ActiveCellPosition = new CellPosition(row, col);
                            // The wrap-around pass moves to the start of the row before returning
                            // to the match.
                            spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                            spread.ActiveCellPosition = new CellPosition(row, col);
                            return;
                        }
                    }
                }
            }
        }
        #endregion


        #endregion
    }
}
