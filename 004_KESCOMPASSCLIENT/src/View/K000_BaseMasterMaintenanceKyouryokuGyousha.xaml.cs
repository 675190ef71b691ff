/*
 * Abstract WPF ribbon window that maintains a master table in a spreadsheet grid. It wires ribbon,
 * quick-access and footer buttons to abstract operations that subclasses implement: load, update,
 * row insert and delete, undo and redo, sort, filter, file import and export, and search. When
 * loaded, it enables or disables controls and binds shortcuts according to the WindowMode given to
 * the constructor, then loads data unless isGetMstDataSkip is set. Edits take an undo snapshot
 * first and set updateMasterFlg. Saving, exporting and closing check that flag before offering to
 * save, and a successful save or import reloads the data and clears the undo and redo history
 * through refreshMasterFlg. Import and export build an XlsxCreator and work in a temporary
 * directory that makingDirectory sets up and that is deleted afterwards.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using JalvoRia.ExcelCreator.Xlsx;
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Command;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using Microsoft.Win32;

    /// <summary>
    /// マスタメンテナンス_協力業者基本情報カスタムユーザーコントロール
    /// </summary>
    public abstract partial class K000_BaseMasterMaintenanceKyouryokuGyousha : KXamRibbonWindow
    {
        /// <summary>
        /// Windowのモード
        /// </summary>
        public enum WindowMode
        {
            /// <summary>
            /// 編集不可
            /// </summary>
            READ,

            /// <summary>
            /// 編集可
            /// </summary>
            WRITE,

            /// <summary>
            /// 参照モード
            /// </summary>
            REFERENCE
        }

        /// <summary>
        /// INCREMENTAL_WIDTH
        /// </summary>
        public const int INCREMENTAL_WIDTH = 20;

        /// <summary>
        /// 隠し列数
        /// </summary>
        public const int HIDDEN_COLUMN_COUNT = 6;

        /// <summary>
        /// WindowModeを保持
        /// </summary>
        protected WindowMode myMode { get; set; }

        /// <summary>
        /// 一時ファイル
        /// </summary>
        protected FileInfo excelForPrint { get; set; }

        /// <summary>
        /// 一時ディレクトリ
        /// </summary>
        protected DirectoryInfo tmpDir { get; set; }

        /// <summary>
        /// Excelクリエイター
        /// </summary>
        protected XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// ファイルを開くダイアログ
        /// </summary>
        protected OpenFileDialog opendiag { get; set; }

        /// <summary>
        /// ファイルを保存するダイアログ
        /// </summary>
        protected SaveFileDialog savediag { get; set; }

        /// <summary>
        /// 検索文字を取得
        /// </summary>
        protected string SearchMoji { get; set; }

        /// <summary>
        /// マスタ情報更新フラグ
        /// </summary>
        protected bool updateMasterFlg { get; set; }

        /// <summary>
        /// Undo用オブジェクト
        /// </summary>
        protected ArrayList UndoList { get; set; }

        /// <summary>
        /// Redo用オブジェクト
        /// </summary>
        protected ArrayList RedoList { get; set; }

        /// <summary>
        /// Undo再作成フラグ
        /// </summary>
        protected bool undoFlg { get; set; }

        /// <summary>
        /// コピー用オブジェクト
        /// </summary>
        protected string CopyObj { get; set; }

        /// <summary>
        /// データ取得処理をスキップするフラグ
        /// </summary>
        public bool isGetMstDataSkip { get; set; }

        /// <summary>
        /// 保持するMAXのサイズ
        /// </summary>
        private int maxCapacity = 10;

        /// <summary>
        /// 強制クローズ許可するか
        /// </summary>
        public bool DoEnforceClose { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mode">Mode</param>
        protected K000_BaseMasterMaintenanceKyouryokuGyousha(WindowMode mode)
        {
            // This builds the XAML-declared controls, such as the buttons, grid and search box,
            // that the rest of the class reaches by field name, so it must come before anything
            // touches them.
            InitializeComponent();
            // Only the mode is stored here. Buttons and shortcuts are not adjusted until
            // CheckWindowMode runs from the Loaded handler.
            this.myMode = mode;
            // False means there are no unsaved edits. Insert, delete and subclasses set it, and
            // refreshMasterFlg clears it after a successful save or import.
            this.updateMasterFlg = false;

            // Excelのファイルを開くダイアログ
            this.opendiag = new OpenFileDialog();
            // The filter string is a display label and a wildcard pattern separated by '|'. Only
            // .xlsx files are listed in the open dialog.
            this.opendiag.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // Excelのファイルを保存するダイアログ
            this.savediag = new SaveFileDialog();
            this.savediag.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // The Closing handler may cancel the close to ask about unsaved changes, save them, or
            // only hide the window.
            this.Closing += new CancelEventHandler(this.K000_BaseMasterMaintenanceKyouryokuGyousha_Closing);
            // Passing maxCapacity (10) sets the initial Capacity of each list. MyUndoPush and
            // MyRedoPush compare Count with Capacity and drop an entry when full, so Count stops
            // at 10. Clear in refreshMasterFlg keeps the capacity, so the cap stays in place after
            // a reset.
            this.UndoList = new ArrayList(this.maxCapacity);
            this.RedoList = new ArrayList(this.maxCapacity);
            // This is set to true only when MyUndoPush drops the oldest snapshot, and only
            // refreshMasterFlg clears it in this class.
            this.undoFlg = false;
        }

        /// <summary>
        /// 表示文言を設定
        /// </summary>
        public override void setWindowText()
        {
            // These are the visible captions for the ribbon groups, buttons and footer, all taken
            // from the Display resource strings. The reference-mode buttons (refOk, refCancel,
            // refSwitch) are labelled here as well.
            this.sedaiSelect.Content = Display.TXT_SELECT_SEDAI;
            this.home.Caption = Display.MENU_HOME;
            this.save.Caption = Display.BTN_OVERWRITE;
            this.close.Caption = Display.BTN_CLOSE;
            this.ribbonMenu.Header = Display.TXT_MENU;
            this.editing.Caption = Display.TXT_EDIT;
            this.copy.Caption = Display.BTN_COPY;
            this.cut.Caption = Display.BTN_CUT;
            this.pasteInsert.Caption = Display.BTN_PASTE_INSERT;
            this.pasteUpdate.Caption = Display.BTN_PASTE_OVERWRITE;
            this.insert.Caption = Display.BTN_ADD_ROW;
            this.delete.Caption = Display.BTN_DEL_ROW;
            this.undo.Caption = Display.BTN_UNDO;
            this.redo.Caption = Display.BTN_REDO;
            this.sortAndFilter.Caption = Display.TXT_SORT_FILTER;
            this.sort.Caption = Display.BTN_SORT_OFF;
            this.filter.Caption = Display.BTN_FILTER_OFF;
            this.importAndExport.Caption = Display.TXT_IMPORT_EXPORT_TSV;
            this.import.Caption = Display.BTN_IMPORT_TSV;
            this.export.Caption = Display.BTN_EXPORT_TSV;
            this.importFooterTxt.Text = Display.BTN_IMPORT_TSV;
            this.exportFooterTxt.Text = Display.BTN_EXPORT_TSV;
            this.switchFooter.Content = Display.BTN_REFERENCE;
            this.insertFooter.Content = Display.BTN_ADD_ROW;
            this.deleteFooter.Content = Display.BTN_DEL_ROW;
            this.saveFooter.Content = Display.BTN_OVERWRITE;
            this.cancel.Content = Display.BTN_CLOSE;
            this.refOk.Content = Display.BTN_EXECUTION;
            this.refCancel.Content = Display.BTN_CLOSE;
            this.refSwitch.Content = Display.BTN_EDIT;
        }

        /// <summary>
        /// ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void K000_BaseMasterMaintenanceKyouryokuGyousha_Loaded(object sender, RoutedEventArgs e)
        {
            // The mode is applied before loading, so the controls are enabled or disabled and the
            // shortcuts bound even when the load is skipped.
            this.CheckWindowMode();
            // When a caller sets isGetMstDataSkip, the window shows without loading. The same flag
            // also makes the Closing handler hide the window instead of closing it.
            if (!this.isGetMstDataSkip)
            {
                this.GetMasterData();
            }
        }

        /// <summary>
        /// 登録ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public async void save_Click(object sender, RoutedEventArgs e)
        {
            // The subclass commits pending edits before updateMasterFlg is read. If the flag is
            // still false, nothing is sent and no message appears.
            this.CommitMstData();
            if (this.updateMasterFlg)
            {
                // A false result from UpdateMasterData shows nothing here. The flag and undo
                // history stay as they were, so the user can retry.
                if (await this.UpdateMasterData())
                {
                    MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Reloading comes before refreshMasterFlg, so the undo and redo history is
                    // cleared only once the grid shows the saved data again.
                    this.GetMasterData();
                    this.refreshMasterFlg();
                }
            }
        }

        /// <summary>
        /// 行追加ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected void insert_Click(object sender, RoutedEventArgs e)
        {
            // The snapshot is taken before the row is added, so undo returns to the state without
            // it.
            this.MakingUndoList();
            this.AddRowMasterSpread();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行削除ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected void delete_Click(object sender, RoutedEventArgs e)
        {
            // As with insert, the snapshot must come before the deletion, or the removed row could
            // not be restored.
            this.MakingUndoList();
            this.DeleteRowMasterSpread();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// アンドゥボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public void undo_Click(object sender, RoutedEventArgs e)
        {
            // Undo is done entirely by the subclass, which can use MyUndoPop and MyRedoPush to
            // move snapshots between the two lists.
            this.UndoMasterData();
        }

        /// <summary>
        /// リドゥボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public void redo_Click(object sender, RoutedEventArgs e)
        {
            this.RedoMasterData();
        }

        /// <summary>
        /// ソートボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void sort_Click(object sender, RoutedEventArgs e)
        {
            // Sort and filter behaviour, including the toggle captions, belongs to the subclass.
            this.SortMasterData();
        }

        /// <summary>
        /// フィルターボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void filter_Click(object sender, RoutedEventArgs e)
        {
            this.FilterMasterData();
        }

        /// <summary>
        /// TSV取込ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected void import_Click(object sender, RoutedEventArgs e)
        {
            // The dialog, the XlsxCreator lifetime, the messages and the temp cleanup are handled
            // in importMasterData around the subclass's ImportMasterDataMain.
            this.importMasterData();
        }

        /// <summary>
        /// TSV書出ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected async void export_Click(object sender, RoutedEventArgs e)
        {
            // マスタ情報更新フラグがtrueだったら
            if (this.updateMasterFlg)
            {
                // メッセージボックスを発行し保存するかを決める
                if (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // 更新処理
                    if (await this.UpdateMasterData())
                    {
                        // The export goes ahead only once the save succeeded and the grid has been
                        // reloaded and its history cleared.
                        MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.GetMasterData();
                        this.refreshMasterFlg();
                    }
                    else
                    {
                        // A failed save stops the export, so a file is never written while unsaved
                        // edits are pending and the save has failed.
                        MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                else
                {
                    // Choosing Cancel at the save prompt stops the export and leaves the edits and
                    // updateMasterFlg untouched.
                    return;
                }
            }

            // This is reached when there were no unsaved changes or they were just saved.
            this.exportMasterData();
        }

        /// <summary>
        /// 検索ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // An empty or null search text shows IK000_001 and does not search.
            if (!string.IsNullOrEmpty(this.searchInput.Text))
            {
                this.SearchMasterData();
            }
            else
            {
                MessageBox.Show(MstMessage.IK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 検索テキストボックスでEnterを押したとき
        /// </summary>
        /// <param name="sender">画面</param>
        /// <param name="e">イベント引数</param>
        private void searchInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the search button. Focus returns to the text box, so
            // pressing Enter again finds the next match, because searchSpread starts after the
            // active cell.
            if (e.Key == Key.Return)
            {
                // 検索イベント
                this.search_Click(this.search, new RoutedEventArgs());

                // フォーカスをテキストボックスに
                this.searchInput.Focus();
            }
        }

        /// <summary>
        /// 閉じるボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing, where the save prompt and the hide-instead-of-close behaviour
            // are handled.
            this.Close();
        }

        /// <summary>
        /// 画面を閉じるときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected virtual async void K000_BaseMasterMaintenanceKyouryokuGyousha_Closing(object sender, CancelEventArgs e)
        {
            // With DoEnforceClose set, this branch never sets e.Cancel, so the close always goes
            // ahead. The user may only choose Yes or No to saving, and a failed save just shows an
            // error.
            if (this.DoEnforceClose)
            {
                // CommitMstData is not called in this branch, so only edits already recorded in
                // updateMasterFlg trigger the prompt.
                if (this.updateMasterFlg && MessageBoxResult.Yes == MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question))
                {
                    if (!await this.UpdateMasterData())
                    {
                        MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                // Pending grid edits are committed before the flag is read, as save_Click does.
                this.CommitMstData();
                if (this.updateMasterFlg)
                {
                    switch (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                    {
                        // Cancel keeps the window open with its edits and history unchanged.
                        case MessageBoxResult.Cancel:
                            e.Cancel = true;
                            break;
                        case MessageBoxResult.No:
                            // Choosing No normally lets the close proceed and discards the edits.
                            // A window opened with isGetMstDataSkip is only hidden instead, so the
                            // instance and its unsaved state stay alive.
                            if (this.isGetMstDataSkip)
                            {
                                e.Cancel = true;
                                this.Visibility = Visibility.Collapsed;
                            }
                            break;
                        case MessageBoxResult.Yes:
                            // Cancel is set before the await because an async void handler returns
                            // to WPF at its first incomplete await, and WPF reads e.Cancel at that
                            // moment. A successful save then closes the window again through the
                            // dispatcher.
                            e.Cancel = true;
                            if (await this.UpdateMasterData())
                            {
                                MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                if (this.isGetMstDataSkip)
                                {
                                    e.Cancel = true;
                                    this.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    // Clearing the flag before the queued Close means the
                                    // re-raised Closing event finds no changes and lets the window
                                    // close without a second prompt.
                                    this.refreshMasterFlg();
                                    // BeginInvoke queues Close to run after the current Closing
                                    // event has finished, instead of calling Close from inside its
                                    // own Closing handler.
                                    this.Dispatcher.BeginInvoke(new Action(this.Close));
                                }
                            }
                            else
                            {
                                // On failure the window stays open, because e.Cancel was already
                                // set before the await, so the user can retry or cancel.
                                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                e.Cancel = true;
                            }

                            break;
                    }
                }
                else
                {
                    // With no unsaved changes, a window opened with isGetMstDataSkip is hidden.
                    // Any other window closes normally.
                    if (this.isGetMstDataSkip)
                    {
                        e.Cancel = true;
                        this.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// ウィンドウモードに合わせたイベント追加
        /// </summary>
        public void CheckWindowMode()
        {
            // Each mode adds key bindings to the window's InputBindings. Each command is created
            // with this window and a MstCommand value. READ and REFERENCE bind only Ctrl+F
            // (search), while WRITE also binds Ctrl+S, Ctrl+Z and Ctrl+Y. Any other value binds
            // nothing and leaves the controls in their XAML state.
            switch (this.myMode)
            {
                case WindowMode.READ:
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));
                    this.settingReadOnlyWindow();
                    break;
                case WindowMode.WRITE:
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.SAVE), new KeyGesture(Key.S, ModifierKeys.Control)));
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.UNDO), new KeyGesture(Key.Z, ModifierKeys.Control)));
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.REDO), new KeyGesture(Key.Y, ModifierKeys.Control)));
                    this.settingWriteWindow();
                    break;
                case WindowMode.REFERENCE:
                    this.InputBindings.Add(new InputBinding(new K_ESCOMPASS_CLIENT.Command.K000_000_MstMainteKyouryokuGyoushaCommand(this, K000_000_MstMainteKyouryokuGyoushaCommand.MstCommand.SEARCH), new KeyGesture(Key.F, ModifierKeys.Control)));
                    this.settingReferenceWindow();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 閲覧モード時の設定
        /// </summary>
        private void settingReadOnlyWindow()
        {
            // Read mode disables saving, undo, redo, clipboard actions, import and row insert and
            // delete. It does not touch the export buttons, so they keep their XAML state.
            this.quickSave.IsEnabled = false;
            this.save.IsEnabled = false;
            this.saveFooter.IsEnabled = false;

            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;

            this.pasteInsert.IsEnabled = false;
            this.pasteUpdate.IsEnabled = false;
            this.copy.IsEnabled = false;
            this.cut.IsEnabled = false;

            this.import.IsEnabled = false;
            this.importFooter.IsEnabled = false;

            this.delete.IsEnabled = false;
            this.deleteFooter.IsEnabled = false;

            this.insert.IsEnabled = false;
            this.insertFooter.IsEnabled = false;

            // The subclass hook runs after the shared settings, so it can override any of them for
            // its own grid.
            this.PrivateReadOnly();
        }

        /// <summary>
        /// 書込モード時の設定
        /// </summary>
        private void settingWriteWindow()
        {
            // Write mode enables every editing control, including both export buttons, before the
            // subclass hook runs.
            this.quickSave.IsEnabled = true;
            this.save.IsEnabled = true;
            this.saveFooter.IsEnabled = true;

            this.quickUndo.IsEnabled = true;
            this.undo.IsEnabled = true;

            this.quickRedo.IsEnabled = true;
            this.redo.IsEnabled = true;

            this.pasteInsert.IsEnabled = true;
            this.pasteUpdate.IsEnabled = true;
            this.copy.IsEnabled = true;
            this.cut.IsEnabled = true;

            this.import.IsEnabled = true;
            this.importFooter.IsEnabled = true;

            this.delete.IsEnabled = true;
            this.deleteFooter.IsEnabled = true;

            this.insert.IsEnabled = true;
            this.insertFooter.IsEnabled = true;

            this.export.IsEnabled = true;
            this.exportFooter.IsEnabled = true;

            this.PrivateWrite();
        }

        /// <summary>
        /// 参照モード時の設定
        /// </summary>
        private void settingReferenceWindow()
        {
            // Reference mode disables everything that read mode disables, plus both export
            // buttons.
            this.quickSave.IsEnabled = false;
            this.save.IsEnabled = false;
            this.saveFooter.IsEnabled = false;

            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;

            this.pasteInsert.IsEnabled = false;
            this.pasteUpdate.IsEnabled = false;
            this.copy.IsEnabled = false;
            this.cut.IsEnabled = false;

            this.import.IsEnabled = false;
            this.importFooter.IsEnabled = false;

            this.delete.IsEnabled = false;
            this.deleteFooter.IsEnabled = false;

            this.insert.IsEnabled = false;
            this.insertFooter.IsEnabled = false;

            this.export.IsEnabled = false;
            this.exportFooter.IsEnabled = false;

            // The subclass adds its own reference-mode setup last, such as the refOk, refCancel
            // and refSwitch buttons labelled in setWindowText.
            this.PrivateReference();
        }

        /// <summary>
        /// マスタデータを引っ張ってくる
        /// </summary>
        public abstract void GetMasterData();

        /// <summary>
        /// マスタデータを更新する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public abstract Task<bool> UpdateMasterData();

        /// <summary>
        /// 貼り付け(挿入)するメソッド
        /// </summary>
        public abstract void PasteInsertMasterData();

        /// <summary>
        /// 行追加をするメソッド
        /// </summary>
        public abstract void AddRowMasterSpread();

        /// <summary>
        /// 行削除メソッド
        /// </summary>
        public abstract void DeleteRowMasterSpread();

        /// <summary>
        /// 読込モード時の設定
        /// </summary>
        public abstract void PrivateReadOnly(); 

        /// <summary>
        /// 参照モード時の設定
        /// </summary>
        public abstract void PrivateReference();

        /// <summary>
        /// 書込モード時の設定
        /// </summary>
        public abstract void PrivateWrite();

        /// <summary>
        /// アンドゥメソッド
        /// </summary>
        public abstract void UndoMasterData();

        /// <summary>
        /// リドゥメソッド
        /// </summary>
        public abstract void RedoMasterData();

        /// <summary>
        /// ソートメソッド
        /// </summary>
        public abstract void SortMasterData();

        /// <summary>
        /// フィルターメソッド
        /// </summary>
        public abstract void FilterMasterData();

        /// <summary>
        /// TSV取込メソッド
        /// </summary>
        /// <returns>boolean</returns>
        public abstract Task<bool> ImportMasterDataMain();

        /// <summary>
        /// TSV書出メソッド
        /// </summary>
        /// <returns>boolean</returns>
        public abstract bool ExportMasterDataMain();

        /// <summary>
        /// 検索メソッド
        /// </summary>
        public abstract void SearchMasterData();

        /// <summary>
        /// 更新前のデータを更新後データに合わせる
        /// </summary>
        protected abstract void CommitMstData();

        /// <summary>
        /// 入力履歴（Undo）リストを作る前の表示用データを更新する
        /// </summary>
        protected abstract void MakingUndoList();

        /// <summary>
        /// TSV取込メソッド
        /// </summary>
        private async void importMasterData()
        {
            // One try block covers the dialog, the subclass import and cleanup. Because the await
            // is inside it, exceptions from ImportMasterDataMain are caught here as well.
            try
            {
                // ファイルを開くダイアログ表示
                if (this.opendiag.ShowDialog() == true)
                {
                    // 分けないと駄目だった
                    this.excelCreator = new XlsxCreator();
                    // The creator is assigned before this call, so the subclass can use
                    // this.excelCreator. A success reloads the grid and clears the history,
                    // because the old snapshots no longer match the data.
                    if (await this.ImportMasterDataMain())
                    {
                        MessageBox.Show(MstMessage.IK000_002, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.GetMasterData();
                        this.refreshMasterFlg();
                    }
                    else
                    {
                        MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // Cleanup runs after both success and failure. The book is closed, the creator
                    // disposed, and tmpDir deleted recursively. In this class only makingDirectory
                    // assigns tmpDir.
                    this.excelCreator.CloseBook(true);
                    this.excelCreator.Dispose();
                    this.tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // Any exception shows the import error and then tries the same cleanup. The inner
                // catch ignores cleanup failures, since the creator or tmpDir may not have been
                // set up when the exception occurred.
                MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    this.excelCreator.CloseBook(true);
                    this.excelCreator.Dispose();
                    this.tmpDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// TSV書出メソッド
        /// </summary>
        private void exportMasterData()
        {
            // Unlike import, this runs synchronously. ExportMasterDataMain writes into
            // this.excelCreator, and the finished file is read from excelForPrint.
            try
            {
                // 保存ダイアログにて
                // キャンセルボタンが押下されなかったら
                if (this.savediag.ShowDialog() == true)
                {
                    this.excelCreator = new XlsxCreator();
                    // The book is closed on both outcomes before anything reads the temporary file
                    // from disk.
                    if (this.ExportMasterDataMain())
                    {
                        this.excelCreator.CloseBook(true);
                        // The temporary file overwrites the chosen path only when the export
                        // succeeded.
                        File.Copy(this.excelForPrint.FullName, this.savediag.FileName, true);
                        // This appears only after the copy to the chosen path has succeeded. A
                        // failed copy throws to the catch below, which shows EK000_004 instead.
                        MessageBox.Show(MstMessage.IK000_003, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        this.excelCreator.CloseBook(true);
                        MessageBox.Show(MstMessage.EK000_004, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // The temporary directory is removed in both outcomes. The user's copy lives
                    // outside it.
                    this.tmpDir.Delete(true);
                }
            }
            catch (Exception)
            {
                // Cleanup after an error is best effort. Failures while closing the book or
                // deleting the directory are ignored.
                MessageBox.Show(MstMessage.EK000_004, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    this.excelCreator.CloseBook(true);
                    this.tmpDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 一時ディレクトリ作成
        /// </summary>
        /// <param name="fileFormat">フォルダ名</param>
        /// <param name="fileName">ファイル名</param>
        protected virtual void makingDirectory(string fileFormat, string fileName)
        {
            // The template path is the entry assembly's folder plus fileFormat and fileName. Only
            // its file name is used below. For example, fileFormat "Tpl" and fileName "a.xlsx"
            // make excelForPrint point to "a.xlsx" inside the new temp directory.
            string templetePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);
            FileInfo templeteFile = new FileInfo(templetePath);

            // temp下に一時領域取得
            this.tmpDir = FileUtility.CreateTempDirectory();
            string tempXlsPath = Path.Combine(this.tmpDir.FullName, templeteFile.Name);
            // Only the path is set here. Nothing in this method creates or copies the file.
            this.excelForPrint = new FileInfo(tempXlsPath);
        }

        /// <summary>
        /// (再帰)名称区分情報取得
        /// </summary>
        /// <param name="kbnMeiList">名称区分明細</param>
        /// <returns>名称区分明細取得情報</returns>
        protected async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> kbnMeiList)
        {
            // The request carries the caller's list of lookup parameters and the option code from
            // KengenUtility. It is sent through the shared EsHttpClient instance to the
            // GetHanyoNameList service path.
            var param = new WsHanyoMeisho();
            param.HanyoMeishoList = kbnMeiList;
            param.OptionCd = Utility.KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", param);
            var status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the service's status enum. Enum.Parse throws if the
            // status is null or matches no member name or number, and that exception reaches the
            // caller.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERR)
            {
                // An ERR status returns null instead of throwing, so callers must check for null
                // before enumerating.
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            }
        }

        /// <summary>
        /// Undo用オブジェクトの追加処理
        /// </summary>
        /// <typeparam name="T">逆シリアライズ</typeparam>
        /// <param name="obj">クローン対象オブジェクト</param>
        protected virtual void MyUndoPush<T>(T obj)
        {
            // The undo buttons are enabled on every push, because a new snapshot always makes undo
            // available.
            this.quickUndo.IsEnabled = true;
            this.undo.IsEnabled = true;

            // リストが容量より多かったら
            if (this.UndoList.Count == this.UndoList.Capacity)
            {
                this.UndoList.Remove(this.UndoList[this.maxCapacity - 1]);

                // 再作成フラグ
                this.undoFlg = true;
            }

            // 先頭に追加
            this.UndoList.Insert(0, CommonUtility.DeepCopy((T)obj));
        }

        /// <summary>
        /// Undo用オブジェクトの取り出し処理
        /// </summary>
        /// <returns>取り出したオブジェクト</returns>
        protected virtual object MyUndoPop()
        {
            // The newest snapshot is at index 0. An empty list throws ArgumentOutOfRangeException,
            // and this method does not disable the undo buttons when the list becomes empty, so
            // callers must check Count.
            object obj = this.UndoList[0];

            this.UndoList.RemoveAt(0);

            return obj;
        }

        /// <summary>
        /// Redo用オブジェクトの追加処理
        /// </summary>
        /// <typeparam name="T">逆シリアライズ</typeparam>
        /// <param name="obj">クローン対象オブジェクト</param>
        protected virtual void MyRedoPush<T>(T obj)
        {
            // The redo list has the same cap and newest-first order as the undo list, but dropping
            // an entry does not set undoFlg.
            this.quickRedo.IsEnabled = true;
            this.redo.IsEnabled = true;

            // リストが容量より多かったら
            if (this.RedoList.Count == this.RedoList.Capacity)
            {
                this.RedoList.Remove(this.RedoList[this.maxCapacity - 1]);
            }

            // 先頭に追加
            this.RedoList.Insert(0, CommonUtility.DeepCopy((T)obj));
        }

        /// <summary>
        /// Redo用オブジェクトの取り出し処理
        /// </summary>
        /// <returns>取り出したオブジェクト</returns>
        protected virtual object MyRedoPop()
        {
            // As with MyUndoPop, an empty RedoList throws, so callers must check Count first.
            object obj = this.RedoList[0];

            this.RedoList.RemoveAt(0);

            return obj;
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="spread">(GC)SpreadGrid</param>
        protected void searchSpread(KSpreadGrid spread)
        {
            // The search wraps around. It starts at the cell just after the active one, scans rows
            // left to right to the end of the grid, then restarts at row 0 and stops at the active
            // cell. In a 5x4 grid with (2,3) active, the first pass covers rows 3 and 4, and the
            // second covers rows 0 to 1 and then row 2 up to (2,3). The active cell is therefore
            // checked last, and repeated searches move through every match in turn.
            int row = spread.ActiveRowIndex;
            int col = spread.ActiveColumnIndex;
            for (int rowIdx = row; rowIdx < spread.RowCount; rowIdx++)
            {
                for (int colIdx = 0; colIdx < spread.ColumnCount; colIdx++)
                {
                    if (rowIdx == row)
                    {
                        // On the starting row, columns up to and including the active one are
                        // skipped, so the current match is not found again immediately.
                        if (colIdx <= col)
                        {
                            continue;
                        }
                    }

                    if (spread.Cells[rowIdx, colIdx].Value != null)
                    {
                        // String.Contains is an ordinal, case-sensitive substring test. Null cells
                        // are skipped, and other values are compared through ToString.
                        if (spread.Cells[rowIdx, colIdx].Value.ToString().Contains(this.searchInput.Text))
                        {
                            spread.ActiveCellPosition = new CellPosition(rowIdx, colIdx);
                            // The matching cell becomes active and is scrolled only as far as
                            // needed to make it visible.
                            spread.ShowCell(rowIdx, colIdx, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                            return;
                        }
                    }
                }
            }

            for (int rowIdx = 0; rowIdx <= row; rowIdx++)
            {
                for (int colIdx = 0; colIdx < spread.ColumnCount; colIdx++)
                {
                    if (rowIdx == row)
                    {
                        // On the active row, the second pass stops after the active column, so no
                        // cell is checked twice.
                        if (colIdx > col)
                        {
                            break;
                        }
                    }

                    if (spread.Cells[rowIdx, colIdx].Value != null)
                    {
                        if (spread.Cells[rowIdx, colIdx].Value.ToString().Contains(this.searchInput.Text))
                        {
                            spread.ActiveCellPosition = new CellPosition(rowIdx, colIdx);
                            spread.ShowCell(rowIdx, colIdx, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                            return;
                        }
                    }
                }
            }

            // No cell in the grid matched, so IK000_004 is shown and the active cell stays where
            // it was.
            MessageBox.Show(MstMessage.IK000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// コピーボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void copy_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 切り取りボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void cut_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 貼り付け(上書き)ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void pasteUpdate_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 貼り付け(挿入)ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void pasteInsert_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// 参照モードの実行ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void refOk_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// フッターの切り替えボタンを押したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        protected abstract void switch_Click(object sender, RoutedEventArgs e);

        /// <summary>
        /// マスタ情報更新フラグを操作し、更新ボタンの状態変更など
        /// </summary>
        protected void refreshMasterFlg()
        {
            // Called after a successful save or import, or before a closing reload. It marks the
            // data clean and drops all undo and redo snapshots, because they refer to data that
            // has been replaced. Clear keeps each list's Capacity, so the 10-entry cap still
            // applies.
            this.updateMasterFlg = false;

            this.UndoList.Clear();
            this.RedoList.Clear();
            this.undoFlg = false;

            this.quickUndo.IsEnabled = false;
            this.undo.IsEnabled = false;

            this.quickRedo.IsEnabled = false;
            this.redo.IsEnabled = false;
        }

        /// <summary>
        /// 領域選択された状態の時に
        /// </summary>
        /// <param name="kSpreadGrid">カスタムGCスプレッド</param>
        protected void MakingClipBord(KSpreadGrid kSpreadGrid)
        {
            // 領域選択の文字列を初期化
            this.CopyObj = string.Empty;
            // The selected ranges are grouped by their starting row and ordered by row. Each group
            // becomes one entry in clipList, built from every range that starts on that row.
            List<string> clipList = new List<string>();
            var rows = from cGroup in kSpreadGrid.SelectedRanges.OrderBy(cGroup => cGroup.Row) group cGroup by new { cGroup.Row } into clipKey select new { clipKey.Key, CntR = clipKey.Count() };
            foreach (var clip in rows)
            {
                string clipStr1 = string.Empty;

                // 選択されている領域の数文だけ実施
                var sels = from cGroup in kSpreadGrid.SelectedRanges where cGroup.Row == clip.Key.Row select cGroup;
                foreach (var sel in sels)
                {
                    // 選択されている領域の文字列
                    var clipStr2 = kSpreadGrid.GetClip(sel.Row, sel.Column, sel.RowCount, sel.ColumnCount);

                    // GetClipで勝手に置換される改行コードをタブに戻す
                    clipStr1 = clipStr1.Replace("\r\n", "\t");

                    // 出力するTSVを作成
                    clipStr1 += clipStr2;
                }

                // Ranges that start on different rows stay in separate entries, even when they
                // overlap.
                clipList.Add(clipStr1);
            }

            // WPF本体のクリップボードに格納
            foreach (var clipString in clipList)
            {
                // CopyObj collects every row's text, and the clipboard is set after each row. The
                // clipboard ends up holding all rows concatenated in row order, and that string is
                // also kept in CopyObj.
                this.CopyObj += clipString;
                System.Windows.Clipboard.SetText(CopyObj, TextDataFormat.Text);
            }
        }
    }
}
