/*
 * Maintains the budget item master in a grid. On load it fetches the list from the GetYosanMst
 * service, wraps it in an observable collection bound to yosanKomokuList, and watches item and
 * collection changes to raise changeFlg. The menu handlers copy, cut, paste, insert and delete
 * rows, working either on BindData or on the grid's own row and edit commands. Export writes the
 * rows to a workbook in a scratch folder, archives it and moves it to a chosen .hjm2 path; import
 * reads such a file and replaces BindData wholesale. On closing with changes, checkInput validates
 * the codes and writeYosan posts the rows that have a code to WriteYosanMst before the window
 * closes again.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

using Forms = System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_026_YosanKomokuMst.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_026_YosanKomokuMst : KXamRibbonWindow
    {
        /// <summary>
        /// Rows shown in the grid. They are built from the service list at load and replaced by a
        /// fresh collection on import, after which the handlers and ItemsSource are attached again.
        /// </summary>
        private ObservableCollection<UdtMstYosanKomoku> BindData { get; set; }

        /// <summary> 予算展開マスタ生成情報 </summary>
        private WsMstYosan yosan { get; set; }

        /// <summary>
        /// Scratch folder for export and import. It is created at the start of each operation, then
        /// deleted with its contents and reset to null in the finally block, so it exists only
        /// while one operation runs.
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary> シートタイトル 予算項目マスタ（予算項目） </summary>
        private const string SHEET_YOSAN_KOMOKU = "予算項目マスタ（予算項目）";

        /// <summary> HJMファイルフィルター </summary>
        private const string HJM_FILTER = "エクスポートデータ (*.hjm2)|*.hjm2";

        /// <summary> HJM拡張子 </summary>
        private const string HJM_EXT = ".hjm2";

        #region 列名

        /// <summary>
        /// Filled in the constructor from the property names of UdtMstYosanKomoku. The export
        /// writes these names as the header row, while the import reads cells by column position
        /// and ignores the header.
        /// </summary>
        private string UPDATE_CD_COLUM_NAME { get; set; }
        private string YOSAN_CD_COLUM_NAME { get; set; }
        private string KOMOKU_NM_COLUM_NAME { get; set; }
        private string CREATE_LOGIN_ID_COLUM_NAME { get; set; }
        private string CREATE_DT_COLUM_NAME { get; set; }
        private string CREATE_PG_COLUM_NAME { get; set; }
        private string UPDATE_LOGIN_ID_COLUM_NAME { get; set; }
        private string UPDATE_DT_COLUM_NAME { get; set; }
        private string UPDATE_PG_COLUM_NAME { get; set; }
        #endregion

        /// <summary> データ変更有無 </summary>
        private bool changeFlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_026_YosanKomokuMst()
        {
            InitializeComponent();

            // Request object reused by both service calls. getYosanList replaces it with the
            // object returned by the service, and writeYosan sends that object back with the
            // edited list.
            yosan = new WsMstYosan();

            #region 列名
            // Used only as the target of the property-name lambdas below; its values are never
            // read.
            UdtMstYosanKomoku komokuInf = new UdtMstYosanKomoku();

            UPDATE_CD_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.UPDATE_CD);
            YOSAN_CD_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.YOSAN_CD);
            KOMOKU_NM_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.KOMOKU_NM);

            CREATE_LOGIN_ID_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.CREATE_LOGIN_ID);
            CREATE_DT_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.CREATE_DT);
            CREATE_PG_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.CREATE_PG);
            UPDATE_LOGIN_ID_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.UPDATE_LOGIN_ID);
            UPDATE_DT_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.UPDATE_DT);
            UPDATE_PG_COLUM_NAME = CommonUtility.GetPropertyName(() => komokuInf.UPDATE_PG);
            #endregion
        }

        /// <summary>
        /// 画面の初期化を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void B010_026_YosanKomokuMst_Loaded(object sender, RoutedEventArgs e)
        {
            // ウィンドウタイトルとコントロールのテキストを各言語に合わせて設定
            setWindowText();

            // A false result means the fetch failed or returned no object. changeFlg is still
            // false then, so the Close below passes through the closing handler without the save
            // prompt.
            bool result = await this.InitializeSettings();

            if (!result)
            {
                MessageBox.Show(Message.EZ999_003, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                this.Close();
            }
        }

        /// <summary>
        /// [名称] setWindowText
        /// [機能] 各言語に合わせてウィンドウタイトルとコントロールを設定を行います。
        /// [引数] なし
        /// [戻値] なし
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.TXT_YOSAN_KOMOKU_MST;

            // ヘッダー
            yosanCdCol.Header = Display.TXT_CODE;
            komokuNameCol.Header = Display.TXT_KOMOKU_NM;

            // メニュー
            menuCopy.Header = Display.BTN_COPY;
            menuCut.Header = Display.BTN_CUT;
            pasteInsert.Header = Display.BTN_PASTE_INSERT;
            pasteUpdate.Header = Display.BTN_PASTE_OVERWRITE;
            menuInsert.Header = Display.BTN_ADD_ROW;
            menuDelete.Header = Display.BTN_DEL_ROW;
            menuInport.Header = Display.BTN_IMPORT;
            menuExport.Header = Display.BTN_EXPORT;

            // The second set of menu items, the ones ending in 2, receives the same texts as the
            // first set.
            menuCopy2.Header = Display.BTN_COPY;
            menuCut2.Header = Display.BTN_CUT;
            pasteInsert2.Header = Display.BTN_PASTE_INSERT;
            pasteUpdate2.Header = Display.BTN_PASTE_OVERWRITE;
            menuInsert2.Header = Display.BTN_ADD_ROW;
            menuDelete2.Header = Display.BTN_DEL_ROW;
            menuInport2.Header = Display.BTN_IMPORT;
            menuExport2.Header = Display.BTN_EXPORT;
        }

        /// <summary>
        /// [名称] InitializeSettings
        /// [機能] 初期設定を行います。
        /// [引数] なし
        /// [戻値] なし
        /// </summary>
        private async Task<bool> InitializeSettings()
        {
            // 予算項目取得
            if (!await getYosanList()) return false;

            // 更新時の入力チェック用のイベント登録
            foreach (var item in this.BindData)
            {
                // Handlers are attached only after the collection has been built, and ItemsSource
                // is set last, so filling the list at load does not set changeFlg.
                item.PropertyChanged += item_PropertyChanged;
            }
            // Rows added later by paste or insert get their property handler through
            // BindData_CollectionChanged.
            this.BindData.CollectionChanged += BindData_CollectionChanged;
            yosanKomokuList.ItemsSource = this.BindData;

            return true;
        }

        /// <summary>
        /// データ変更フラグを検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BindData_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, move, replace or reset marks the data as changed. Only items that
            // arrive through Add get the property handler, so items that come in by other actions
            // are not watched.
            changeFlg = true;
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (UdtMstYosanKomoku item in e.NewItems)
                {
                    //Bindingターゲットのコレクションアイテムの変更通知
                    item.PropertyChanged += item_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 予算項目を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getYosanList()
        {
            EsHttpClient client = EsHttpClient.Instance;

            // 共通情報を設定
            yosan.ShoriMode = 1;

            // The status is parsed with Enum.Parse against B010_GET_YOSAN_MST, and a null response
            // object counts as failure just like the Error status.
            HttpResponseMessage responseMessage = await client.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetYosanMst", yosan);
            string status = ServiceUtility.GetStatus(responseMessage);

            // エラー時
            if (B010_GET_YOSAN_MST.Error == (B010_GET_YOSAN_MST)Enum.Parse(typeof(B010_GET_YOSAN_MST), status) || ServiceUtility.GetResponseObject<WsMstYosan>(responseMessage) == null) return false;

            // Reached only when the status is not Error and the response carries an object. The
            // body is read again here, and the whole request object is replaced, including
            // YosanKomokuList.
            yosan = ServiceUtility.GetResponseObject<WsMstYosan>(responseMessage);

            // Copies the returned items into a new collection. The grid edits this collection, not
            // yosan.YosanKomokuList, until writeYosan copies it back.
            BindData = new ObservableCollection<UdtMstYosanKomoku>(yosan.YosanKomokuList);
            return true;
        }

        /// <summary>
        /// 画面が閉じる時の入力チェックを行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void B010_026_YosanKomokuMst_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                // Pushes a value that is still being edited into its bound item before changeFlg
                // and checkInput look at the data.
                yosanKomokuList.CommitCellEdit();
            }

            if (changeFlg)
            {
                // Yes saves and then closes, No closes and drops the edits, and Cancel keeps the
                // window open. When nothing has changed, the prompt is skipped and the close goes
                // ahead.
                var result = MessageBox.Show(MstMessage.QB010_001, this.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (result)
                {
                    // 「はい」ボタンをクリックした場合
                    case MessageBoxResult.Yes:
                        // If validation fails, the window stays open with the offending row
                        // already selected by checkInput.
                        if (!checkInput())
                        {
                            e.Cancel = true;
                            return;
                        }

                        // 閉じるを中断
                        e.Cancel = true;

                        // e.Cancel was set before this await because the window reads it as soon
                        // as the handler yields here. The close is therefore always stopped, and
                        // it is repeated by the Close call below only after a successful write.
                        string status = await writeYosan();
                        
                        // On an Error status the window stays open and changeFlg stays true, so a
                        // later close asks again.
                        if (B010_WRITE_YOSAN_MST.Error == (B010_WRITE_YOSAN_MST)Enum.Parse(typeof(B010_WRITE_YOSAN_MST), status))
                        {
                            MessageBox.Show(Message.EZ999_006, Display.TXT_KOSHUBETSU_YOSAN_TENKAI_MST, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        // Clearing the flag first lets the Close below re-enter this handler
                        // without a prompt, so the window really closes.
                        changeFlg = false;
                        this.Close();
                        break;

                    // 「いいえ」ボタンをクリックした場合
                    case MessageBoxResult.No:
                        // Closing proceeds without writing; whatever was edited in BindData is not
                        // sent.
                        e.Cancel = false;
                        break;

                    // 「キャンセル」ボタンをクリックした場合
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:チェックOK/false:チェックNG</returns>
        private bool checkInput()
        {
            // Runs two checks in order and stops at the first failure, selecting one offending row
            // and showing its warning. The duplicate check runs only if the blank-code check
            // passed.
            var result = true;

            // 項目名が入力され、コードが空白の場合
            var errorWhite = BindData.Select((x, index) => new { data = x, idx = index }).Where(x => !string.IsNullOrWhiteSpace(x.data.KOMOKU_NM) && string.IsNullOrWhiteSpace(x.data.YOSAN_CD)).ToArray();
            // Example: names in rows 1 and 3 with blank codes give indexes 1 and 3, and row 1 is
            // selected. A row whose code and name are both blank is not an error here.
            if (errorWhite.Any())
            {
                // エラー行にフォーカス移動
                yosanKomokuList.Select(new CellRange(errorWhite.First().idx, -1, 1, 1), SelectionType.Row);
                MessageBox.Show(MstMessage.WB010_001, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                result = false;
            }

            if (result)
            {
                // リスト内でコードの重複があった場合
                var errorKomoku = BindData.Select((x, index) => new { data = x, idx = index }).Where(x => !string.IsNullOrWhiteSpace(x.data.YOSAN_CD)).GroupBy(x => new { x.data.YOSAN_CD }).Where(x => x.Count() > 1).SelectMany(x => x).ToArray();
                // Codes are compared exactly as entered, so "A1" and "A1 " count as different.
                // Example: codes A, B, A, B in rows 0 to 3 group as A{0,2} and B{1,3}; flattened
                // in that order, Last gives row 3.
                if (errorKomoku.Any())
                {
                    yosanKomokuList.Select(new CellRange(errorKomoku.Last().idx, -1, 1, 1), SelectionType.Row);
                    MessageBox.Show(MstMessage.WB010_002, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// [名称] writeYosan
        /// [機能] 予算項目を書込みを行います。
        /// </summary>
        /// <returns>サービスステータス</returns>
        private async Task<string> writeYosan()
        {
            EsHttpClient client = EsHttpClient.Instance;

            yosan.ShoriMode = 1;
            // Rows with a blank code are dropped from the list that is sent, including rows left
            // empty by insert or paste. On the closing path, rows with a name but no code have
            // already been refused by checkInput.
            yosan.YosanKomokuList = BindData.Where(x => !string.IsNullOrWhiteSpace(x.YOSAN_CD)).ToArray();
            HttpResponseMessage responseMessage = await client.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/WriteYosanMst", yosan);
            // The raw status string is returned, and the caller parses it against
            // B010_WRITE_YOSAN_MST.
            string status = ServiceUtility.GetStatus(responseMessage);

            return status;
        }

        #region イベント
        /// <summary>
        /// メニュー[エクスポート]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuExport_Click(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!checkInput()) { return; }

            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            // Any exception inside shows EC061_001. The finally block removes the scratch folder
            // on every path, including a cancelled save dialog, and the success message appears
            // only when the try block completes.
            try
            {
                // テンプレート名
                var originFileName = Resource.MstFiles.FILE_MST_YOSAN_KOMOKU ;

                // 一時フォルダ生成
                tempDirectory = FileUtility.CreateTempDirectory();

                // 保存先を取得
                Forms.SaveFileDialog dialog = new Forms.SaveFileDialog();
                dialog.FileName = Display.TXT_YOSAN_KOMOKU_MST + HJM_EXT;
                dialog.Filter = HJM_FILTER;

                // Cancelling returns before anything is written; the folder created above is still
                // removed by finally.
                if (dialog.ShowDialog() != Forms.DialogResult.OK)
                {
                    return;
                }

                using (var xlsx = new XlsxCreator())
                {
                    // インポートファイル作成
                    xlsx.CreateBook(tempDirectory.FullName + @"\" + originFileName, 1);
                    xlsx.SheetNo = 0;

                    // Row 0 holds the column names and the data starts at row 1, which is where
                    // the import begins reading.
                    int row = 0;

                    // カラム名編集
                    xlsx.Pos(0, row).Str = YOSAN_CD_COLUM_NAME;
                    xlsx.Pos(1, row).Str = KOMOKU_NM_COLUM_NAME;

                    xlsx.Pos(2, row).Str = CREATE_LOGIN_ID_COLUM_NAME;
                    xlsx.Pos(3, row).Str = CREATE_DT_COLUM_NAME;
                    xlsx.Pos(4, row).Str = CREATE_PG_COLUM_NAME;
                    xlsx.Pos(5, row).Str = UPDATE_LOGIN_ID_COLUM_NAME;
                    xlsx.Pos(6, row).Str = UPDATE_DT_COLUM_NAME;
                    xlsx.Pos(7, row).Str = UPDATE_PG_COLUM_NAME;

                    row++;

                    foreach (UdtMstYosanKomoku komokuInf in this.BindData)
                    {
                        xlsx.Pos(0, row).Value = komokuInf.YOSAN_CD;
                        xlsx.Pos(1, row).Value = komokuInf.KOMOKU_NM;

                        xlsx.Pos(2, row).Value = komokuInf.CREATE_LOGIN_ID;
                        // Dates are written as text in the current culture's format. The import
                        // reads them back with DateTime.Parse, so both ends need matching culture
                        // settings.
                        xlsx.Pos(3, row).Value = komokuInf.CREATE_DT.ToString();
                        xlsx.Pos(4, row).Value = komokuInf.CREATE_PG;
                        xlsx.Pos(5, row).Value = komokuInf.UPDATE_LOGIN_ID;
                        xlsx.Pos(6, row).Value = komokuInf.UPDATE_DT.ToString();
                        xlsx.Pos(7, row).Value = komokuInf.UPDATE_PG;

                        row++;
                    }

                    xlsx.SheetName = SHEET_YOSAN_KOMOKU;

                    xlsx.CloseBook(true);
                }

                // The archive is created inside the scratch folder under the window title plus
                // .hjm2, then moved to the chosen path. The import unpacks it and opens the
                // workbook under the same template file name used when the book was created.
                FileInfo zipFile = new FileInfo(tempDirectory.FullName + @"\" + Display.TXT_YOSAN_KOMOKU_MST + HJM_EXT);
                FileInfo move = new FileInfo(dialog.FileName);
                FileUtility.ZipDirectory(tempDirectory, zipFile);
                if (File.Exists(move.FullName))
                {
                    move.Delete();        //すでに移動先にファイルが存在している場合は削除する
                }
                File.Move(zipFile.FullName, move.FullName);                //インポートファイルを出力先へ移動
            }
            catch
            {
                MessageBox.Show(Message.EC061_001, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                if (tempDirectory != null)
                {
                    tempDirectory.Delete(true);
                    tempDirectory = null;
                }
            }

            MessageBox.Show(Message.IK0N0_001);
        }

        /// <summary>
        /// メニュー[インポート]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuInport_Click(object sender, RoutedEventArgs e)
        {
            // Imported rows collect here first. BindData is replaced only after the whole file has
            // been read, so a failed import leaves the grid as it was.
            ObservableCollection<UdtMstYosanKomoku> tempBindData = new ObservableCollection<UdtMstYosanKomoku>();

            try
            {
                // 一時フォルダ生成
                tempDirectory = FileUtility.CreateTempDirectory();

                Forms.OpenFileDialog dialog = new Forms.OpenFileDialog();
                dialog.Title = Display.BTN_IMPORT;
                dialog.Filter = HJM_FILTER;
                dialog.FilterIndex = 1;

                if (dialog.ShowDialog() != Forms.DialogResult.OK)
                {
                    return;
                }

                FileInfo sourceFile = new FileInfo(dialog.FileName);
                // The chosen file is unpacked into the scratch folder, where the workbook is then
                // opened by its template file name.
                FileUtility.UnzipFile(sourceFile, tempDirectory);

                // Row 0 is the header row written by the export.
                int row = 1;

                using (var xlsx = new XlsxCreator())
                {
                    xlsx.OpenBook(tempDirectory.FullName + @"\" + Resource.MstFiles.FILE_MST_YOSAN_KOMOKU,"");
                    xlsx.SheetNo = 0;

                    // Reading stops at the first row whose code cell is empty, so rows after a gap
                    // are not imported. A missing or unparsable date cell raises an exception, and
                    // the whole import then fails with EC062_001.
                    while (!String.IsNullOrEmpty(xlsx.Pos(0, row).Str))
                    {
                        tempBindData.Add(new UdtMstYosanKomoku()
                        {
                            YOSAN_CD = (string)xlsx.Pos(0, row).Value,
                            KOMOKU_NM = (string)xlsx.Pos(1, row).Value,

                            CREATE_LOGIN_ID = (string)xlsx.Pos(2, row).Value,
                            CREATE_DT = DateTime.Parse(xlsx.Pos(3, row).Value.ToString()),
                            CREATE_PG = (string)xlsx.Pos(4, row).Value,
                            UPDATE_LOGIN_ID = (string)xlsx.Pos(5, row).Value,
                            UPDATE_DT = DateTime.Parse(xlsx.Pos(6, row).Value.ToString()),
                            UPDATE_PG = (string)xlsx.Pos(7, row).Value
                        });
                        row++;
                    }
                }

            }
            catch
            {
                MessageBox.Show(Message.EC062_001, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                if (tempDirectory != null)
                {
                    tempDirectory.Delete(true);
                    tempDirectory = null;
                }
            }

            // Assigning a new collection raises no CollectionChanged, so the handlers and
            // ItemsSource are set up again here and changeFlg is set explicitly at the end.
            this.BindData = tempBindData;

            // 取込データを一覧に反映
            foreach (var item in this.BindData)
            {
                item.PropertyChanged += item_PropertyChanged;
            }
            this.BindData.CollectionChanged += BindData_CollectionChanged;
            yosanKomokuList.ItemsSource = this.BindData;

            MessageBox.Show(Message.IK0N0_002);

            // データ変更フラグ
            changeFlg = true;
        }

        /// <summary>
        /// メニュー[コピー]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCopy_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            // Copies every selected range with the grid's own edit command.
            yosanKomokuList.EditCommands.Copy.Execute(yosanKomokuList.SelectedRanges);
        }

        /// <summary>
        /// メニュー[切取]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCut_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            yosanKomokuList.EditCommands.Cut.Execute(yosanKomokuList.SelectedRanges);

            // Only the first selected range is checked. When it covers whole rows (Column -1), the
            // rows emptied by the cut are also removed from the grid.
            if (yosanKomokuList.SelectedRanges[0].Column == -1)
            {
                yosanKomokuList.Rows.Remove(yosanKomokuList.SelectedRanges[0].Row, yosanKomokuList.SelectedRanges[0].RowCount);
            }
        }

        /// <summary>
        /// メニュー[貼付挿入]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            // nullチェック
            if (string.IsNullOrWhiteSpace(Clipboard.GetText()))
            {
                return;
            }

            // 現在行取得
            var row = yosanKomokuList.ActiveRowIndex;

            // クリップボードの行数取得
            var clipRow = clipRowCount();

            // Inserting at the same index each time stacks the blank rows at the active row.
            // Example: active row 4 and two clipboard lines give blank rows 4 and 5, and the old
            // row 4 moves to 6.
            for (int i = 0; i < clipRow; i++)
            {
                BindData.Insert(row, new UdtMstYosanKomoku());
            }

            // 新規行をコミット
            yosanKomokuList.Rows.CommitNew();

            //現在行から取得した分の行を選択
            yosanKomokuList.Select(new CellRange(row, -1, clipRow, 2), SelectionType.Row);
            // The selection spans the inserted rows and two columns, and the paste fills it from
            // the clipboard.
            yosanKomokuList.EditCommands.Paste.Execute(yosanKomokuList.SelectedRanges[0]);
        }

        /// <summary>
        /// メニュー[貼付上書]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            // nullチェック
            if (string.IsNullOrWhiteSpace(Clipboard.GetText()))
            {
                return;
            }

            // 最終行取得
            var lastRow = yosanKomokuList.RowCount;

            // 現在行取得
            var row = yosanKomokuList.SelectedRanges[0].Row;

            // 現在列取得
            var col = yosanKomokuList.SelectedRanges[0].Column;

            // クリップボードの行数取得
            var clipRow = clipRowCount();

            // lastRow is read once, before the loop. Example: RowCount 5, paste at row 3 with
            // three clipboard lines; i=0 tests 5<=4 and adds nothing, while i=1 and i=2 each add
            // one row, giving 7 rows.
            for (int i = 0; i < clipRow; i++)
            {
                // 貼り付けする行が最終行に達していたら行を追加
                if (lastRow <= row + i + 1)
                {
                    // The blank row goes in at the end of the list, so the rows from the paste
                    // point keep their places and are overwritten.
                    BindData.Add(new UdtMstYosanKomoku());
                }
            }

            // Only the top-left cell is selected, and the grid's paste spreads the clipboard from
            // there over the existing and added rows.
            yosanKomokuList.Select(new CellRange(row, col, 1, 1), SelectionType.Row);
            yosanKomokuList.EditCommands.Paste.Execute(yosanKomokuList.SelectedRanges);
        }

        /// <summary>
        /// メニュー[行追加]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuInsert_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            var row = yosanKomokuList.ActiveRowIndex;
            CellRange range = yosanKomokuList.SelectedRanges[0];

            // The insert point is the smaller of the active row index and the first selected row.
            if (range.Row < row)
            {
                row = range.Row;
            }

            // One blank row is inserted per selected row, each at the same index. Example: a
            // selection of rows 2 to 4 puts three blank rows at 2 to 4 and moves the old row 2 to
            // 5.
            for (int i = 0; i < range.RowCount; i++)
            {
                BindData.Insert(row, new UdtMstYosanKomoku());
            }
        }

        /// <summary>
        /// メニュー[行削除]クリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            // IsHitTestVisibleの設定または編集が行われていた場合はセル編集のキャンセルが行われない対策
            if (yosanKomokuList.EditElement != null)
            {
                yosanKomokuList.CommitCellEdit();
            }

            var lastRow = yosanKomokuList.RowCount;

            var row = yosanKomokuList.ActiveRowIndex;

            CellRange range = yosanKomokuList.SelectedRanges.First();

            // 選択行が現在行より上だった場合
            if (range.Row < row)
            {
                row = range.Row;
            }

            var rowCount = range.RowCount;

            // リスト削除
            if ((row + rowCount) >= lastRow)
            {
                // When the selection reaches the grid's last row, one row fewer is removed.
                // Example: RowCount 10 and a selection of two rows from row 8 give 8+2 >= 10, so
                // only row 8 is removed.
                rowCount = rowCount - 1;
            }

            // メッセージボックス
            var resultMessageBox = MessageBox.Show(Message.QE010_022, this.Title, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            // 「OK」ボタンをクリックした場合
            if (resultMessageBox == MessageBoxResult.OK)
            {
                // Rows are removed through the grid rather than through BindData, and only after
                // the user confirms with OK.
                yosanKomokuList.Rows.Remove(row, rowCount);
            }
        }

        #endregion

        #region Pasteメソッド

        /// <summary>
        /// クリップボードの行数取得
        /// </summary>
        /// <returns>クリップボード行数</returns>
        private int clipRowCount()
        {
            int result = 0;

            string clipText = Clipboard.GetText();

            // The text is split on Environment.NewLine and one is subtracted, which treats a
            // trailing line break as the end of the last row. Example: two lines that each end in
            // a line break split into three parts, the last one empty, giving 2; a single line
            // with no break gives 0.
            string[] spliText = clipText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            result = spliText.Count() - 1;
            return result;
        }

        #endregion

        #region リスト変更_Changeイベント

        /// <summary>
        /// データ変更フラグを検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change to any property of any watched item sets the flag; it is cleared only after
            // a successful save on closing.
            changeFlg = true;
        }
        #endregion
    }
}
