/*
 * Shows the attachments of one project or property in a grid and lets the user download, upload,
 * link, delete or pick them, depending on the screen mode given at construction. The constructors
 * store the project/property number and mode, then show or hide buttons and columns. On load and
 * after every upload, link or delete, setFileListDatacontext calls getFileList, which calls a web
 * service. It then rebinds the grid and reapplies the text filter. GetUploadFileInfo builds the
 * base request entity from the stored number and is shared by listing, uploading and linking. Each
 * service call checks a status header parsed into a per-operation enum before reading the response
 * body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using Newtonsoft.Json;
using Windows = System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 添付一覧画面画面クラス
    /// </summary>
    public partial class C100_010_FileList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 列挙体
        /// <summary>
        /// 添付一覧モード
        /// </summary>
        public enum FILE_LIST_MODE
        {
            /// <summary>
            /// 標準
            /// </summary>
            NOMAL,
            /// <summary>
            /// 工事台帳ファイル選択
            /// </summary>
            EXCEL_KAKO,
            /// <summary>
            /// 添付ファイル検索
            /// </summary>
            SEARCH
        }

        /// <summary>
        /// 添付種別区分
        /// </summary>
        public enum TENPU_SHUBETSU_KBN
        {
            /// <summary>
            /// その他
            /// </summary>
            MANUAL = 0,
            /// <summary>
            /// 帳票出力時添付
            /// </summary>
            PRINT = 1,
            /// <summary>
            /// 取込みファイル添付
            /// </summary>
            IMPORT = 2
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 選択したファイルを取得します。(EXCEL_KAKOモード時のみ)
        /// </summary>
        public VmUploadFile SelectFileInfo { get; private set; }

        /// <summary>
        /// 添付ファイルアップロード種別プロパティ
        /// </summary>
        private bool isProject { get; set; }

        /// <summary>
        /// 案件No,物件NOプロパティ
        /// </summary>
        private Nullable<int> no { get; set; }

        /// <summary>
        /// ダウンロード用保存ファイルダイアログ フィルター文字列プロパティ
        /// </summary>
        readonly string SFD_FILTER_STRING = "Download File|*";

        /// <summary>
        /// アップロード用読み込みファイルダイアログ フィルター文字列プロパティ
        /// </summary>
        readonly string OFD_FILTER_STRING = "All File|*";

        /// <summary>
        /// 添付ファイル画面モードプロパティ
        /// </summary>
        private FILE_LIST_MODE _mode { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private C100_010_FileList()
        {
            // Private and parameterless, so it cannot be used from outside; the public
            // constructors call InitializeComponent themselves instead of chaining here.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">案件No,物件NO</param>
        /// <param name="isProject">案件or物件</param>
        public C100_010_FileList(bool isProject, Nullable<int> no)
        {
            // Every public constructor ends up here through chaining, so the stored number, the
            // project/property flag and the row-header handler are set up once.
            InitializeComponent();

            // 引数格納
            this.isProject = isProject;
            this.no = no;

            // Numbers each grid row header as the row is loaded; this is display only and separate
            // from the RowNumber set when the list is bound.
            fileList.LoadingRow += (s, e) =>
            {
                // The index is zero-based and padded to width 3, so the first row shows "  1" and
                // row 120 shows "120".
                e.Row.Header = String.Format("{0,3}", e.Row.GetIndex() + 1);
            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isProject">案件or物件</param>
        /// <param name="no">案件No,物件NO</param>
        /// <param name="mode">添付ファイル画面モード</param>
        public C100_010_FileList(bool isProject, Nullable<int> no, FILE_LIST_MODE mode)
            : this(isProject, no)
        {
            // When only the two-argument constructor is used, _mode keeps its default value,
            // NOMAL, because that member is 0.
            _mode = mode;

            // In EXCEL_KAKO mode the window acts as a picker: the only actions left are choosing
            // one file with the select button or closing.
            if (mode == FILE_LIST_MODE.EXCEL_KAKO)
            {
                // ダウンロード、アップロード、リンク、削除 非表示
                downLoad.Visibility = Visibility.Collapsed;
                upLoad.Visibility = Visibility.Collapsed;
                link.Visibility = Visibility.Collapsed;
                delete.Visibility = Visibility.Collapsed;

                // 選択ボタン表示
                select.Visibility = Visibility.Visible;
            }

            // SEARCH mode lists files across projects, so the project and property name columns
            // are shown and the window is widened to fit them; upload and link are hidden because
            // no single target is being edited.
            if (_mode == FILE_LIST_MODE.SEARCH)
            {
                projectNm.Visibility = Visibility.Visible;
                bukenNm.Visibility = Visibility.Visible;

                upLoad.Visibility = Visibility.Collapsed;
                link.Visibility = Visibility.Collapsed;

                this.Width = 600;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isProject">案件or物件</param>
        /// <param name="no">案件No,物件NO</param>
        /// <param name="mode">添付ファイル画面モード</param>
        /// <param name="readOnlyFlg">入力制御有無</param>
        /// <param name="deleteFlg">削除制御有無</param>
        public C100_010_FileList(bool isProject, Nullable<int> no, FILE_LIST_MODE mode, bool readOnlyFlg, bool deleteFlg)
            : this(isProject, no, mode)
        {
            // Applied after the mode settings, so it only disables buttons that the mode left
            // visible.
            if (readOnlyFlg)
            {
                // アップロード、リンク登録 非活性
                upLoad.IsEnabled = false;
                link.IsEnabled = false;
            }

            // Delete is disabled unless the caller explicitly allows deletion.
            if (!deleteFlg)
            {
                // 削除 非活性
                delete.IsEnabled = false;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fILE_LIST_MODE">添付ファイル画面モード</param>
        /// <param name="enumerable">案件情報一覧</param>
        public C100_010_FileList(C100_010_FileList.FILE_LIST_MODE fILE_LIST_MODE, IEnumerable<UdtProjectInf> enumerable) : this(true, null, fILE_LIST_MODE)
        {
        }
        #endregion

        #region イベント

        /// <summary>
        /// ダウンロードボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void downLoad_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is selected when SelectedItems is null; the empty-selection warning below
            // covers a collection with no items.
            if (fileList.SelectedItems == null)
            {
                return;
            }

            // 選択されているコンテンツを取得
            var vmList = fileList.SelectedItems.Cast<VmUploadFile>();

            if (vmList == null || !vmList.Any())
            {
                // メッセージ表示
                Windows.MessageBox.Show(this, Message.WC100_001, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }

            // Materialised once so that Count, First and the loop below do not recast the grid's
            // selection each time.
            vmList = vmList.ToList();

            // 1件選択時
            if (vmList.Count() < 2)
            {
                // Windowsファイル保存ダイアログ作成
                var fileInfo = new System.IO.FileInfo(vmList.First().fileName);

                var sfd = new Microsoft.Win32.SaveFileDialog();
                sfd.FileName = fileInfo.Name;
                // Narrows the save dialog to the original extension, for example "Download File|*"
                // plus ".pdf" gives "Download File|*.pdf"; with no extension the filter stays "*".
                sfd.Filter = SFD_FILTER_STRING + fileInfo.Extension;

                if (sfd.ShowDialog() == true)
                {
                    // ダウンロードファイルがリンクファイルの場合、ダウンロードせずにコピー
                    if (vmList.First().linkFlg == true)
                    {
                        try
                        {
                            // Linked entries have no stored bytes on the server, so the file at
                            // the recorded path is copied to the chosen location, overwriting any
                            // file already there.
                            File.Copy(vmList.First().linkFilePath, sfd.FileName, true);

                            // 終了メッセージ
                            MessageBox.Show(this, Message.IC100_004, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        catch
                        {
                            // エラーメッセージ
                            MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                        }
                        return;
                    }


                    // ダウンロード用VM取得
                    var downloadVm = await downloadFile(vmList.First());
                    // A null result means the DownloadFile service reported ERROR, so nothing is
                    // written.
                    if (downloadVm == null)
                    {
                        // メッセージ表示
                        MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    try
                    {
                        // ダウンロード
                        File.WriteAllBytes(sfd.FileName, downloadVm.fileData);

                        // 終了メッセージ
                        MessageBox.Show(this, Message.IC100_004, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    catch
                    {
                        // 保存エラーメッセージ
                        MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                    }
                }
            }
            else
            {
                // 複数件選択時
                // WindowForms フォルダブラウザダイアログ作成
                var fbd = new System.Windows.Forms.FolderBrowserDialog();

                // With two or more files selected, the user chooses a folder instead of a file
                // name, and each file is saved under its own name in that folder.
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var fileInfo in vmList)
                    {
                        // Target path inside the chosen folder; for non-link files it may be
                        // renamed below if the name is already taken.
                        var downloadPath = System.IO.Path.Combine(fbd.SelectedPath, fileInfo.fileName);
                        // ダウンロードファイルがリンクファイルの場合、ダウンロードせずにコピー
                        if (fileInfo.linkFlg == true)
                        {
                            try
                            {
                                // Linked files overwrite any existing file of the same name. A
                                // message is shown after each copied file; a failed copy stops the
                                // remaining files and skips the final message.
                                File.Copy(fileInfo.linkFilePath, downloadPath, true);

                                // 終了メッセージ
                                MessageBox.Show(this, Message.IC100_004, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
                                continue;
                            }
                            catch
                            {
                                // エラーメッセージ
                                MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                                return;
                            }
                        }

                        // ダウンロード用VM取得
                        var downloadVm = await downloadFile(fileInfo);
                        // A failed service download skips only this file and moves on to the next
                        // one.
                        if (downloadVm == null)
                        {
                            // メッセージ表示
                            MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                            continue;
                        }

                        try
                        {
                            // 指定したパスにファイルが存在する場合ファイル名の最後に数字を付与する
                            if (File.Exists(downloadPath))
                            {
                                // 条件を満たすファイル名が作成されるまで数字をインクリメントする
                                var index = 0;
                                // Tries name（1）, name（2）, and so on until no file with that name
                                // exists; for example, if report.pdf and report（1）.pdf exist, the
                                // file is saved as report（2）.pdf.
                                var tmpPath = downloadPath;
                                do
                                {
                                    // The counter starts at 1 because the unnumbered name is
                                    // already known to exist.
                                    index++;
                                    // Full-width parentheses are inserted between the base name
                                    // and the extension, and the directory is kept.
                                    tmpPath = Path.Combine(
                                       Path.GetDirectoryName(downloadPath),
                                       Path.GetFileNameWithoutExtension(downloadPath)
                                       + "（" + index + "）"
                                       + Path.GetExtension(downloadPath));
                                } while (File.Exists(tmpPath));
                                // 変更したファイル名でセットする
                                downloadPath = tmpPath;
                            }

                            // ダウンロード
                            File.WriteAllBytes(downloadPath, downloadVm.fileData);
                        }
                        catch
                        {
                            // 保存エラーメッセージ
                            MessageBox.Show(this, Message.EC100_004, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                            // A write failure stops the whole batch and skips the final completion
                            // message; files already written stay on disk.
                            return;
                        }

                    };

                    // 終了メッセージ
                    MessageBox.Show(this, Message.IC100_004, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// アップロードボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void upLoad_Click(object sender, RoutedEventArgs e)
        {
            // Windowsファイル保存ダイアログ作成
            var ofd = new Microsoft.Win32.OpenFileDialog();
            // Any file type may be chosen, and several at once.
            ofd.Filter = OFD_FILTER_STRING;
            ofd.Multiselect = true;

            // Before anything is sent, every chosen file is opened and measured. If any file
            // reaches MAX_FILE_SIZE, the whole selection is rejected.
            if (ofd.ShowDialog() == true)
            {

                // アップロードファイルサイズチェック
                if (ofd.OpenFiles().Any(x => x.Length >= Properties.Settings.Default.MAX_FILE_SIZE))
                {
                    //メッセージ表示
                    MessageBox.Show(this, Message.EC100_002, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);

                    return;
                }

                var fullName = ofd.FileNames;
                var safeName = ofd.SafeFileNames;

                // FileNames and SafeFileNames are paired by position, so each full path is read
                // while only the bare name is sent as fileName.
                foreach (var strFileName in fullName.Zip(safeName, (x, y) => new { FileName = x, SafeFileName = y }))
                {
                    // A new entity is built per file so that no file's data is carried into the
                    // next request.
                    var uploadFileInfo = GetUploadFileInfo();
                    uploadFileInfo.fileName = strFileName.SafeFileName;
                    // ファイル情報設定
                    uploadFileInfo.fileData = File.ReadAllBytes(strFileName.FileName);
                    uploadFileInfo.fileTypeKbn = (int)TENPU_SHUBETSU_KBN.MANUAL;
                    uploadFileInfo.OptionCode = KengenUtility.GetOptionCode();

                    // Files are uploaded one at a time in the order selected, each awaited before
                    // the next.
                    var returnCode = await UploadFile(uploadFileInfo);

                    // On FAILED or EXCEED_SIZE the loop stops: files already uploaded stay on the
                    // server, the list is not refreshed and the completion message is not shown.
                    switch (returnCode)
                    {
                        case EsCommonConstant.FILE_UPLOAD_RESULT.FAILED:
                            MessageBox.Show(this, Message.EC100_001, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                            return;
                        case EsCommonConstant.FILE_UPLOAD_RESULT.EXCEED_SIZE:
                            MessageBox.Show(this, Message.EC100_002, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                            return;
                        default:
                            break;
                    }

                };

                // リストリフレッシュ
                await setFileListDatacontext();

                // メッセージ表示
                MessageBox.Show(this, Message.IC100_001, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// 削除ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            // 選択コンテンツを取得
            var vmList = fileList.SelectedItems.OfType<VmUploadFile>();
            // The current option code is stamped on each selected entity before it is sent to the
            // delete service.
            foreach (VmUploadFile vm in vmList)
            {
                vm.OptionCode = KengenUtility.GetOptionCode();
            }

            if (vmList == null || !vmList.Any())
            {
                // メッセージ表示
                Windows.MessageBox.Show(this, Message.WC100_001, Display.DLG_UPLOAD_DELETE, MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }

            // All selected files are sent in a single DeleteFile request.
            var returnCode = await deleteFile(vmList);

            // Only SUCCESS and ERROR show a message; in every case the list is reloaded afterwards
            // so the grid matches the server.
            switch (returnCode)
            {
                case SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.SUCCESS:
                    // 終了メッセージ
                    MessageBox.Show(this, Message.IC100_002, Display.DLG_UPLOAD_DELETE, MessageBoxButton.OK, MessageBoxImage.None);
                    break;
                case SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.ERROR:
                    MessageBox.Show(this, Message.EC100_003, Display.DLG_UPLOAD_DELETE, MessageBoxButton.OK, MessageBoxImage.Stop);
                    break;
            }

            // リストリフレッシュ
            await setFileListDatacontext();
        }

        /// <summary>
        /// 選択ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void select_Click(object sender, RoutedEventArgs e)
        {
            // Uses the single current item, so only one file is returned even if several rows are
            // selected.
            var file = (VmUploadFile)fileList.SelectedItem;

            if (file == null)
            {
                // メッセージ表示
                Windows.MessageBox.Show(this, Message.WC100_001, Display.DLG_DOWNLOAD, MessageBoxButton.OK, MessageBoxImage.Warning);

                return;
            }

            file.OptionCode = KengenUtility.GetOptionCode();

            // 選択したファイルを返す
            SelectFileInfo = (VmUploadFile)fileList.SelectedItem;
            // Setting DialogResult to true lets the caller that opened this window as a dialog
            // read SelectFileInfo afterwards.
            DialogResult = true;
            Close();
        }


        #endregion

        #region テキスト設定

        /// <summary>
        /// 画面テキストを設定します。
        /// </summary>
        public override void setWindowText()
        {
            // 画面Title
            Title = Display.WIN_C100_010;

            // グリッドヘッダー
            projectNm.Header = String.Format(Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);
            bukenNm.Header = Display.TXT_KOJI_NAME;
            fileName.Header = Display.TXT_FILE_NAME;
            fileSize.Header = Display.TXT_FILE_SIZE;

            // ボタン名
            downLoad.Content = Display.BTN_DOWNLOAD;
            upLoad.Content = Display.BTN_UPLOAD;
            link.Content = Display.BTN_LINK;
            delete.Content = Display.BTN_DELETE;
            select.Content = Display.BTN_OK;
            close.Content = Display.BTN_CLOSE;

            // ラベル名
            file.Content = Display.TXT_FILENAME;
        }

        #endregion

        #region データ取得

        /// <summary>
        /// 読込時イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // リストを表示
            await setFileListDatacontext();
        }

        /// <summary>
        /// 添付ファイル一覧を取得します。
        /// </summary>
        private async Task<IEnumerable<VmUploadFile>> getFileList()
        {
            // 検索条件作成
            var fileInfo = GetUploadFileInfo();

            ////　案件物件情報取得用モデル
            WsSearchProjectBuken searchJoken = new WsSearchProjectBuken();
            // Condition for the project/property lookup that is used only when branch filtering is
            // needed below.
            searchJoken.ProjectNo = fileInfo.pjNo;
            searchJoken.OptionCode = KengenUtility.GetOptionCode();

            // Webサービスを呼び出し結果を取得
            var client = Common.Utility.EsHttpClient.Instance;
            HttpResponseMessage httpResponseMessage = null;

            // NOMAL and EXCEL_KAKO list the files of the stored project or property; every other
            // mode, meaning SEARCH, falls through to GetAllFileList.
            if (_mode == FILE_LIST_MODE.NOMAL || _mode == FILE_LIST_MODE.EXCEL_KAKO)
            {
                // The status header is parsed into the operation's enum; ERROR makes this method
                // return null, which setFileListDatacontext treats as an empty list.
                httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetFileList", fileInfo);
                // 引数をJSON変換して(HTTPリクエストで)渡す。
                // 規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
                if (((ServiceStatusConstant.C100_GET_FILE_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_FILE_LIST), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_GET_FILE_LIST.ERROR)
                {
                    // エラー処理
                    return null;
                }
                // The EXCEL_KAKO extension filter is applied later by the caller, not here.
                return ServiceUtility.GetResponseObject<IEnumerable<VmUploadFile>>(httpResponseMessage);

            }
            // SEARCH mode requests files from every project and may then trim them by branch
            // below.
            httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetAllFileList", fileInfo);
            if (((ServiceStatusConstant.C100_GET_FILE_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_FILE_LIST), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_GET_FILE_LIST.ERROR)
            {
                return null;
            }
            // With SystemType 0 the full list is returned unfiltered; any other system type limits
            // the result to files whose project chain belongs to the login user's branch.
            if (((App)Windows.Application.Current).SystemType == 0)
            {
                return ServiceUtility.GetResponseObject<IEnumerable<VmUploadFile>>(httpResponseMessage);
            }
            else
            {
                // 添付ファイル一覧を作成
                var vmUploadFacesList = ServiceUtility.GetResponseObject<IEnumerable<VmUploadFile>>(httpResponseMessage).ToList();

                //   　案件物件一覧を取得する
                var udtIOProjectBukenList = await getProjectBukenList(searchJoken);
                // If either list is missing, the file list is returned as received.
                if (vmUploadFacesList != null && udtIOProjectBukenList != null)
                {
                    ////　自支店CDに設定
                    var shitenCode = ((App)Windows.Application.Current).loginInfo.shitenCode;

                    // A user without a branch code sees every file.
                    if (string.IsNullOrEmpty(shitenCode))
                    {
                        return vmUploadFacesList;
                    }

                    // Loops over a copy so that files can be removed from vmUploadFacesList during
                    // the loop.
                    var targetFiles = vmUploadFacesList.Select(x => x).ToList();
                    foreach (var item in targetFiles)
                    {
                        // Finds the project/property entry matching the file's project and
                        // property numbers; files with no matching entry are kept.
                        var project = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == item.pjNo && x.BUKEN_NO == item.bukkenNo);

                        if (project != null)
                        {
                            // treeProject is where the upward walk starts, removeFiles collects
                            // entries to drop, and removeParent records whether a different branch
                            // was found.
                            UdtIOProjectBukenInf treeProject = null;
                            var removeParent = false;
                            var removeFiles = new List<VmUploadFile>();

                            // For a property file, the walk starts at the parent of the property's
                            // project, and both the property file and the first file of that
                            // project are marked.
                            if (item.bukkenNo.HasValue)
                            {
                                // 物件の場合は親の案件を起点とする
                                var parentPj = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == item.pjNo);
                                treeProject = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);
                                removeFiles.Add(item);
                                removeFiles.Add(vmUploadFacesList.FirstOrDefault(x => x.pjNo == item.pjNo));
                            }

                            // The three checks run in order and later ones override treeProject;
                            // when OYA_BUKEN_FLG is true, the assignment on the next check
                            // replaces this one.
                            if (project.OYA_BUKEN_FLG == true)
                            {
                                removeFiles.Add(item);
                                treeProject = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == project.OYA_PROJECT_NO);
                            }

                            // Runs for true or null flags, so the walk then starts from the
                            // project's own entry and the file is marked again.
                            if (project.OYA_BUKEN_FLG != false)
                            {
                                removeFiles.Add(item);
                                treeProject = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == project.PROJECT_NO);
                            }

                            // 親物件を辿って、自支店の案件物件以外は一覧から除外する
                            while (treeProject != null)
                            {
                                // Entries with no branch code do not decide the result: their file
                                // is marked and the walk moves up to the parent project.
                                if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                                {
                                    removeFiles.Add(vmUploadFacesList.FirstOrDefault(x => x.pjNo == treeProject.PROJECT_NO));
                                    treeProject = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                                    continue;
                                }

                                // Reaching an entry of the user's own branch ends the walk without
                                // setting removeParent.
                                if (shitenCode == treeProject.SHITEN_CD)
                                {
                                    break;
                                }

                                // An entry from another branch sets removeParent, marks its file
                                // and continues upward, so each ancestor up to the first
                                // own-branch or missing entry is collected.
                                removeParent = true;

                                removeFiles.Add(vmUploadFacesList.FirstOrDefault(x => x.pjNo == treeProject.PROJECT_NO));
                                treeProject = udtIOProjectBukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                            }

                            // Files are removed only if a foreign branch was met on the way up;
                            // otherwise every marked file stays in the list.
                            if (removeParent)
                            {
                                // 親の案件から移動している物件の添付ファイルを一覧から除外
                                foreach (var file in removeFiles)
                                {
                                    vmUploadFacesList.Remove(file);
                                }
                            }
                        }
                    }
                    return vmUploadFacesList;
                }
                // Reached when the project list could not be loaded.
                return vmUploadFacesList;
            }
        }

        /// <summary>
        /// ダウンロードファイル取得処理です。
        /// </summary>
        /// <param name="fileInfo">添付ファイル情報</param>
        /// <returns>ダウンロードファイル情報Vm</returns>
        private async Task<VmUploadFile> downloadFile(VmUploadFile fileInfo)
        {
            // Webサービス呼び出し
            var client = Common.Utility.EsHttpClient.Instance;
            // The whole entity, including link fields, is sent as the request.
            var httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/DownloadFile", fileInfo);

            // 規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
            if (((ServiceStatusConstant.C100_DOWNLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_DOWNLOAD_FILE), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_DOWNLOAD_FILE.ERROR)
            {
                return null;
            }
            // The returned entity carries the file bytes in fileData, which the caller writes to
            // disk.
            return ServiceUtility.GetResponseObject<VmUploadFile>(httpResponseMessage);

        }

        /// <summary>
        /// UploadFileメソッド呼出し
        /// </summary>
        /// <param name="uploadFileInfo">アップロードファイル情報</param>
        /// <returns>アップロード結果</returns>
        public async Task<EsCommonConstant.FILE_UPLOAD_RESULT> UploadFile(VmUploadFile uploadFileInfo)
        {
            // 規定のファイルサイズを超えていた場合
            if (uploadFileInfo.fileSize >= Properties.Settings.Default.MAX_FILE_SIZE)
                return EsCommonConstant.FILE_UPLOAD_RESULT.EXCEED_SIZE;

            // Webサービス呼び出し
            var client = Common.Utility.EsHttpClient.Instance;
            // The size check above returns EXCEED_SIZE without calling the service when fileSize
            // reaches MAX_FILE_SIZE; otherwise the entity, bytes included, is posted here.
            var httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/UploadFile", uploadFileInfo);

            // 規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
            if (((ServiceStatusConstant.C100_UPLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_UPLOAD_FILE), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_UPLOAD_FILE.ERROR)
            {
                // FAILED is returned only when the service's status header says ERROR; any other
                // status counts as SUCCESS.
                return EsCommonConstant.FILE_UPLOAD_RESULT.FAILED;
            }

            return EsCommonConstant.FILE_UPLOAD_RESULT.SUCCESS;
        }

        /// <summary>
        /// deleteFileメソッド呼出し
        /// </summary>
        /// <returns>削除要求メソッド</returns>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> deleteFile(IEnumerable<VmUploadFile> uploadFileInfo)
        {
            // Webサービス呼び出し
            var client = Common.Utility.EsHttpClient.Instance;
            // The whole selection is serialised into one request; the per-item option codes set by
            // the caller go with it.
            var httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/DeleteFile", uploadFileInfo);

            // 規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
            if (((ServiceStatusConstant.C100_DELETE_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_DELETE_FILE), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_DELETE_FILE.ERROR)
            {
                // Only ERROR is mapped to a failure; every other service status is reported as
                // SUCCESS.
                return SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.ERROR;
            }

            return SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.SUCCESS;
        }

        /// <summary>
        /// リンク登録ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void link_Click(object sender, RoutedEventArgs e)
        {
            // Windowsファイル保存ダイアログ作成
            var ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = OFD_FILTER_STRING;
            ofd.Multiselect = true;

            if (ofd.ShowDialog() == true)
            {

                var fullName = ofd.FileNames;
                var safeName = ofd.SafeFileNames;

                // リストを作成
                var uploadFileInfo = fullName.Zip(safeName, (x, y) => new { FileName = x, SafeFileName = y })
                                     .Select(strFileName =>
                                     {
                                         // Each linked file starts from the shared base entity, so
                                         // it is attached to the same project or property as an
                                         // upload would be.
                                         var linkFileInfo = GetUploadFileInfo();
                                         linkFileInfo.fileName = strFileName.SafeFileName;
                                         linkFileInfo.linkFilePath = strFileName.FileName;
                                         linkFileInfo.fileTypeKbn = (int)TENPU_SHUBETSU_KBN.MANUAL;
                                         linkFileInfo.linkFlg = true;
                                         // The size is read from the local file so the list can
                                         // show it, though no bytes are sent; the sequence is
                                         // lazy, so this runs only when the request enumerates it.
                                         linkFileInfo.fileSize = new FileInfo(linkFileInfo.linkFilePath).Length;
                                         return linkFileInfo;
                                     });

                // Webサービス呼び出し
                var client = Common.Utility.EsHttpClient.Instance;
                // All chosen paths are registered in one RegistLink request, which stores the path
                // rather than the file contents.
                var httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/RegistLink", uploadFileInfo);

                //規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
                if (((ServiceStatusConstant.C100_REGIST_LINK)Enum.Parse(typeof(ServiceStatusConstant.C100_REGIST_LINK), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_REGIST_LINK.ERROR)
                {
                    //エラー処理
                    //例：「リンクの登録が失敗しました。」のメッセージを表示
                    MessageBox.Show(this, Message.EC100_005, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Stop);
                    // On error the list is not refreshed and no completion message is shown.
                    return;
                }

                // リストリフレッシュ
                await setFileListDatacontext();

                // 終了メッセージ
                MessageBox.Show(this, Message.IC100_003, Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// リストを再描画します。
        /// </summary>
        private async Task<bool> setFileListDatacontext()
        {
            // モードによってリスト詮索方法を分ける
            switch (_mode)
            {
                // NOMAL and SEARCH bind every returned file; null from getFileList becomes an
                // empty list.
                case FILE_LIST_MODE.NOMAL:
                case FILE_LIST_MODE.SEARCH:
                    // Numbering is applied inside a lazy Select, so RowNumber is set 1, 2, 3 and
                    // so on each time the grid enumerates the sequence.
                    fileList.DataContext = (await getFileList() ?? Enumerable.Empty<VmUploadFile>()).Select((x, i) =>
                    {
                        x.RowNumber = i + 1;
                        return x;
                    });
                    break;
                case FILE_LIST_MODE.EXCEL_KAKO:

                    // 工事台帳のフィルタ
                    var vmList = await getFileList() ?? Enumerable.Empty<VmUploadFile>();
                    // Only non-link .xlsx files are kept, with any letter case. For five files of
                    // which two are such workbooks, they are numbered 1 and 2 because numbering
                    // follows the filter.
                    fileList.DataContext = vmList.Where(x => Path.GetExtension(x.fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase) && (x.linkFlg == false)).Select((x, i) =>
                    {
                        x.RowNumber = i + 1;
                        return x;
                    });
                    break;
            }

            // フィルタ
            filterList();

            // Always true; the result only lets callers await the refresh.
            return true;
        }

        #endregion

        /// <summary>
        /// 添付ファイル一覧Entityを作成
        /// </summary>
        /// <returns>添付ファイル一覧Entity</returns>
        public VmUploadFile GetUploadFileInfo()
        {
            VmUploadFile vmUploadFileEntity = new VmUploadFile();

            // The single stored number goes into pjNo for a project or bukkenNo for a property;
            // the other field is left unset.
            if (isProject)
            {
                vmUploadFileEntity.pjNo = no;
            }
            else
            {
                vmUploadFileEntity.bukkenNo = no;
            }

            // Starts as a non-link entry; link_Click sets linkFlg to true after building from this
            // base.
            vmUploadFileEntity.linkFlg = false;
            vmUploadFileEntity.OptionCode = KengenUtility.GetOptionCode();

            return vmUploadFileEntity;
        }

        #region イベント

        /// <summary>
        /// テキストボックス入力時イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // フィルタ
            filterList();
        }

        /// <summary>
        /// フィルタ
        /// </summary>
        private void filterList()
        {

            // Works on the default view of whatever the grid is showing, so it must run again
            // after each rebind; when nothing is bound there is no view and nothing happens.
            var cvs = System.Windows.Data.CollectionViewSource.GetDefaultView(fileList.ItemsSource);
            if (cvs != null)
            {
                // フィルタ条件設定
                cvs.Filter = x =>
                {
                    VmUploadFile vm = (VmUploadFile)x;
                    // Case-sensitive substring match on the file name; an empty box shows every
                    // row.
                    return vm.fileName.Contains(inputCondition.Text) || string.IsNullOrEmpty(inputCondition.Text);
                };
            }
        }

        #endregion

        /// <summary>
        /// 閉じるボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // クローズ
            Close();
        }



        /// <summary>
        /// 案件物件一覧を取得します。
        /// </summary>
        /// <param name="searchJoken">案件物件一覧データ取得用モデル</param>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenList(WsSearchProjectBuken searchJoken)
        {
            // Webサービスを呼び出し結果を取得
            var client = Common.Utility.EsHttpClient.Instance;

            // 検索条件作成
            var fileInfo = new VmUploadFile();
            // Only the project number and option code from the condition are passed, wrapped in a
            // file entity as the request body.
            fileInfo.pjNo = searchJoken.ProjectNo;
            fileInfo.OptionCode = searchJoken.OptionCode;

            // Called only from getFileList in SEARCH mode when branch filtering applies.
            var httpResponseMessage = await client.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList", fileInfo);

            // 規定のヘッダからレスポンスのステータスの取得　※中で自動でExceptionが投げられる。
            if (((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), ServiceUtility.GetStatus(httpResponseMessage))) == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.ERROR)
            {
                // エラー処理
                return null;
            }
            // On ERROR this returns null, which makes getFileList skip branch filtering and return
            // every file.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(httpResponseMessage);
        }
    }
}
