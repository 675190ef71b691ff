/*
 * Lets the user pick a preset to delete. The list is loaded from the server when the window opens.
 * OK stores the chosen entry in data and returns true; Cancel returns false and leaves data null.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 削除する提供Excel設定（プリセット）の選択
    /// </summary>
    public partial class H040_030_ExcelExportPointsNameDelete : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>選んだ設定</summary>
        public UdtExcelTeikyo data { get; private set; }

        public H040_030_ExcelExportPointsNameDelete()
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.BTN_DELETE;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The list request sends 0 as its parameter, the same request getExcelOutData makes.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.H040_EXCEL_FILE_TEIKYO_GET_LIST, 0);
            // A null reply leaves ItemsSource null, which shows an empty list.
            this.selectPointName.ItemsSource = ServiceUtility.GetResponseObject<List<UdtExcelTeikyo>>(response);
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The as cast gives null when nothing is selected, so data can be null even after a
            // true result.
            this.data = this.selectPointName.SelectedItem as UdtExcelTeikyo;
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
