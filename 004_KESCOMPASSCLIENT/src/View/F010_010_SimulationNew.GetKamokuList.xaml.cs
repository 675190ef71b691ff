/*
 * Fetches two lists for the simulation window from web services and handles the Save and
 * Excel-output buttons. Each fetch builds a request keyed on the current bukenInfo.BUKEN_NO, sends
 * it through the shared EsHttpClient instance, and reads the status text. On ERROR it returns
 * false and leaves its field unchanged; otherwise it stores the response in a field and returns
 * true. The button handlers only gate and confirm the user's action before awaiting doSave or
 * outputExcel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 一式上書き一覧取得
        /// </summary>
        private async Task<bool> getIsshikiUwagakiList()
        {
            UdtIOMeisaiInf param = new UdtIOMeisaiInf();
            param.BUKEN_NO = bukenInfo.BUKEN_NO.Value;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<UdtIOMeisaiInf>(null, "E012_BuzaiSelect.svc/GetIsshikiUwagakiList", param);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse maps the status text to an enum member; only ERROR ends the method here,
            // and any other member goes on to read the response body.
            if ((ServiceStatusConstant.E012_GET_BUZAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_LIST), status) == ServiceStatusConstant.E012_GET_BUZAI_LIST.ERROR)
            {
                return false;
            }

            // The result goes into buzaiIchiranInf, not into a return value, so callers must check
            // the bool before reading the field.
            buzaiIchiranInf = ServiceUtility.GetResponseObject<IEnumerable<UdtReadIsshikiUwagakiListRet>>(response);
            return true;
        }

        /// <summary>
        /// 科目一覧取得
        /// </summary>
        private async Task<bool> getKamokuList()
        {
            WsDataImportBukenNoSedaiKanriNo param = new WsDataImportBukenNoSedaiKanriNo();
            param.bukenNo = bukenInfo.BUKEN_NO.Value;
            param.systemType = ((App)Application.Current).SystemType;
            // The subject-list request sends no sedaiKanriNo, only the BUKEN_NO and the
            // application's SystemType.
            param.sedaiKanriNo = null;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetKamokuList", param);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST), status) == ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST.ERROR)
            {
                return false;
            }

            // ToArray gives kamokuListRet a fixed array, so later reads do not enumerate the
            // response object again.
            kamokuListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokuListRet>>(response).Select(item => item).ToArray();
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private async void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // While isSimulationDataBgWork is set, a warning is shown and no save or confirmation
            // takes place.
            if (isSimulationDataBgWork)
            {
                MessageBox.Show(Message.WF010_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            MessageBoxResult result = MessageBox.Show(Message.IF010_003, Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // Cancel or closing the dialog leaves the data unsaved.
            if (result == MessageBoxResult.OK)
            {
                await doSave(false);
            }
        }

        /// <summary>
        /// Excel出力
        /// </summary>
        private async void btnExcelOutput_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            // The suggested name is the SIMULATION_FILE prefix followed by BUKEN_NM_1.
            dialog.FileName = SIMULATION_FILE + bukenInfo.BUKEN_NM_1;
            // ShowDialog returns a nullable bool, so both false and null skip the export.
            if (dialog.ShowDialog() == true)
            {
                await outputExcel(dialog.FileName);
            }
        }
    }
}
