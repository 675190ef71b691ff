/*
 * Dialog that lets the user pick two unit-price categories and export Excel re-import data for the
 * current property to an .xlsx file. On load it fetches a general-name list to fill the first
 * price choices, and closes itself if that service reports an error. Pressing the output button
 * queries the service with the property number and both selected categories, stores the result in
 * the view model, hands it with the category display names to the Excel model, then writes the
 * file chosen in a save dialog. The panel passed to the constructor supplies property info and
 * hide settings, which the export path reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;
using IG_CLIENT_CUSTOM;
using System.Windows.Forms;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E130_001_ExcelReuptakeOutPut.xaml の相互作用ロジック
    /// </summary>
    public partial class E130_001_ExcelReuptakeOutPut : KXamRibbonWindow
    {
        /// <summary>
        /// Taken from the DataContext that the XAML sets; it is null if that context is not a
        /// VmExcelReuptakeOutPut.
        /// </summary>
        private VmExcelReuptakeOutPut viewModel { get; set; }

        /// <summary>
        /// Only the panel-taking constructor sets this, so getOutPutData and outPutExcel, which
        /// dereference it, need that constructor.
        /// </summary>
        private E010_MitsumoriPanel panel { get; set; }

        /// <summary>
        /// Holds the output data between SetOutputDataInfo and MakeExcel, so both calls must use
        /// this same instance.
        /// </summary>
        private Model.E010_ExcelRetakeup excelRetakeup { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E130_001_ExcelReuptakeOutPut()
        {
            InitializeComponent();
            // DataContext is read after InitializeComponent because the XAML assigns it during
            // that call.
            this.viewModel = DataContext as VmExcelReuptakeOutPut;
            this.excelRetakeup = new Model.E010_ExcelRetakeup();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panel"></param>
        public E130_001_ExcelReuptakeOutPut(E010_MitsumoriPanel panel)
        {
            InitializeComponent();
            this.viewModel = DataContext as VmExcelReuptakeOutPut;
            this.panel = panel;
            this.excelRetakeup = new Model.E010_ExcelRetakeup();
        }

        /// <summary>
        /// 表示文字列セット
        /// </summary>
        public override void setWindowText()
        {
            //タイトル
            viewModel.Title = Resource.Display.WIN_E130_001;

            //単価１
            viewModel.Tanka1Content = Resource.Display.CMP_TANKA_1;

            //単価２
            viewModel.Tanka2Content = Resource.Display.CMP_TANKA_2;

            //OK
            viewModel.SelectFileContent = Resource.Display.BTN_OK;

            //キャンセル
            viewModel.CloseContent = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// ウィンドウ表示時の処理
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // If the choice list cannot be loaded, the window closes before the user can pick
            // anything.
            if (await this.getMototeiKbn() == false)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Excel再取込出力データを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getOutPutData()
        {
            // 参照PGに渡すパラメタを保持
            var svcPrm = new WsExcelrReuptake();

            svcPrm.BukenNo = this.panel.BukenInfo.BUKEN_NO;
            svcPrm.UchiwakeNo = null;
            svcPrm.MotoTeiKbn1 = this.viewModel.Tanka1;
            svcPrm.MotoTeiKbn2 = this.viewModel.Tanka2;

            var client = Common.Utility.EsHttpClient.Instance;

            // Sends the property number and both selected categories to the re-import endpoint.
            HttpResponseMessage response = await client.SendRequestAsync(
                                                                          this,
                                                                          "E010_Mitsumori.svc/GetExcelReuptake",
                                                                          svcPrm);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // The status string is parsed into the service's enum; only CD_ERROR counts as
            // failure, and any other value goes on to read the response body.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_EXCEL_REUPTAKE)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_EXCEL_REUPTAKE), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_EXCEL_REUPTAKE.CD_ERROR)
            {
                return false;
            }

            // 返却値取得
            this.viewModel.excelReuptakeList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtExcelReuptake>>(response);

            return true;
        }

        /// <summary>
        /// 原版底入力可否を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMototeiKbn()
        {
            // Requests the general-name group with code 1 only.
            var param = new WsHanyoMeisho { HanyoMeishoList = new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(1) } };

            param.OptionCd = KengenUtility.GetOptionCode();

            var client = Common.Utility.EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                                          "Z010_HanyoName.svc/GetHanyoNameList",
                                                                          param);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.CD_ERROR)
            {
                return false;
            }

            var hanyoNameResult = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            // Picks the entries for code 1 out of the returned list, passing false as the third
            // argument.
            var Tanka1Mototei = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameResult,
                                                                                                1,
                                                                                                false);
            // A new ObservableCollection replaces the list, so the bound view sees the loaded
            // choices.
            this.viewModel.Tanka1MotoTeiList = new ObservableCollection<UdtHanyoNameRet>(Tanka1Mototei);

            return true;
        }




        /// <summary>
        /// 出力ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void selectFile_Click(object sender, RoutedEventArgs e)
        {
            // The result of outPutExcel is not used here.
            await this.outPutExcel();
        }

        /// <summary>
        /// Excel再取込出力処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> outPutExcel()
        {
            try
            {
                // Data is fetched before the save dialog opens, so an error status ends the export
                // with no message and the window stays open.
                if (await this.getOutPutData() == false)
                {
                    return false;
                }

                var ofd = new SaveFileDialog();
                ofd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // The file name falls back in order: BUKEN_NM_1 if non-empty, else BUKEN_NM_2,
                // else empty; e.g. NM_1 "" and NM_2 "A" gives "A_Excel再取込".
                var outPutName = (!string.IsNullOrEmpty(this.panel.BukenInfo.BUKEN_NM_1)) ? this.panel.BukenInfo.BUKEN_NM_1 : (!string.IsNullOrEmpty(this.panel.BukenInfo.BUKEN_NM_2)) ? this.panel.BukenInfo.BUKEN_NM_2 : string.Empty;
                ofd.FileName = outPutName + "_Excel再取込";

                //単価１
                var m = this.panel.Win.MitViewModel.MitsumoriHideSettings.First(x => x.Kbn == this.viewModel.Tanka1).Name;

                //単価２
                var n = this.panel.Win.MitViewModel.MitsumoriHideSettings.First(x => x.Kbn == this.viewModel.Tanka2).Name;

                // m and n are the hide-setting names whose Kbn matches Tanka1 and Tanka2. First
                // throws if there is no match, and with no catch here that exception leaves the
                // method after the cursor is reset.
                this.excelRetakeup.SetOutputDataInfo(this.viewModel.excelReuptakeList.ToList(), outPutName, m, n);

                // On cancel the data stays set in the model and the window stays open.
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The wait cursor shows while the workbook is built.
                        Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                        // The completion message appears only when MakeExcel returns true.
                        if (this.excelRetakeup.MakeExcel(ofd.FileName))
                        {
                            //処理終了
                            System.Windows.MessageBox.Show(Resource.Message.IE010_069, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    finally
                    {
                        // The window closes after any save attempt, whether MakeExcel succeeded,
                        // returned false or threw.
                        this.Close();
                    }
                }
            }
            finally
            {
                // This outer finally resets the cursor on every path, including an early return
                // and a cancelled dialog.
                Mouse.OverrideCursor = null;
            }

            // Returns true even when the user cancelled or MakeExcel returned false.
            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling any service.
            this.Close();
        }

    }
}
