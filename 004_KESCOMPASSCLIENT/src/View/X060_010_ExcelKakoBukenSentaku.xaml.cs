/*
 * Lets the user pick a stored file through a project/property picker dialog, then on OK puts a
 * copy of that file in a temporary directory and hands it to the Excel import detail window in
 * EXCEL_KAKO mode. The reference click fills selectFileInfo, the displayed name and the two length
 * settings, and OK reads all of them, so OK before a successful pick only shows a warning. The
 * file comes either by copying from a linked path or by downloading its bytes from the
 * file-transfer service. Each service helper sends one request through EsHttpClient, turns the
 * status string into its enum and returns null only for NG_NO_DATA.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.IO;
using System.Net.Http;
using System.IO.Compression;


namespace K_ESCOMPASS_CLIENT.View
{
    public partial class X060_010_ExcelKakoBukenSentaku : KXamRibbonWindow
    {
        #region 変数
        /// <summary>
        /// Bound to the property-name and file-name controls in ExcelKakou_Loaded, so changes to
        /// BukenName and FileName show on screen.
        /// </summary>
        VmExcelKakoBukenSentaku vmExcelKakoBukenSentaku { get; set; }
        /// <summary>
        /// Null until the picker dialog returns true; ok_Click checks it for null, and
        /// openWindowExcelImportDetail reads its numbers and file info.
        /// </summary>
        VmUploadFile selectFileInfo { get; set; }

        /// <summary>
        /// Both stay null until a settings lookup succeeds, and are passed unchanged to the detail
        /// window, null included.
        /// </summary>
        int? meishoMojisuKubun { get; set; }
        int? tekiyoMojisuKubun { get; set; }

        #endregion

        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        public X060_010_ExcelKakoBukenSentaku()
        {
            // Built before InitializeComponent so the object exists when the Loaded handler
            // assigns it as DataContext.
            vmExcelKakoBukenSentaku = new VmExcelKakoBukenSentaku();
            InitializeComponent();
        }
        
        /// <summary>
        /// 画面初期表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcelKakou_Loaded(object sender, RoutedEventArgs e)
        {
            // Only these two controls get the view model as DataContext; other controls keep their
            // own.
            this.bukenName.DataContext = vmExcelKakoBukenSentaku;
            this.fileName.DataContext = vmExcelKakoBukenSentaku;
        }
        public override void setWindowText()
        {
            this.Title = Display.WIN_X060_010;
            // The label text is a format string filled with the configurable caption for the
            // property field.
            this.bukenNameLabel.Content = string.Format(Display.TXT_BUKEN_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.fileNameLabel.Content = Display.TXT_FILE_NAME;
            this.sanshou.Content = Display.BTN_REFERENCE;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 参照ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void sanshou_Click(object sender, RoutedEventArgs e)
        {
            // The picker opens modally with this window as owner, so the code below runs only
            // after it closes.
            C010_010_ProjectBuken win = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.EXCEL_KAKO,false);
            win.Owner = this;

            bool? result = win.ShowDialog();
            // Only an explicit true counts; false or a null result leaves the earlier selection
            // and displayed values as they were.
            if (result.HasValue == true && result == true)
            {
                this.selectFileInfo = win.SelectFileInfo;

                // bukkenNo takes priority over pjNo; when both are null the displayed name is not
                // changed.
                if (selectFileInfo.bukkenNo != null)
                {
                    // getProjectBukenInf returns null on NG_NO_DATA, and the name then keeps its
                    // earlier value.
                    UdtIOProjectBukenInf prjBkn = await this.getProjectBukenInf(this.selectFileInfo.bukkenNo);

                    // Null parts add nothing when strings are joined with +, so PROJECT_NM "P",
                    // BUKEN_NM_1 "1" and BUKEN_NM_2 null give "P1".
                    if (prjBkn != null)
                        vmExcelKakoBukenSentaku.BukenName = prjBkn.PROJECT_NM + prjBkn.BUKEN_NM_1 + prjBkn.BUKEN_NM_2;
                    
                }
                else if(selectFileInfo.pjNo != null)
                {
                    // Reached only when no property number is set, so the name shown is the
                    // project name alone.
                    UdtProjectInf proj = await this.getProjectInf(this.selectFileInfo.pjNo);

                    if (proj != null)
                        vmExcelKakoBukenSentaku.BukenName = proj.PROJECT_NM;
                }

                // Set on every accepted pick, even when the name lookup returned nothing.
                vmExcelKakoBukenSentaku.FileName = this.selectFileInfo.fileName;

                // The property settings are requested with a null number rather than the selected
                // bukkenNo, so the length settings do not depend on which file was chosen. A
                // NG_NO_DATA status makes getBukenSetei return null, and the length settings then
                // keep their earlier values.
                VmBukenSetei bkenSetei = await this.getBukenSetei(null);

                if (bkenSetei != null)
                {
                    this.meishoMojisuKubun = bkenSetei.BukenSetei.MEISHO_MOJISU_KBN;

                    this.tekiyoMojisuKubun = bkenSetei.BukenSetei.TEKIYO_MOJISU_KBN;
                }

            }
            
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Guards the case where the picker was never accepted, since everything below
            // dereferences selectFileInfo.
            if (this.selectFileInfo == null)
            {
                System.Windows.MessageBox.Show(
                    this,
                    Message.WC100_001,
                    Display.DLG_DOWNLOAD,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // When no temporary directory can be made, the method returns without any message.
            DirectoryInfo diTemp = FileUtility.CreateTempDirectory();

            if (diTemp == null)
            {
                return;
            }

            // The stored file name is kept, so the import sees the same name and extension as the
            // original.
            string downloadFileName = System.IO.Path.Combine(diTemp.FullName, this.selectFileInfo.fileName);

            // The finally block deletes the temporary directory on every return path, including
            // the early error returns, and only after openWindowExcelImportDetail has returned.
            try
            {
                // A linked file is read straight from its path; otherwise its bytes are fetched
                // from the service.
                if (this.selectFileInfo.linkFlg == true)
                {
                    try
                    {
                        // Overwrite is allowed. Any failure, such as an unreachable path, shows
                        // the download error and returns.
                        File.Copy(this.selectFileInfo.linkFilePath, downloadFileName, true);
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show(
                            this,
                            Message.EC100_004,
                            Display.DLG_DOWNLOAD,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return;
                    }
                }
                else
                {
                    // Null here means the service answered NG_NO_DATA.
                    VmUploadFile fileData = await this.downloadFile(this.selectFileInfo);

                    if (fileData == null)
                    {
                        System.Windows.MessageBox.Show(
                            this,
                            Message.EC100_004,
                            Display.DLG_DOWNLOAD,
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return;
                    }

                    try
                    {
                        // fileData holds the whole file content returned by the download service.
                        File.WriteAllBytes(downloadFileName, fileData.fileData);
                    }
                    catch
                    {
                        System.Windows.MessageBox.Show(
                                this,
                                Message.EC100_004,
                                Display.DLG_DOWNLOAD,
                                MessageBoxButton.OK, MessageBoxImage.Error);

                        return;
                    }
                }

                openWindowExcelImportDetail(downloadFileName);
            }
            finally
            {
                try
                {
                    // Deletes recursively; any error is swallowed so that cleanup never replaces
                    // the result of the try block.
                    diTemp.Delete(true);
                }
                catch { }
            }
            

        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Builds the import parameters from the current selection and the downloaded path, runs
        /// the detail window and then closes this dialog.
        /// </summary>
        private void openWindowExcelImportDetail(string downloadFileName)
        {

            D040_010_ExcelImportDetail detailWin =
                    new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.EXCEL_KAKO);

            // An empty request object is passed to ImportFile; no fields are set here.
            WsImportData wsImportData = new WsImportData()
            {
            };

            // WsImportData の パラメータ作成
            UdtDataTorikomiSeteiPrm dataTorikomiSeteiPrm = new UdtDataTorikomiSeteiPrm()
            {
                BUKEN_NO = this.selectFileInfo.bukkenNo,
                PROJECT_NO = this.selectFileInfo.pjNo,
                BUKEN_NM = vmExcelKakoBukenSentaku.BukenName,
                DIRECTORY_PATH = downloadFileName

            };

            // Hidden rather than closed so it can still act as Owner of the detail window while
            // that window runs.
            this.Hide();

            detailWin.Owner = this;

            // 取込ファイル選択ウィンドウ
            detailWin.SelectImportTarget(dataTorikomiSeteiPrm,
                this.selectFileInfo,
                this.meishoMojisuKubun,
                this.tekiyoMojisuKubun);

            // 取込処理
            detailWin.ImportFile(wsImportData);

            // 本ウィンドウ:Closeイベント
            this.Close();
        }
       

        /// <summary>
        /// projectinf取得
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<UdtProjectInf> getProjectInf(int? projectNo)
        {

            // The option code from KengenUtility goes with the project number in the request.
            WsSearchProjectBuken paramData = new WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = KengenUtility.GetOptionCode(),
            };

            EsHttpClient client = EsHttpClient.Instance;

            /* サービス通信共通部呼出 - START */
            HttpResponseMessage responseMessage
                = await client.SendRequestAsync(this,
                                                "C000_Common.svc/GetProjectInf", // サービス通信処理種別
                                                paramData);
            /* サービス通信共通部呼出 - END */

            string status = ServiceUtility.GetStatus(responseMessage);

            // Enum.Parse throws when the status string is not a member of the enum. Any member
            // other than NG_NO_DATA goes on to deserialization.
            if ((ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_PROJECT_INF), status)
                == ServiceStatusConstant.C000_GET_PROJECT_INF.NG_NO_DATA)
            {
                return null;
            }

            // プロジェクト情報データ
            return ServiceUtility.GetResponseObject<UdtProjectInf>(responseMessage);
        }

        /// <summary>
        /// 物件情報取得
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        private async Task<UdtIOProjectBukenInf> getProjectBukenInf(int? bukenNo)
        {
            // Unlike getProjectInf, the property number alone is the request body, with no wrapper
            // object or option code.
            EsHttpClient client = EsHttpClient.Instance;

            /* サービス通信共通部呼出 - START */
            HttpResponseMessage responseMessage
                = await client.SendRequestAsync(this,
                                                "B010_EscortMenu.svc/GetProjectBukenInf", // サービス通信処理種別
                                                bukenNo);
            /* サービス通信共通部呼出 - END */

            string status = ServiceUtility.GetStatus(responseMessage);

            // 該当データなし
            if ((ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF), status)
                == ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF.NG_NO_DATA)
            {
                // The caller then keeps the name it showed before.
                return null;
            }

            // プロジェクト情報部品番データ
            return ServiceUtility.GetResponseObject<UdtIOProjectBukenInf>(responseMessage);
        }

        /// <summary>
        /// 物件設定取得
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        private async Task<VmBukenSetei> getBukenSetei(int? bukenNo)
        {

            // The caller passes null, so the request body carries no property number.
            EsHttpClient client = EsHttpClient.Instance;

            /* サービス通信共通部呼出 - START */
            HttpResponseMessage responseMessage
                = await client.SendRequestAsync(this,
                                                "C120_BukenSetei.svc/GetBukenSetei", // サービス通信処理種別
                                                bukenNo);
            /* サービス通信共通部呼出 - END */

            string status = ServiceUtility.GetStatus(responseMessage);

            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status)
                == ServiceStatusConstant.C120_GET_BUKEN_SETEI.NG_NO_DATA)
            {
                // Null makes sanshou_Click keep its earlier length settings.
                return null;
            }

            // 物件設定データ
            return ServiceUtility.GetResponseObject<VmBukenSetei>(responseMessage);
        }

        /// <summary>
        /// プロジェクトファイルダウンロード
        /// </summary>
        /// <param name="fileInfo"></param>
        private async Task<VmUploadFile> downloadFile(VmUploadFile fileInfo)
        {

            // The whole selection object, as returned by the picker, is sent as the request body.
            EsHttpClient client = EsHttpClient.Instance;

            /* サービス通信共通部呼出 - START */
            HttpResponseMessage responseMessage
                = await client.SendRequestAsync(this,
                    "C100_FileTransfer.svc/DownloadFile", // サービス通信処理種別
                    fileInfo);
            /* サービス通信共通部呼出 - END */

            string status = ServiceUtility.GetStatus(responseMessage);

            // Only NG_NO_DATA gives null; ok_Click then shows the download error.
            if ((ServiceStatusConstant.C100_DOWNLOAD_FILE)Enum.Parse(typeof(ServiceStatusConstant.C100_DOWNLOAD_FILE), status)
                == ServiceStatusConstant.C100_DOWNLOAD_FILE.NG_NO_DATA)
            {
                return null;
            }

            // ファイルデータ
            return ServiceUtility.GetResponseObject<VmUploadFile>(responseMessage);
        }

        #endregion
    }
}
