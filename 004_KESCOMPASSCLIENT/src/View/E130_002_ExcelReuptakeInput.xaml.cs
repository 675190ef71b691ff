/*
 * Dialog for re-importing an estimate from an Excel file. When it loads, it asks the general-name
 * web service for two lists, builds the two unit-price source dropdowns in the view model from
 * them, and closes itself if the service reports an error. The file-select button first checks
 * that both unit-price selections and the external-data selection differ from one another. It then
 * passes the view model to a minimized data-import window built from the panel's project info,
 * which performs the re-import. A successful import sets DialogResult to true and closes this
 * dialog.
 */
#region Using Directives

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Excelによる見積再取込画面
    /// </summary>
    public partial class E130_002_ExcelReuptakeInput : KXamRibbonWindow
    {
        #region プロパティ

        // 見積編集パネル情報
        private E010_MitsumoriPanel panel { get; set; }

        // Excel再取込情報
        private K_ESCOMPASS_CLIENT.Model.E010_ExcelRetakeup excelRetakeup { get; set; }

        // データ取込共通パラメータ
        UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        // ViewModel（DataContext）
        private VmExcelReuptakeInput viewModel { get; set; }

        #endregion

        #region イベント

        /// <summary>
        /// パネルデータを使用しないときのデフォルトの コンストラクタです
        /// </summary>
        public E130_002_ExcelReuptakeInput()
        {
            this.InitializeComponent();

            // The view model comes from the DataContext set in XAML; the as-cast yields null if
            // that DataContext has another type. The panel stays null with this constructor, and
            // execSelectFile reads panel.ProjectBukenInf, so the file-selection path needs the
            // panel constructor.
            this.viewModel = this.DataContext as VmExcelReuptakeInput;
            this.excelRetakeup = new K_ESCOMPASS_CLIENT.Model.E010_ExcelRetakeup();
        }

        /// <summary>
        /// 見積パネルデータが格納されたデータを受け取り処理を行うコンストラクタです
        /// </summary>
        /// <param name="panel">見積パネル情報(フェールセーフデータ)</param>
        public E130_002_ExcelReuptakeInput(E010_MitsumoriPanel panel)
        {
            this.InitializeComponent();

            this.viewModel = this.DataContext as VmExcelReuptakeInput;
            // The panel supplies the project info that execSelectFile hands to the data-import
            // window.
            this.panel = panel;
            this.excelRetakeup = new K_ESCOMPASS_CLIENT.Model.E010_ExcelRetakeup();
        }
        #endregion

        #region 画面固有メソッド

        /// <summary>
        /// ウィンドウテキスト設定
        /// </summary>
        public override void setWindowText()
        {
            // Fills every caption the view model binds to from the display resources, so the text
            // follows the resource language.
            this.viewModel.Title = Resource.Display.WIN_E130_002;
            this.viewModel.ExcelContent = Resource.Display.BTN_EXCEL;
            this.viewModel.TorikomigoContent = Resource.Display.TXT_TORIKOMIGO;
            this.viewModel.Tanka1Content = Resource.Display.CMP_TANKA_1;
            this.viewModel.Tanka2Content = Resource.Display.CMP_TANKA_2;
            this.viewModel.GaibuContent = Resource.Display.TXT_GAIBUTORIKOMI_DATA;
            this.viewModel.Arrow = Resource.Display.TXT_ARROW;
            this.viewModel.SelectFileContent = Resource.Display.BTN_FILE_SELECT;
            this.viewModel.CloseContent = Resource.Display.BTN_CLOSE;
        }
        #endregion

        #region イベント(Control)

        /// <summary>
        /// Loadedイベントです
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // ウィンドウの初期化処理
            if (!await this.getMototeiKbn())
            {
                // Closes at once when the name lists could not be loaded, because the dropdowns
                // would otherwise stay empty.
                this.Close();
                return;
            }
        }

        /// <summary>
        /// 閉じるボタン押下イベントです
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// ファイル選択ボタン押下イベントです
        /// </summary>
        private async void selectFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // マウスカーソル 砂時計
                Mouse.OverrideCursor = Cursors.Wait;
                // Disabling the window stops repeated clicks while the import is awaited.
                this.IsEnabled = false;

                // 単価（出力）と見積外部取込データの選択チェック
                if (!this.checkSlectedTanka())
                {
                    // Returning inside try still runs finally, so the cursor and enabled state are
                    // restored after the warning.
                    return;
                }

                // 見積Excel読込処理
                var result = await this.execSelectFile();
                // The result is true only when the import succeeded.
                if (result)
                    this.Close();

            }
            finally
            {
                // マウスカーソル 通常
                Mouse.OverrideCursor = null;
                // Runs on every exit path, including exceptions, so the window never stays
                // disabled with a wait cursor.
                this.IsEnabled = true;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 単価（出力）と見積外部取込データの選択チェック
        /// </summary>
        /// <returns></returns>
        private bool checkSlectedTanka()
        {
            // All three selections must be pairwise distinct; for example, Tanka1 = Tanka2 = 1
            // shows the warning, and so does Tanka2 equal to GaibuKbn.
            if (this.viewModel.Tanka1 == this.viewModel.Tanka2 ||
                this.viewModel.Tanka1 == this.viewModel.GaibuKbn ||
                this.viewModel.Tanka2 == this.viewModel.GaibuKbn)
            {
                MessageBox.Show(this, Resource.Message.WE130_001, Resource.Display.DLG_WARNING,
                                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 見積データ元低区分の問い合わせを行います。
        /// </summary>
        private async Task<bool> getMototeiKbn()
        {
            // Asks for the name lists of parameters 1 and 2 in a single request.
            IEnumerable<UdtHanyoNamePrm> prmList = new[] {new UdtHanyoNamePrm(1),
                                                          new UdtHanyoNamePrm(2)};
            var request = new WsHanyoMeisho
            {
                HanyoMeishoList = prmList,
                OptionCd = KengenUtility.GetOptionCode()
            };

            var http = EsHttpClient.Instance;
            HttpResponseMessage resp = await http.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", request);

            var status = ServiceUtility.GetStatus(resp);
            // The status string is converted to the service status enum; Enum.Parse throws if the
            // string is not a member name of that enum.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return false;
            }

            // The response holds the entries of both requested lists, which are split by list
            // number below.
            var obj = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(resp);

            var g = HanyoNameUtility.GetHanyoNameList(obj, 2, false);
            // From list 2, only entries whose HANYO_MEISHO_KBN is 90 are kept; for example,
            // entries with 90 and 91 leave only the 90 one.
            var retList = g.Where(x => x.HANYO_MEISHO_KBN == 90).ToList();

            var k = HanyoNameUtility.GetHanyoNameList(obj, 1, false);
            // List 1 is appended after the filtered list 2 entries, so the second dropdown shows
            // those entries first and then every list 1 entry.
            retList.AddRange(k);

            // The first dropdown offers list 1 alone, while the second dropdown offers the
            // combined list.
            this.viewModel.Tanka1MotoTeiList = new ObservableCollection<UdtHanyoNameRet>(k);
            this.viewModel.Tanka2MotoTeiList = new ObservableCollection<UdtHanyoNameRet>(retList);

            return true;
        }
        /// <summary>
        /// ファイルの選択時に行う処理
        /// </summary>
        private async Task<bool> execSelectFile()
        {
            // パネル情報を設定
            UdtIOProjectBukenInf ioProjectBukenInf = this.panel.ProjectBukenInf;
            // The import window is only minimized and used to run the import; it receives the
            // panel's project info.
            D000_010_DataImport dataImport = new D000_010_DataImport(ioProjectBukenInf, 204);

            // ウィンドウを最小化(既に描画されていた場合は何度か動作するが問題なしとして)
            dataImport.WindowState = WindowState.Minimized;
            // Passing the view model lets the import use the unit-price and external-data
            // selections made in this dialog.
            await dataImport.execLoadedForExcelReuptake(this.viewModel);

            //　ファイル選択
            var result = await dataImport.ExcelReuptake();
            if (result)
            {
                // 成功した場合
                this.DialogResult = true;
                // Setting DialogResult to true reports success to the caller that opened this
                // dialog.
                this.Close();
                return true;
            }
            else
            {
                // A failed or cancelled import reports false and leaves the caller to handle it.
                this.DialogResult = false;
                return false;
            }
        }

        /// <summary>
        /// ファイルの選択
        /// </summary>
        /// <returns></returns>
        private D000_FileImportCommon.IMPORT_RESULT selectImportTarget()
        {
            // The filter shows only .xlsx files, but the extension is still checked below because
            // the user can type another name.
            OpenFileDialog dlg = new OpenFileDialog { Filter = "EXCEL files (*.xlsx)|*.xlsx"};
            var result = dlg.ShowDialog();
            // ShowDialog returns false when the user cancels, and that case is reported as CANCEL.
            if (result == false) return D000_FileImportCommon.IMPORT_RESULT.CANCEL;

            #region 1.拡張子/ファイル形式チェック

            // The extension is lowercased, so ".XLSX" matches the ".xlsx" case.
            switch (System.IO.Path.GetExtension(dlg.FileName).ToLower())
            {
                case ".xlsx":
                    // Only the accepted formats (.xlsx, .csv and .xlsm) store the chosen path in
                    // the import settings.
                    this.torikomiSetei.DIRECTORY_PATH = dlg.FileName;
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

                case ".csv":
                    this.torikomiSetei.DIRECTORY_PATH = dlg.FileName;
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

                case ".xls":
                    // Old-format .xls files get their own result code, and no path is recorded for
                    // them.
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS;

                case ".xlsm":
                    this.torikomiSetei.DIRECTORY_PATH = dlg.FileName;
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }

            #endregion

            // 不正なファイル形式
            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
        }

        #endregion
    }
}
