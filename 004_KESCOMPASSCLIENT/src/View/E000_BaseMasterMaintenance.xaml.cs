/*
 * Provides the shared window logic for master maintenance screens that edit a spreadsheet grid.
 * Subclasses implement the abstract data operations. This base class wires the ribbon and footer
 * buttons to those operations, enables or disables controls by the mode given to the constructor,
 * and adds keyboard shortcuts when the window loads. Edits set updateMasterFlg, which drives the
 * save prompts on save, export and close. A successful save or import reloads data through
 * GetMasterData and then clears the flag and the undo and redo history with refreshMasterFlg. Undo
 * and redo each keep up to ten deep-copied snapshots, newest first, and Excel import and export
 * work inside a temporary directory that is deleted afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Infragistics.Windows.Ribbon;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Command;
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using JalvoRia.ExcelCreator.Xlsx;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using System.Net.Http;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E000_BaseMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public abstract partial class E000_BaseMasterMaintenance : KXamRibbonWindow
    {
        /// <summary>
        /// 画面モード
        /// </summary>
        public enum WindowMode : int
        {
            /// <summary>
            /// READ shows the data with editing, saving and importing disabled, but export is left
            /// as the XAML defines it.
            /// </summary>
            READ = 0,
            /// <summary>
            /// WRITE is the only mode that binds Ctrl+S, Ctrl+Z and Ctrl+Y and enables every
            /// editing control.
            /// </summary>
            WRITE = 1,
            /// <summary>
            /// REFERENCE disables editing and export; refSwitch is enabled only when the user has
            /// master-management rights.
            /// </summary>
            REFERENCE = 2,
        }

        #region プロパティ
        /// <summary>
        /// 画面のモード
        /// </summary>
        protected WindowMode myMode { get; set; }
        /// <summary>
        /// Workbook file inside tmpDir. makingDirectory sets it, and exportMasterData copies it to
        /// the path the user chose after the book is closed.
        /// </summary>
        protected FileInfo excelForPrint { get; set; }
        /// <summary>
        /// Temporary directory for the current import or export. It is deleted recursively after
        /// each attempt, whether the attempt succeeds or fails.
        /// </summary>
        protected DirectoryInfo tmpDir { get; set; }
        /// <summary>
        /// A new creator is built for every import and every export, so an instance is never shared
        /// between two operations.
        /// </summary>
        protected JalvoRia.ExcelCreator.Xlsx.XlsxCreator excelCreator { get; set; }
        protected OpenFileDialog opendiag { get; set; }
        protected SaveFileDialog savediag { get; set; }
        // 検索文字列
        protected string SearchMoji { get; set; }
        // UPDATEフラグ
        protected bool updateMasterFlg { get; set; }

        // UNDO用のリスト
        protected ArrayList UndoList { get; set; }
        // REDO用のリスト
        protected ArrayList RedoList { get; set; }
        //Undo上限数。上限数+1になる瞬間に動作する
        private int maxCapacity = 10;
        // UNDO有無のフラグ
        protected bool undoFlg { get; set; }
        // Copy用のプロパティ
        protected string CopyObj { get; set; }
        #endregion

        /// <summary>
        /// 御見積(B019_building_master)から見積番号(B020_construction_number)等を
        /// 受け渡す時に使用
        /// </summary>
        private int? bukenNo { get; set; }
        /// <summary>
        /// Stays null until GetSedaiNoAsync() fetches it. It also stays null when bukenNo is null,
        /// because no request is sent in that case.
        /// </summary>
        public UdtMstSedai MstSedai { get; private set; }
        /// <summary>
        /// When true, loading does not call GetMasterData, and closing hides the window (Collapsed)
        /// with the close cancelled instead of letting it close.
        /// </summary>
        public bool isGetMstDataSkip { get; set; }

        /// <summary>
        /// 強制終了時の処理を通すフラグ
        /// </summary>
        public bool DoEnforceClose { get; set; }

        /// <summary>
        /// The mode is stored before anything reads it, because CheckWindowMode runs later from the
        /// Loaded handler and switches on myMode.
        /// </summary>
        protected E000_BaseMasterMaintenance(WindowMode mode, int? bukenNo)
        {
            //画面部品初期化
            InitializeComponent();
            this.myMode = mode;
            this.bukenNo = bukenNo;
            updateMasterFlg = false;

            opendiag = new OpenFileDialog();
            opendiag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            savediag = new SaveFileDialog();
            savediag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // The Closing handler is attached here once, so every close path, including the
            // title-bar X and close_Click, passes through the unsaved-changes prompt.
            Closing += K000_BaseMasterMaintenance_Closing;

            // Both lists are created with capacity maxCapacity (10). The push methods treat Count
            // == Capacity as full and drop the oldest entry before inserting, so Count stays at or
            // below 10 and the capacity never grows.
            UndoList = new ArrayList(maxCapacity);
            RedoList = new ArrayList(maxCapacity);
            undoFlg = false;
        }

        /// <summary>
        /// シート名・ラベル
        /// </summary>
        public override void setWindowText()
        {
            // Fills every ribbon, footer and dialog caption from the display resources. Several
            // controls share one string, for example import and importFooterTxt both use
            // BTN_IMPORT_EXCEL, so changing a resource changes all of them.
            home.Caption = Resource.Display.MENU_HOME;
            sedaiSelect.Content = Resource.Display.TXT_SELECT_SEDAI;
            userCdSelect.Content = Resource.Display.TXT_SELECT_USER_CD;
            rowPaste.Content = Resource.Display.BTN_ROW_PASTE;
            tankaPaste.Content = Resource.Display.BTN_TANKA_PASTE;
            mstBui.Content = Resource.Display.BTN_BUI;
            mstZai.Content = Resource.Display.BTN_ZAIRYO;
            mstTek.Content = Resource.Display.BTN_TEKIYO;
            save.Caption = Resource.Display.BTN_OVERWRITE;
            close.Caption = Resource.Display.BTN_CLOSE;
            ribbonMenu.Header = Resource.Display.TXT_MENU;
            editing.Caption = Resource.Display.TXT_EDIT;
            copy.Caption = Resource.Display.BTN_COPY;
            cut.Caption = Resource.Display.BTN_CUT;
            pasteInsert.Caption = Resource.Display.BTN_PASTE_INSERT;
            pasteUpdate.Caption = Resource.Display.BTN_PASTE_OVERWRITE;
            insert.Caption = Resource.Display.BTN_ADD_ROW;
            delete.Caption = Resource.Display.BTN_DEL_ROW;
            undo.Caption = Resource.Display.BTN_UNDO;
            redo.Caption = Resource.Display.BTN_REDO;
            sortAndFilter.Caption = Resource.Display.TXT_SORT_FILTER;
            sort.Caption = Resource.Display.BTN_SORT_OFF;
            filter.Caption = Resource.Display.BTN_FILTER_OFF;
            importAndExport.Caption = Resource.Display.TXT_IMPORT_EXPORT_EXCEL;
            import.Caption = Resource.Display.BTN_IMPORT_EXCEL;
            export.Caption = Resource.Display.BTN_EXPORT_EXCEL;
            importFooterTxt.Text = Resource.Display.BTN_IMPORT_EXCEL;
            exportFooterTxt.Text = Resource.Display.BTN_EXPORT_EXCEL;
            switchFooter.Content = Resource.Display.BTN_REFERENCE;
            insertFooter.Content = Resource.Display.BTN_ADD_ROW;
            deleteFooter.Content = Resource.Display.BTN_DEL_ROW;
            saveFooter.Content = Resource.Display.BTN_OVERWRITE;
            cancel.Content = Resource.Display.BTN_CLOSE;
            refOk.Content = Resource.Display.BTN_EXECUTION;
            refCancel.Content = Resource.Display.BTN_CLOSE;
            refSwitch.Content = Resource.Display.BTN_EDIT;
            insPaste.Content = Resource.Display.BTN_INS_PASTE;
            tnkPaste.Content = Resource.Display.BTN_TANKA_PASTE;
            gibDel.Content = Resource.Display.BTN_DELETE;
            gibCancel.Content = Resource.Display.BTN_CLOSE;
        }


        /// <summary>
        /// ロード完了時コントロールの値を初期化する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E000_BaseMasterMaintenance_Loaded(object sender, RoutedEventArgs e)
        {
            // Controls are enabled or disabled and shortcuts are bound before the data loads, so
            // the grid never shows data while WRITE-only controls are still in their XAML state.
            CheckWindowMode();

            // With isGetMstDataSkip set, the subclass's GetMasterData is not called on load, so
            // the grid keeps whatever data it already holds.
            if (!isGetMstDataSkip)
            {
                GetMasterData();
            }
        }

        /// <summary>
        /// コミット確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void save_Click(object sender, RoutedEventArgs e)
        {
            // Runs before the flag check because updateMasterFlg is read right after it; pending
            // grid edits committed here can still mark the data as changed.
            CommitMstData();

            // Nothing is sent when no change is recorded. If UpdateMasterData returns false, no
            // message or reload happens in this handler.
            if (updateMasterFlg == false) {
                return;
            }

            if (await UpdateMasterData()) {
                MessageBox.Show(Resource.MstMessage.IK000_005, Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                // After a successful update the data is reloaded from the server, and only then
                // are the flag and the undo and redo history cleared.
                GetMasterData();
                this.refreshMasterFlg();
            }
        }

        /// <summary>
        /// 一行挿入ボタンが押された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void insert_Click(object sender, RoutedEventArgs e)
        {
            // The snapshot is taken before the row is added, so an undo restores the grid as it
            // was before the insert.
            MakingUndoList();
            AddRowMasterSpread();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 一行削除ボタンが押された際に発生するイベントドリブンメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void delete_Click(object sender, RoutedEventArgs e)
        {
            // The same order as insert_Click: the snapshot comes first, then the deletion, then
            // the dirty flag.
            MakingUndoList();
            DeleteRowMasterSpread();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void undo_Click(object sender, RoutedEventArgs e)
        {
            //UNDO
            UndoMasterData();
        }

        /// <summary>
        /// 進むボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void redo_Click(object sender, RoutedEventArgs e)
        {
            //REDO
            RedoMasterData();
        }

        /// <summary>
        /// ソートボタンが押された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sort_Click(object sender, RoutedEventArgs e)
        {
            SortMasterData();
        }

        /// <summary>
        /// フィルターボタンが押された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void filter_Click(object sender, RoutedEventArgs e)
        {
            FilterMasterData();
        }

        /// <summary>
        /// エクセルからインポートボタンが押された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void import_Click(object sender, RoutedEventArgs e)
        {
            // importMasterData handles the file dialog, the result messages, the reload and the
            // cleanup of temporary files.
            this.importMasterData();
        }

        /// <summary>
        /// エクセルに出力ボタンが押された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void export_Click(object sender, RoutedEventArgs e)
        {

            // With no unsaved changes, export starts at once. Otherwise the user must save first;
            // pressing Cancel ends the handler without exporting.
            if (updateMasterFlg == false)
            {
                this.exportMasterData();
            }
            else
            {
                if (MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK) 
                {
                    // If the save fails, an error is shown and the method returns, so a failed
                    // save never leads to an export.
                    if (await UpdateMasterData())
                    {
                        MessageBox.Show(Resource.MstMessage.IK000_005, Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                        GetMasterData();
                        this.refreshMasterFlg();
                    }
                    else
                    {
                        MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return ;
                    }

                    // Runs only after a successful save, reload and flag reset, so the exported
                    // workbook reflects the saved data.
                    this.exportMasterData();
                }
            }
        }

        /// <summary>
        /// 検索ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // An empty search box only shows an input-check message; SearchMasterData is called
            // only with non-empty text.
            if (!string.IsNullOrEmpty(searchInput.Text))
            {
                this.SearchMasterData();
            }else
            {
                MessageBox.Show(Resource.MstMessage.IK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// エンターキー押下で検索を起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchInput_KeyDown(object sender, KeyEventArgs e)
        {
			if (e.Key == Key.Return)
            {
                // The Enter key goes through search_Click, so it gets the same empty-text check as
                // the search button.
                this.search_Click(search, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// ウィンドウを終了させす
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面を閉じるときの処理（※ウィンドウの×ボタンを押されたときもここが呼ばれる）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void K000_BaseMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {
            // A forced close asks only Yes or No and never sets e.Cancel, so the window closes
            // whatever the save result is; a failed save only shows an error.
            if (DoEnforceClose)
            {
                if (updateMasterFlg && MessageBoxResult.Yes == MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question))
                {
                    // The handler is async void, so the Closing event has already returned when
                    // this await resumes. Setting e.Cancel after an await here may no longer
                    // stop the close.
                    if (!await UpdateMasterData())
                    {
                        MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                // A normal close prompts only when updateMasterFlg records unsaved edits.
                if (updateMasterFlg)
                {
                    MessageBoxResult result = MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel,
                                                               MessageBoxImage.Question);
                    switch (result)
                    {
                        // Cancel keeps the window open with its edits intact.
                        case MessageBoxResult.Cancel:
                            e.Cancel = true;
                            break;
                        // No discards the edits. The window closes, or when isGetMstDataSkip is
                        // set it is hidden and kept.
                        case MessageBoxResult.No:
                            if (isGetMstDataSkip)
                            {
                                e.Cancel = true;
                                Visibility = System.Windows.Visibility.Collapsed;
                            }
                            break;
                        case MessageBoxResult.Yes:
                            // Cancel is set before the await, so the first pass through Closing
                            // keeps the window open while the save runs.
                            e.Cancel = true;
                            if (!await UpdateMasterData())
                            {
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                e.Cancel = true;
                            }
                            else
                            {
                                MessageBox.Show(Resource.MstMessage.IK000_005, Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                                if (isGetMstDataSkip)
                                {
                                    e.Cancel = true;
                                    Visibility = System.Windows.Visibility.Collapsed;
                                }
                                else
                                {
                                    // The flag is cleared before Close() so the second pass
                                    // through this handler finds no changes and lets the window
                                    // close without prompting again.
                                    updateMasterFlg = false;
                                    Close();
                                }

                            }
                            break;
                    }
                }
                else
                {
                    // With no changes and isGetMstDataSkip set, the window is hidden instead of
                    // closed.
                    if (isGetMstDataSkip)
                    {
                        e.Cancel = true;
                        Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// モードによってコンポーネントの有効/無効が変わる
        /// </summary>
        public void CheckWindowMode()
        {
            // Every mode binds Ctrl+F to SEARCH, while Ctrl+S, Ctrl+Z and Ctrl+Y are bound only in
            // WRITE. Each call adds new bindings to InputBindings.
            switch (myMode)
            {
                case WindowMode.READ:

                    this.InputBindings.Add(new InputBinding(
                                                new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.SEARCH),
                                                new KeyGesture(Key.F, ModifierKeys.Control)));

                    // 閲覧
                    settingReadOnlyWindow();
                    break;

                case WindowMode.WRITE:
                    this.InputBindings.Add(new InputBinding(
                                              new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.SAVE),
                                              new KeyGesture(Key.S, ModifierKeys.Control)));

                    this.InputBindings.Add(new InputBinding(
                                                new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.SEARCH),
                                                new KeyGesture(Key.F, ModifierKeys.Control)));

                    this.InputBindings.Add(new InputBinding(
                                                new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.UNDO),
                                                new KeyGesture(Key.Z, ModifierKeys.Control)));

                    this.InputBindings.Add(new InputBinding(
                                                new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.REDO),
                                                new KeyGesture(Key.Y, ModifierKeys.Control)));
                    // 編集
                    settingWriteWindow();
                    break;

                case WindowMode.REFERENCE:

                    this.InputBindings.Add(new InputBinding(
                                                new E000_000_MstMainteCommand(this, E000_000_MstMainteCommand.MstCommand.SEARCH),
                                                new KeyGesture(Key.F, ModifierKeys.Control)));

                    // 外部公開
                    settingReferenceWindow();
                    break;
            }
        }

        #region 各モードの見た目の変更
        /// <summary>
        /// ReadOnlyモードの際コントロールを「非活性化」する
        /// </summary>
        private void settingReadOnlyWindow()
        {
            #region 基本部
            // Disables saving, undo, redo, clipboard editing, import, insert and delete. Export
            // keeps its XAML state, so READ mode can still export.
            quickSave.IsEnabled = false;
            save.IsEnabled = false;
            saveFooter.IsEnabled = false;

            quickUndo.IsEnabled = false;
            undo.IsEnabled = false;

            quickRedo.IsEnabled = false;
            redo.IsEnabled = false;

            pasteInsert.IsEnabled = false;
            pasteUpdate.IsEnabled = false;
            copy.IsEnabled = false;
            cut.IsEnabled = false;
            #endregion

            #region Read-Only（R）部
            import.IsEnabled = false;
            importFooter.IsEnabled = false;

            delete.IsEnabled = false;
            deleteFooter.IsEnabled = false;

            insert.IsEnabled = false;
            insertFooter.IsEnabled = false;
            #endregion
            // Runs after the common controls are disabled, so the subclass can disable its own
            // screen-specific controls last.
            PrivateReadOnly();
        }

        /// <summary>
        /// Writeモードの際コントロールを「活性化」する
        /// </summary>
        private void settingWriteWindow()
        {
            #region 基本部
            // Enables every control that the READ and REFERENCE settings disable. No subclass hook
            // is called for WRITE mode.
            quickSave.IsEnabled = true;
            save.IsEnabled = true;
            saveFooter.IsEnabled = true;
            quickUndo.IsEnabled = true;
            undo.IsEnabled = true;
            quickRedo.IsEnabled = true;
            redo.IsEnabled = true;
            pasteInsert.IsEnabled = true;
            pasteUpdate.IsEnabled = true;
            copy.IsEnabled = true;
            cut.IsEnabled = true;
            #endregion

            #region Write（W）部
            import.IsEnabled = true;
            importFooter.IsEnabled = true;
            delete.IsEnabled = true;
            deleteFooter.IsEnabled = true;
            insert.IsEnabled = true;
            insertFooter.IsEnabled = true;
            export.IsEnabled = true;
            exportFooter.IsEnabled = true;
            #endregion
        }

        /// <summary>
        /// Referenceモードの際コントロールを「非活性化」する
        /// </summary>
        private void settingReferenceWindow()
        {
            #region 基本部
            // Same as READ, and export and exportFooter are also disabled.
            quickSave.IsEnabled = false;
            save.IsEnabled = false;
            saveFooter.IsEnabled = false;

            quickUndo.IsEnabled = false;
            undo.IsEnabled = false;

            quickRedo.IsEnabled = false;
            redo.IsEnabled = false;

            pasteInsert.IsEnabled = false;
            pasteUpdate.IsEnabled = false;
            copy.IsEnabled = false;
            cut.IsEnabled = false;
            #endregion

            #region Write（W）部
            import.IsEnabled = false;
            importFooter.IsEnabled = false;

            delete.IsEnabled = false;
            deleteFooter.IsEnabled = false;

            insert.IsEnabled = false;
            insertFooter.IsEnabled = false;

            export.IsEnabled = false;
            exportFooter.IsEnabled = false;
            #endregion

            #region 外部公開系
            // Edit switching depends only on the user's master-management rights, not on the
            // window mode.
            refSwitch.IsEnabled = KengenUtility.HasMasterManage();
            #endregion
            PrivateReference();
        }
        #endregion

        #region Private method（インポート、エクスポート、有効可能処理）
        /// <summary>
        /// インポート処理
        /// </summary>
        private async void importMasterData()
        {
            try
            {
                // The rest runs only when the user confirms a file. Cancelling the dialog leaves
                // every field untouched and removes nothing.
                if (opendiag.ShowDialog() == true)
                {
                    this.excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

                    // ImportMasterDataMain decides success. On success the data is reloaded and
                    // the undo, redo and dirty state is reset, because the imported data replaces
                    // any earlier edits.
                    if (await ImportMasterDataMain())
                    {
                        MessageBox.Show(Resource.MstMessage.IK000_002, Resource.Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);

                        GetMasterData();

                        this.refreshMasterFlg();
                    }
                    else
                    {
                        MessageBox.Show(Resource.MstMessage.EK000_005, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // The book is closed and the creator disposed in the success path and again in
                    // the catch block, so the workbook is released whichever way the import ends.
                    this.excelCreator.CloseBook(true);
                    this.excelCreator.Dispose();


                    //エクスポート・インポートのための一時ファイルの削除
                    this.tmpDir.Delete(true);
                    
                }
            }
            catch (System.Exception)
            {
                // Any exception in the try block, including one thrown by the subclass import, is
                // reported with the same import-error message as a false result.
                MessageBox.Show(Resource.MstMessage.EK000_005, Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();

                this.tmpDir.Delete(true);            
            }
        }

        /// <summary>
        /// エクスポート処理
        /// </summary>
        private void exportMasterData()
        {
            try
            {
                // Cancelling the save dialog skips the export entirely, so no temporary file is
                // created or copied.
                if (savediag.ShowDialog() == true)
                {
                    this.excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

                    // The return value controls only the success message; the book is closed and
                    // copied afterwards whatever the result.
                    if (this.ExportMasterDataMain())
                    {
                        MessageBox.Show(Resource.MstMessage.IK000_003, Resource.Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    // The book is closed first so its contents are written to excelForPrint before
                    // the file is copied. The copy overwrites any existing file at the chosen
                    // path.
                    excelCreator.CloseBook(true);
                    File.Copy(excelForPrint.FullName, savediag.FileName, true);

                    //エクスポート・インポートのための一時ファイルの削除
                    this.tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // This path relies on excelCreator and tmpDir having been set. CloseBook here runs
                // on the creator made for this export.
                MessageBox.Show(Resource.MstMessage.EK000_004, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.excelCreator.CloseBook(true);
                this.tmpDir.Delete(true);
            }
        }
        #endregion

        #region 各画面で保持してるプロパティを用いて、各画面にあるメソッドを呼ぶ
        /// <summary>
        /// アプリ起動直下のフォルダにテンプレートのPATHを足す。
        /// </summary>
        /// <param name="fileFormat">フォルダ名</param>
        /// <param name="fileName">excelファイル名</param>
        protected virtual void makingDirectory(string fileFormat, string fileName)
        {
            // Only the file name of the application-relative path is used. For example, fileName
            // "a.xlsx" gives excelForPrint = <new temp dir>\a.xlsx, and no file is copied from the
            // template location here.
            string fileBase = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);
            FileInfo file = new FileInfo(fileBase);
            // Each call creates a new temporary directory and replaces the earlier tmpDir
            // reference, so call it once per import or export before the book is written.
            DirectoryInfo tmpDir = FileUtility.CreateTempDirectory();
            this.tmpDir = tmpDir;
            string filePath = Path.Combine(this.tmpDir.FullName, file.Name);
            this.excelForPrint = new FileInfo(filePath);
        }
        #endregion

        #region 汎用名称を取得する非同期メソッド

        /// <summary>
        /// 汎用名称リストを取得する非同期メソッド
        /// </summary>
        protected async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> kbnMeiList)
        {
            // リクエストの作成
            WsHanyoMeisho request = new WsHanyoMeisho();
            // The request carries the caller's list of name parameters plus the option code for
            // the current user.
            request.HanyoMeishoList = kbnMeiList;
            request.OptionCd = KengenUtility.GetOptionCode();

            // サービスの実行
            var client = EsHttpClient.Instance;
            // Sent through the shared EsHttpClient instance, with this window passed as the first
            // argument.
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", request);

            // エラーチェック
            string strStatus = ServiceUtility.GetStatus(response);
            // The status string is parsed into the service's enum; a string that is not a member
            // name makes Enum.Parse throw. Only ERROR returns null, and any other status
            // deserializes the response.
            if ((Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(Z010_GET_HANYO_NAME_LIST), strStatus) == Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            // レスポンスの取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }
        #endregion

        #region UNDO処理

        /// <summary>
        /// UNDO用。保持するオブジェクトをスタックする処理。上限数のタイミングは間違えないように
        /// Tは保持するオブジェクトの種類
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void MyUndoPush<T>(T obj)
        {
            // Undo is enabled as soon as a snapshot exists.
            quickUndo.IsEnabled = true;
            undo.IsEnabled = true;

            // Full means 10 entries. The entry at index 9, the oldest, is removed and undoFlg is
            // set. For example, pushing an 11th snapshot drops the first one pushed and keeps 10.
            if (UndoList.Count == UndoList.Capacity)
            {
                this.UndoList.Remove(this.UndoList[maxCapacity - 1]);
                undoFlg = true;
            }
            // A deep copy is stored so that later edits to the live object cannot change the
            // snapshot.
            this.UndoList.Insert(0, CommonUtility.DeepCopy((T)obj));
        }

        /// <summary>
        /// UndoListに格納されたものをUndoする処理
        /// </summary>
        /// <returns></returns>
        protected virtual object MyUndoPop()
        {
            // Index 0 is the newest snapshot. Callers must check Count first, because an empty
            // list makes this access throw ArgumentOutOfRangeException. The undo buttons are not
            // disabled here when the list becomes empty.
            object obj = this.UndoList[0];
            this.UndoList.RemoveAt(0);
            return obj;
        }

        /// <summary>
        /// UndoPushしたオブジェクトをRedoListにPushする処理
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void MyRedoPush<T>(T obj)
        {
            // Redo is enabled as soon as a snapshot is pushed.
            quickRedo.IsEnabled = true;
            redo.IsEnabled = true;

            // Uses the same rule as undo: at 10 entries the oldest, at index 9, is dropped so the
            // new entry can go in at index 0. undoFlg is not touched here.
            if (RedoList.Count == RedoList.Capacity)
            {
                this.RedoList.Remove(this.RedoList[maxCapacity - 1]);
            }

            this.RedoList.Insert(0, CommonUtility.DeepCopy((T)obj));
        }

        /// <summary>
        /// RedoListにあるものをRedoする処理
        /// </summary>
        /// <returns></returns>
        protected virtual object MyRedoPop()
        {
            // Returns the newest redo snapshot. As with MyUndoPop, an empty list throws, so
            // callers check Count first.
            object obj = this.RedoList[0];

            this.RedoList.RemoveAt(0);

            return obj;
        }

        #endregion
        #region 共通処理

        /// <summary>
        /// スペアシートの検索欄に入力した文字から検索を行う
        /// </summary>
        /// <param name="spread">検索対象のスプレッドシート</param>
        protected void searchSpread(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // An empty grid returns at once without any message.
            if (spread.RowCount < 1)
            {
                return;
            }
            // The search starts just after the active cell and moves row by row, left to right,
            // then wraps to the top.
            int row = spread.ActiveRowIndex;
            int column = spread.ActiveColumnIndex;
            // 選択セル以降のセルで検索
            for (var row1 = row; row1 < spread.RowCount; row1++)
            {
                for (var column1 = 0; column1 < spread.ColumnCount; column1++)
                {
                    // Cells at or before the active column in the starting row are skipped; the
                    // second pass covers them.
                    if (row1 == row && column1 <= column)
                        continue;

                    // The match is a case-sensitive substring test on each cell's ToString(). Null
                    // cells are skipped.
                    if (spread.Cells[row1, column1].Value != null && spread.Cells[row1, column1].Value.ToString().Contains(searchInput.Text))
                    {
                        // The first match becomes the active cell and is scrolled into view, so
                        // searching again continues from there.
                        spread.ActiveCellPosition = new CellPosition(row1, column1);
                        spread.ShowCell(row1, column1, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return;
                    }
                }
            }
            // 選択セル以前のセルで検索
            for (var row2 = 0; row2 <= row; row2++)
            {
                for (var column2 = 0; column2 < spread.ColumnCount; column2++)
                {
                    // In the active row the scan stops after the active column, so no cell from
                    // the first pass is checked twice.
                    if (row2 == row && column2 > column)
                        break;

                    if (spread.Cells[row2, column2].Value != null && spread.Cells[row2, column2].Value.ToString().Contains(searchInput.Text))
                    {
                        spread.ActiveCellPosition = new CellPosition(row2, column2);
                        spread.ShowCell(row2, column2, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return;
                    }
                }
            }

            // メッセージダイアログの表示
            MessageBox.Show(Resource.MstMessage.IK000_004, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// マスタフラグ初期化処理
        /// </summary>
        protected void refreshMasterFlg()
        {
            // Resets both histories and the dirty flag after a successful save or import, so undo
            // can never restore state from before the data was reloaded.
            updateMasterFlg = false;
            UndoList.Clear();
            RedoList.Clear();
            undoFlg = false;
            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;
            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;
        }

        /// <summary>
        /// クリップボードにコピーしているもの
        /// </summary>
        /// <param name="kSpreadGrid">いじる対象</param>
        protected void MakingClipBord(GC_CLIENT_CUSTOM.KSpreadGrid kSpreadGrid)
        {
            // CopyObj is rebuilt on every call. If nothing is selected, it stays empty and the
            // clipboard is left unchanged.
            CopyObj = string.Empty;
            List<string> resultClip = new List<string>();

            // Selected ranges are grouped by their starting row, in row order, so each group
            // produces one line of clipboard text.
            var cellRangeGroup =
                    from cGroup in kSpreadGrid.SelectedRanges
                    orderby cGroup.Row
                    group cGroup by new { ROW = cGroup.Row }
                    into clipKey
                    select new { key = clipKey.Key, count = clipKey.Count() };

            foreach (var clip in cellRangeGroup)
            {
                var cellRange = from rangeClip in kSpreadGrid.SelectedRanges
                                where rangeClip.Row == clip.key.ROW
                                select rangeClip;

                string enc = string.Empty;
                foreach (var cell in cellRange)
                {
                    string getEnc = kSpreadGrid.GetClip(cell.Row, cell.Column, cell.RowCount, cell.ColumnCount);
                    // Before each range's text is appended, line breaks already gathered for this
                    // row become tabs. For example, "a\r\n" then "b\r\n" gives "a\tb\r\n", so
                    // ranges that start on the same row join side by side.
                    enc = enc.Replace("\r\n", "\t");
                    enc += getEnc;
                }
                resultClip.Add(enc);
            }
            // Each row's text is appended in order, and the clipboard is set after each append, so
            // it ends up holding the full CopyObj.
            foreach (var clip in resultClip)
            {
                CopyObj += clip;
                Clipboard.SetText(CopyObj, TextDataFormat.Text);
            }

        }

        #endregion

        #region 内部提供SPREAD用メソッド

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void copy_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// カット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void cut_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 上書き貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void pasteUpdate_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 挿入貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void pasteInsert_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 参照切替ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void switch_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 参照複写画面で実行ボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void refOk_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 閲覧モードの場合
        /// </summary>
        public abstract void PrivateReadOnly();
        /// <summary>
        /// 参照モードの場合
        /// </summary>
        public abstract void PrivateReference();

        /// <summary>
        /// マスタ読み込み時
        /// </summary>
        public abstract void GetMasterData();

        /// <summary>
        /// マスタ更新時
        /// </summary>
        /// <returns></returns>
        public abstract Task<bool> UpdateMasterData();

        /// <summary>
        /// Insert-paste operation supplied by each screen.
        /// </summary>
        public abstract void PasteInsertMasterData();
        /// <summary>
        /// Called by insert_Click after MakingUndoList, so the snapshot already holds the state
        /// from before the new row.
        /// </summary>
        public abstract void AddRowMasterSpread();
        /// <summary>
        /// Called by delete_Click after MakingUndoList, in the same order as the insert.
        /// </summary>
        public abstract void DeleteRowMasterSpread();
        /// <summary>
        /// Invoked by undo_Click and by the Ctrl+Z binding in WRITE mode; MyUndoPop and MyRedoPush
        /// provide the snapshot history it works with.
        /// </summary>
        public abstract void UndoMasterData();
        /// <summary>
        /// Invoked by redo_Click and by the Ctrl+Y binding in WRITE mode; MyRedoPop returns the
        /// newest redo snapshot.
        /// </summary>
        public abstract void RedoMasterData();

        /// <summary>
        /// Invoked by the sort button.
        /// </summary>
        public abstract void SortMasterData();

        /// <summary>
        /// Invoked by the filter button.
        /// </summary>
        public abstract void FilterMasterData();

        /// <summary>
        /// Its result picks the import message. True also triggers the reload and the history reset
        /// in importMasterData.
        /// </summary>
        public abstract Task<bool> ImportMasterDataMain();


        /// <summary>
        /// Runs synchronously while excelCreator is open. True only adds the success message before
        /// the book is closed and copied.
        /// </summary>
        public abstract bool ExportMasterDataMain();

        /// <summary>
        /// Called by search_Click only with non-empty search text; searchSpread is the shared cell
        /// search it can use.
        /// </summary>
        public abstract void SearchMasterData();

        /// <summary>
        /// Called before every insert or delete so that the state before the change can be
        /// restored.
        /// </summary>
        protected abstract void MakingUndoList();

        /// <summary>
        /// Called at the start of save_Click, before updateMasterFlg is checked.
        /// </summary>
        protected abstract void CommitMstData();

        #endregion

        #region 共通処理（見積画面から引っ張ってきた）

        /// <summary>
        /// 施主情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        protected async Task<UdtMstSedai> GetSedaiNoAsync(WsReadSedaiNoPrm prm)
        {
            //施主情報取得
            var client = EsHttpClient.Instance;
            // No window is passed as the first argument here, unlike the name-list request.
            var response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetSedaiNo", prm);
            string status = ServiceUtility.GetStatus(response);
            // Any status other than OK returns null, and a status that is not a member name makes
            // Enum.Parse throw.
            if ((E010_GET_DISP_COL_PATTERN_HEADER)Enum.Parse(typeof(E010_GET_DISP_COL_PATTERN_HEADER), status) != E010_GET_DISP_COL_PATTERN_HEADER.OK)
            {
                return null;
            }
            UdtMstSedai MstSedai = ServiceUtility.GetResponseObject<UdtMstSedai>(response);
            return MstSedai;
        }

        /// <summary>
        /// 世帯情報取得
        ///  bukenNo から prm作成 → 世帯情報取得
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetSedaiNoAsync()
        {
            // Without a bukenNo there is nothing to look up. This counts as success, and MstSedai
            // is left unchanged.
            if (bukenNo == null)
            { return true; }

            var prm = new WsReadSedaiNoPrm();
            prm.BukenNo = this.bukenNo;
            // The request is built from the stored bukenNo, with MasterKbn fixed at 0.
            prm.MasterKbn = 0;

            // The result is stored in the public MstSedai property, so callers read it after
            // awaiting this method.
            MstSedai = await GetSedaiNoAsync(prm);
            if (this.MstSedai == null)
            {
                // A null result shows a fetch error and returns false, so callers can stop before
                // using MstSedai.
                MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        #endregion 共通処理
    }
}
