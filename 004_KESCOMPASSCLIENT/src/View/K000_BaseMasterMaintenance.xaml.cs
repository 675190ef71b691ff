/*
 * Abstract base window for master-table maintenance screens: it wires ribbon, footer, keyboard and
 * close events to abstract hooks that each subclass implements for its own grid and data. On load,
 * CheckWindowMode applies the permission mode passed to the constructor, and GetMasterData then
 * fills the screen. Edits set updateMasterFlg. Save, export and window closing all call
 * CommitMstData or check that flag, then call UpdateMasterData, then GetMasterData, then
 * refreshMasterFlg, which clears the flag and the undo/redo lists. Excel import and export create
 * a new XlsxCreator each time. They close it and delete tmpDir afterwards, so tmpDir (and
 * excelForPrint for export) must be set by then, for example through makingDirectory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K000_BaseMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public abstract partial class K000_BaseMasterMaintenance : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public const int HIDDEN_COLUMN_COUNT = 6;

        public const int INCREMENTAL_WIDTH = 20;

        #region enum

        /// <summary>
        /// ウィンドウの状態管理
        /// </summary>
        public enum WindowMode
        {
            /// <summary>
            /// READ mode binds only Ctrl+F and disables every editing, saving and import control.
            /// </summary>
            READ,
            /// <summary>
            /// WRITE mode binds Ctrl+S, Ctrl+F, Ctrl+Z and Ctrl+Y and starts with clean flags.
            /// </summary>
            WRITE,
            /// <summary>
            /// REFERENCE mode is like READ but also disables Excel export.
            /// </summary>
            REFERENCE
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 状態管理
        /// </summary>
        protected WindowMode myMode
        {
            // Set once in the constructor and read by CheckWindowMode when the window loads.
            get;
            set;
        }

        /// <summary>
        /// 出力ファイル
        /// </summary>
        protected FileInfo excelForPrint
        {
            // Working file inside tmpDir, set by makingDirectory; exportMasterData copies it to
            // the path the user chose.
            get;
            set;
        }

        /// <summary>
        /// 一時ディレクトリ
        /// </summary>
        protected DirectoryInfo tmpDir
        {
            // Per-operation working directory; import and export delete it recursively when they
            // finish.
            get;
            set;
        }

        /// <summary>
        /// Excel作成オブジェクト
        /// </summary>
        protected XlsxCreator excelCreator
        {
            // Replaced by a new instance at the start of every import and export, and closed at
            // the end of each.
            get;
            set;
        }

        /// <summary>
        /// Excelのインポート
        /// </summary>
        protected OpenFileDialog opendiag
        {
            // Created in the constructor and limited to .xlsx files.
            get;
            set;
        }

        /// <summary>
        /// Excelのエクスポート用
        /// </summary>
        protected SaveFileDialog savediag
        {
            get;
            set;
        }

        /// <summary>
        /// 検索文字
        /// </summary>
        protected string SearchMoji
        {
            get;
            set;
        }

        /// <summary>
        /// マスタに変更があったかどうか
        /// </summary>
        protected bool updateMasterFlg
        {
            // Dirty flag; save, export and closing read it to decide whether to prompt or send
            // updates, and refreshMasterFlg resets it.
            get;
            set;
        }

        /// <summary>
        /// undoリスト
        /// </summary>
        protected ArrayList UndoList
        {
            // Undo snapshots with the newest at index 0, limited to maxCapacity entries by
            // MyUndoPush.
            get;
            set;
        }

        /// <summary>
        /// redoリスト
        /// </summary>
        protected ArrayList RedoList
        {
            get;
            set;
        }

        /// <summary>
        /// undoフラグ
        /// </summary>
        protected bool undoFlg
        {
            // Becomes true once MyUndoPush has dropped the oldest snapshot to make room, and is
            // reset by refreshMasterFlg.
            get;
            set;
        }

        /// <summary>
        /// Accumulated text that MakingClipBord last placed on the clipboard.
        /// </summary>
        protected string CopyObj { get; set; }

        #endregion

        #region フィールド

        //UndoRedo配列最大値
        private int maxCapacity = 10;

        #endregion

        #region イベント処理

        /// <summary>
        /// ウィンドウload
        /// </summary>
        private void K000_BaseMasterMaintenance_Loaded(object sender, RoutedEventArgs e)
        {
            // The mode is applied first, so shortcuts and disabled buttons are in place, and WRITE
            // flags cleared, before the data appears.
            CheckWindowMode();
            GetMasterData();
        }

        /// <summary>
        /// 上書保存イベント
        /// </summary>
        public async void save_Click(object sender, RoutedEventArgs e)
        {
            // Pending grid input is committed before the dirty flag is read, so an edit still in
            // progress is not missed.
            CommitMstData();

            // マスタ更新フラグが変更されていない時
            if (!this.updateMasterFlg)
            {
                // With no changes, no request is sent and no message is shown.
                return;
            }

            // Only success is handled here; a failed update shows nothing from this method and
            // leaves the flags set.
            if (await UpdateMasterData())
            {
                MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                this.GetMasterData();
                // The refresh runs after the reload, so the undo/redo history from before the save
                // is discarded.
                refreshMasterFlg();
            }
        }

        #region 編集タブ

        /// <summary>
        /// コピーイベント
        /// </summary>
        protected abstract void copy_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 切り取りイベント
        /// </summary>
        protected abstract void cut_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 行挿入イベント
        /// </summary>
        protected void insert_Click(object sender, RoutedEventArgs e)
        {
            // MakingUndoList runs before the row is added, so what it records reflects the grid
            // before the change.
            MakingUndoList();
            AddRowMasterSpread();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 貼り付け(上書き)イベント
        /// </summary>
        protected abstract void pasteUpdate_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 貼り付け(追加)イベント
        /// </summary>
        protected abstract void pasteInsert_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 行削除イベント
        /// </summary>
        protected void delete_Click(object sender, RoutedEventArgs e)
        {
            // Same order as insert: the undo record is made before the rows are removed.
            MakingUndoList();
            DeleteRowMasterSpread();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すイベント
        /// </summary>
        public void undo_Click(object sender, RoutedEventArgs e)
        {
            UndoMasterData();
        }

        /// <summary>
        /// やり直しイベント
        /// </summary>
        public void redo_Click(object sender, RoutedEventArgs e)
        {
            RedoMasterData();
        }

        #endregion

        #region データタブ

        /// <summary>
        /// ソートイベント
        /// </summary>
        private void sort_Click(object sender, RoutedEventArgs e)
        {
            SortMasterData();
        }

        /// <summary>
        /// フィルタイベント
        /// </summary>
        private void filter_Click(object sender, RoutedEventArgs e)
        {
            FilterMasterData();
        }

        #endregion

        #region エックセル入出力タブ

        /// <summary>
        /// Excelのインポートイベント
        /// </summary>
        protected void import_Click(object sender, RoutedEventArgs e)
        {
            // Unlike export, import does not check for unsaved edits before starting.
            importMasterData();
        }

        /// <summary>
        /// Excelのエクスポートイベント
        /// </summary>
        protected async void export_Click(object sender, RoutedEventArgs e)
        {
            // マスタ更新があった場合
            if (this.updateMasterFlg)
            {
                // OK saves first and then exports; Cancel abandons the export entirely.
                if (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    bool _ret = await UpdateMasterData();
                    // 更新失敗だった場合
                    if (!_ret)
                    {
                        MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        // A failed save stops the export so that the file is not produced while
                        // the save has failed.
                        return;
                    }

                    MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                    // After the save, the reload and refresh leave a clean state for the export
                    // below.
                    GetMasterData();
                    refreshMasterFlg();
                }
                else
                {
                    return;
                }
            }

            exportMasterData();
        }

        #endregion

        #region 検索

        //検索ボタン
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // An empty search box shows a prompt instead of searching.
            if (!string.IsNullOrEmpty(this.searchInput.Text))
            {
                SearchMasterData();
            }
            else
            {
                MessageBox.Show(MstMessage.IK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        //テキストボックス上でEnterが押下された時
        private void searchInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter reuses the button handler, and focus goes back to the box so repeated
                // Enter presses step through the matches.
                search_Click(search, new RoutedEventArgs());
                this.searchInput.Focus();
            }
        }

        #endregion

        #region フッターボタン

        //インポートボタン
        private async void importMasterData()
        {
            try
            {
                // ShowDialog returns bool?; Cancel gives false, so nothing is created or cleaned
                // up in that case.
                var _dialogResult = opendiag.ShowDialog();
                if (_dialogResult.Value)
                {
                    excelCreator = new XlsxCreator();

                    // The subclass reads the chosen file; on true the grid is reloaded and the
                    // undo history cleared.
                    if (await ImportMasterDataMain())
                    {
                        MessageBox.Show(MstMessage.IK000_002, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                        GetMasterData();
                        refreshMasterFlg();
                    }
                    else
                    {
                        MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // Cleanup runs after both the success and the failure message.
                    excelCreator.CloseBook(true);
                    excelCreator.Dispose();
                    tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // Any exception shows the same import error; the nested try swallows cleanup
                // failures such as a tmpDir that was never set.
                MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    excelCreator.CloseBook(true);
                    excelCreator.Dispose();
                    tmpDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// エクスポートダイアログ
        /// </summary>
        private void exportMasterData()
        {
            try
            {
                var _dialogResult = savediag.ShowDialog();
                // GetValueOrDefault is false for both a null and a false result, so only OK
                // continues.
                if (_dialogResult.GetValueOrDefault() && _dialogResult.HasValue)
                {
                    excelCreator = new XlsxCreator();

                    // On false, no success message is shown, yet the book is still closed and the
                    // working file still copied.
                    if (ExportMasterDataMain())
                    {
                        MessageBox.Show(MstMessage.IK000_003, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                    // The book is closed before File.Copy reads excelForPrint.
                    excelCreator.CloseBook(true);
                    // The third argument overwrites any existing file at the chosen path.
                    File.Copy(excelForPrint.FullName, savediag.FileName, true);
                    tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // Cleanup failures inside the catch are ignored, so only this single error message
                // is shown.
                MessageBox.Show(MstMessage.EK000_004, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    excelCreator.CloseBook(true);
                    tmpDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// ディレクトリの作成
        /// </summary>
        /// <param name="fileFormat">大区分</param>
        /// <param name="fileName">ファイル名</param>
        protected virtual void makingDirectory(string fileFormat, string fileName)
        {
            // 帳票のファイルまでのパス設定
            string _sourcePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);
            //ファイルパス
            FileInfo _sourceFileInfo = new FileInfo(_sourcePath);

            //作業用ディレクトリの作成（複数起動およびネットワークドライブ対応）
            //複数起動は同一ファイル名で別ファイルを出力しようとした際に、ファイル使用中エラーとなるので、
            //複数起動対応のため、作業用ディレクトリにGUIDのディレクトリを作成している。

            //作業用ディレクトリ作成
            DirectoryInfo _TempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
            // Each call replaces tmpDir, so only the latest working directory is deleted by import
            // or export.
            this.tmpDir = _TempDirectory;

            //ディレクトリまで含めたパス(作業用パス + ファイル名)
            string _TempPath = Path.Combine(this.tmpDir.FullName, _sourceFileInfo.Name);
            // Only the template's file name is kept, e.g. fileName "A.xlsx" gives excelForPrint =
            // <tmpDir>\A.xlsx. The template is not copied here.
            this.excelForPrint = new FileInfo(_TempPath);
        }

        #endregion

        #region ダウンロード

        /// <summary>
        /// マスタ情報一覧を取得する。
        /// </summary>
        /// <param name="kbnMeiList;">区分名情報のリスト</param>
        protected async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> kbnMeiList)
        {
            // 送信データの設定
            var _wsDataHanyo = new WsHanyoMeisho();
            // The request carries the list of category parameters together with the user's option
            // code.
            _wsDataHanyo.HanyoMeishoList = kbnMeiList;
            _wsDataHanyo.OptionCd = Utility.KengenUtility.GetOptionCode();

            // Every request goes through the shared client instance.
            var client = EsHttpClient.Instance;

            var _uri = "Z010_HanyoName.svc/GetHanyoNameList";

            // レスポンスメッセージ取得
            var _response = await client.SendRequestAsync(this, _uri, _wsDataHanyo);
            string _status = ServiceUtility.GetStatus(_response);
            // Enum.Parse throws ArgumentException if the status text is not a member name of the
            // enum.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), _status) ==
                ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR_MSTMAINTE_ERROR)
            {
                // Callers must handle null, which is returned on this error status instead of a
                // list.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(_response);
        }

        #endregion

        #region ウィンドウClosing

        /// <summary>
        /// ウィンドウを閉じる時に、マスタ情報を更新したかどうかを確認する
        /// </summary>
        protected virtual async void K000_BaseMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {
            // Pending edits are committed before the dirty check, as in save_Click.
            CommitMstData();

            if (this.updateMasterFlg)
            {
                // Yes saves and closes again, No falls through and the window closes without
                // saving, and Cancel keeps it open.
                switch (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    case MessageBoxResult.Yes:
                        // Closing is async void, so the await runs after the Closing handler has
                        // already returned. The close is cancelled first and made again after a
                        // successful save.
                        e.Cancel = true;
                        if (!await UpdateMasterData())
                        {
                            // On a failed save the window stays open, because Cancel was already
                            // set.
                            MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else
                        {
                            MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                            // The flag is cleared so that the repeated Closing call skips the
                            // prompt and lets the window close.
                            this.updateMasterFlg = false;
                            // Close is queued on the dispatcher instead of being called inside
                            // this handler.
                            this.Dispatcher.BeginInvoke(new Action(this.Close));
                        }
                        break;
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// ユーザー権限に基づいて編集可否を決定する。
        /// </summary>
        private void CheckWindowMode()
        {
            //権限を確認し編集可能かどうか判断する
            switch (this.myMode)
            {
                // READ: search only, then the common and subclass read-only settings.
                case WindowMode.READ:
                    //ウィンドウのショートカットキー設定
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));//ctrl+F
                    settingReadOnlyWindow();
                    break;
                case WindowMode.WRITE:
                    //ウィンドウのショートカットキー設定
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.SAVE), new KeyGesture(Key.S, ModifierKeys.Control)));//ctrl+S
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));//ctrl+F
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.UNDO), new KeyGesture(Key.Z, ModifierKeys.Control)));//ctrl+Z
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.REDO), new KeyGesture(Key.Y, ModifierKeys.Control)));//ctrl+Y
                    // WRITE starts with the flag cleared and the undo/redo buttons disabled until
                    // the first push.
                    refreshMasterFlg();
                    break;
                case WindowMode.REFERENCE:
                    this.InputBindings.Add(new InputBinding(new K000_000_MstMainteCommand(this, K000_000_MstMainteCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));//ctrl+F
                    settingReferenceWindow();
                    break;
                // Any other value adds no shortcuts and changes no controls.
                default:
                    break;
            }
        }

        /// <summary>
        /// 読み取り専用ウィンドウ設定
        /// </summary>
        private void settingReadOnlyWindow()
        {
            //ユーザー権限が0の時参照のみ可能
            quickSave.IsEnabled = false;
            // Ribbon, quick-access and footer copies of each command are disabled together, so no
            // route to the action remains.
            this.save.IsEnabled = false;
            saveFooter.IsEnabled = false;

            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;

            this.pasteInsert.IsEnabled = false;
            this.pasteUpdate.IsEnabled = false;

            this.copy.IsEnabled = false;
            this.cut.IsEnabled = false;

            import.IsEnabled = false;
            importFooter.IsEnabled = false;

            delete.IsEnabled = false;
            deleteFooter.IsEnabled = false;

            insert.IsEnabled = false;
            insertFooter.IsEnabled = false;

            // Subclass hook for screen-specific controls, called after the shared ones are
            // disabled.
            PrivateReadOnly();
        }

        /// <summary>
        /// 参照専用ウィンドウ設定
        /// </summary>
        private void settingReferenceWindow()
        {
            //ユーザー権限が0の時参照のみ可能
            quickSave.IsEnabled = false;
            this.save.IsEnabled = false;
            saveFooter.IsEnabled = false;

            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;

            this.pasteInsert.IsEnabled = false;
            this.pasteUpdate.IsEnabled = false;

            this.copy.IsEnabled = false;
            this.cut.IsEnabled = false;

            import.IsEnabled = false;
            importFooter.IsEnabled = false;

            delete.IsEnabled = false;
            deleteFooter.IsEnabled = false;

            insert.IsEnabled = false;
            insertFooter.IsEnabled = false;

            // Export is also disabled here, which is the one difference from
            // settingReadOnlyWindow.
            export.IsEnabled = false;
            exportFooter.IsEnabled = false;

            // Subclass hook for screen-specific controls in reference mode.
            PrivateReference();
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing, which may prompt to save and cancel the close.
            this.Close();
        }

        /// <summary>
        /// Hooks each screen must implement; the handlers above call them in the orders described
        /// there.
        /// </summary>
        public abstract void PrivateReadOnly();
        public abstract void PrivateReference();
        public abstract void GetMasterData();
        /// <summary>
        /// Returns true on success; callers use this to choose the message and whether to reload.
        /// </summary>
        public abstract Task<bool> UpdateMasterData();
        public abstract void PasteInsertMasterData();
        public abstract void AddRowMasterSpread();
        public abstract void DeleteRowMasterSpread();
        public abstract void UndoMasterData();
        public abstract void RedoMasterData();
        public abstract void SortMasterData();
        public abstract void FilterMasterData();
        /// <summary>
        /// Returns true when the import succeeded; importMasterData uses the result to choose the
        /// message and reload.
        /// </summary>
        public abstract Task<bool> ImportMasterDataMain();
        /// <summary>
        /// Must leave the workbook ready for exportMasterData to close and copy from excelForPrint.
        /// </summary>
        public abstract bool ExportMasterDataMain();
        public abstract void SearchMasterData();
        protected abstract void MakingUndoList();
        protected abstract void CommitMstData();

        #endregion

        #endregion

        /// <summary>
        /// ウィンドウ共通メソッド
        /// </summary>
        protected K000_BaseMasterMaintenance(WindowMode mode)
        {
            // XAML controls exist only after this call, so the dialogs and handlers are set up
            // afterwards.
            InitializeComponent();
            this.myMode = mode;
            this.updateMasterFlg = false;

            this.opendiag = new OpenFileDialog();
            // Both dialogs show only .xlsx files.
            this.opendiag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            this.savediag = new SaveFileDialog();
            this.savediag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // The prompt to save on close is attached here, once per window.
            this.Closing += new CancelEventHandler(K000_BaseMasterMaintenance_Closing);


            // Initial capacity equals maxCapacity, which is the limit MyUndoPush and MyRedoPush
            // check via Capacity.
            UndoList = new ArrayList(maxCapacity);
            RedoList = new ArrayList(maxCapacity);
            undoFlg = false;
        }

        /// <summary>
        /// ウィンドウテキスト
        /// </summary>
        public override void setWindowText()
        {
            // Captions come from the Display resource, so each control's text is set here instead
            // of in markup.
            sedaiSelect.Content = Display.TXT_SELECT_SEDAI;
            home.Caption = Display.MENU_HOME;
            save.Caption = Display.BTN_OVERWRITE;
            close.Caption = Display.BTN_CLOSE;
            ribbonMenu.Header = Display.TXT_MENU;
            editing.Caption = Display.TXT_EDIT;
            copy.Caption = Display.BTN_COPY;
            cut.Caption = Display.BTN_CUT;
            pasteInsert.Caption = Display.BTN_PASTE_INSERT;
            pasteUpdate.Caption = Display.BTN_PASTE_OVERWRITE;
            insert.Caption = Display.BTN_ADD_ROW;
            delete.Caption = Display.BTN_DEL_ROW;
            undo.Caption = Display.BTN_UNDO;
            redo.Caption = Display.BTN_REDO;
            sortAndFilter.Caption = Display.TXT_SORT_FILTER;
            sort.Caption = Display.BTN_SORT_OFF;
            filter.Caption = Display.BTN_FILTER_OFF;
            importAndExport.Caption = Display.TXT_IMPORT_EXPORT_EXCEL;
            import.Caption = Display.BTN_IMPORT_EXCEL;
            export.Caption = Display.BTN_EXPORT_EXCEL;
            importFooterTxt.Text = Display.BTN_IMPORT_EXCEL;
            exportFooterTxt.Text = Display.BTN_EXPORT_EXCEL;
            insertFooter.Content = Display.BTN_ADD_ROW;
            deleteFooter.Content = Display.BTN_DEL_ROW;
            saveFooter.Content = Display.BTN_OVERWRITE;
            cancel.Content = Display.BTN_CLOSE;
        }

        /// <summary>
        /// UndoRedo配列に要素を加える時
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void MyUndoPush<T>(T obj)
        {
            // Any push makes undo available on both the ribbon and the quick-access toolbar.
            this.quickUndo.IsEnabled = true;
            this.undo.IsEnabled = true;

            // When full, the entry at index 9 (the oldest) is removed before insertion. With 10
            // entries, a push removes one and inserts one, so the count stays 10.
            if (UndoList.Count == UndoList.Capacity)
            {
                UndoList.Remove(UndoList[maxCapacity - 1]);
                this.undoFlg = true;
            }

            // A deep copy is stored so that later edits to the live object do not change the saved
            // state.
            UndoList.Insert(0, CommonUtility.DeepCopy<T>((T)obj));
        }

        /// <summary>
        /// UndoRedo配列から要素を取り出す時
        /// </summary>
        /// <returns></returns>
        protected virtual object MyUndoPop()
        {
            // The newest entry is at index 0; an empty list throws ArgumentOutOfRangeException, so
            // callers must check Count first.
            var ret = UndoList[0];
            UndoList.RemoveAt(0);

            return ret;
        }

        /// <summary>
        /// UndoRedo配列に要素を加える時
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void MyRedoPush<T>(T obj)
        {
            // Any push makes redo available on both the ribbon and the quick-access toolbar.
            this.quickRedo.IsEnabled = true;
            this.redo.IsEnabled = true;

            if (RedoList.Count == RedoList.Capacity)
            {
                // Same oldest-first trimming as the undo list, but undoFlg is not touched.
                RedoList.Remove(RedoList[maxCapacity - 1]);
            }

            RedoList.Insert(0, CommonUtility.DeepCopy<T>((T)obj));
        }

        /// <summary>
        /// UndoRedo配列から要素を取り出す時
        /// </summary>
        /// <returns></returns>
        protected virtual object MyRedoPop()
        {
            // Same as MyUndoPop: newest first, and it throws on an empty list.
            var ret = RedoList[0];
            RedoList.RemoveAt(0);

            return ret;
        }

        /// <summary>
        /// スプレッド探す
        /// </summary>
        protected void searchSpread(KSpreadGrid spread)
        {
            //現在のセルのRow
            int actRow = spread.ActiveRowIndex;
            //現在のセルのCol
            int actCol = spread.ActiveColumnIndex;

            // First pass runs from the active cell to the end of the grid, skipping the active
            // cell and earlier cells in its row. For active (2,3) it starts at (2,4).
            for (int i = actRow; i < spread.RowCount; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    if (i == actRow && j <= actCol)
                    {
                        continue;
                    }

                    // Matching is a case-sensitive substring test on each cell's text; empty cells
                    // are skipped.
                    if (spread.Cells[i, j].Value != null && spread.Cells[i, j].Value.ToString().Contains(this.searchInput.Text))
                    {
                        // Moving the active cell to the match makes the next search continue from
                        // there.
                        spread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(i, j);

                        //セルが存在している位置までスクロール
                        spread.ShowCell(i, j
                            , GrapeCity.Windows.SpreadGrid.VerticalPosition.Center
                            , GrapeCity.Windows.SpreadGrid.HorizontalPosition.Center);

                        return;
                    }
                }
            }

            // Second pass wraps to the top and stops after the active cell, so the active cell
            // itself is checked last. For active (2,3) it ends at (2,3).
            for (int i = 0; i <= actRow; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    if (i == actRow && j > actCol)
                    {
                        break;
                    }

                    if (spread.Cells[i, j].Value != null && spread.Cells[i, j].Value.ToString().Contains(this.searchInput.Text))
                    {
                        spread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(i, j);

                        //セルが存在している位置までスクロール
                        spread.ShowCell(i, j
                            , GrapeCity.Windows.SpreadGrid.VerticalPosition.Center
                            , GrapeCity.Windows.SpreadGrid.HorizontalPosition.Center);

                        return;
                    }
                }
            }

            // Shown only when neither pass found a match.
            MessageBox.Show(MstMessage.IK000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// マスタに関するFlagやキャッシュを初期化する。
        /// </summary>
        protected void refreshMasterFlg()
        {
            //フラグ初期化
            this.updateMasterFlg = false;

            //UndoRedo配列初期化
            UndoList.Clear();
            // Both histories are emptied, so undo cannot step back past a save, import or reload.
            RedoList.Clear();
            this.undoFlg = false;

            //undo、redoプロパティを切る
            this.quickUndo.IsEnabled = false;
            // The buttons stay disabled until the next MyUndoPush or MyRedoPush.
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;
        }

        /// <summary>
        /// Builds tab-separated clipboard text from the grid's selected ranges, one line for each
        /// distinct starting row.
        /// </summary>
        protected void MakingClipBord(KSpreadGrid kSpreadGrid)
        {
            var clipBord = new List<string>();

            // Ranges are ordered by starting row and grouped by it, so each group yields one
            // clipboard line.
            var rangeGroups = kSpreadGrid.SelectedRanges
            .OrderBy(cGroup => cGroup.Row)
            .GroupBy(cGroup => new
            {
                ROW = cGroup.Row
            }).Select(clipKey => new
            {
                key = clipKey.Key,
                cnt = clipKey.Count()
            });

            // Reset so that text from an earlier copy is not carried over.
            this.CopyObj = String.Empty;
            foreach (var clip in rangeGroups)
            {
                var clipline = string.Empty;
                // All ranges that start on this group's row, in selection order.
                IEnumerable<GrapeCity.Windows.SpreadGrid.CellRange> ranges = kSpreadGrid.SelectedRanges.Where(range => range.Row == clip.key.ROW);
                foreach (var range in ranges)
                {
                    var rangeText = kSpreadGrid.GetClip(range.Row, range.Column, range.RowCount, range.ColumnCount);
                    // Before each append, line breaks already in the line become tabs. Range A
                    // then B gives A's text with tabs followed by B's text.
                    clipline = clipline.Replace("\r\n", "\t");
                    clipline += rangeText;
                }
                // Lines are added in ascending row order.
                clipBord.Add(clipline);
            }
            foreach (var clipStr in clipBord)
            {
                // Lines are joined with no separator added here.
                this.CopyObj += clipStr;
                // The clipboard is rewritten on each pass with the growing text, so after the last
                // pass it holds all the lines.
                Clipboard.SetText(this.CopyObj, System.Windows.TextDataFormat.Text);
            }     
        }
    }
}
