/*
 * Shows the vendor search result for criteria that the caller supplies. The constructor stores the
 * criteria. The Loaded handler posts them to the GetGyoshaSearchResult service and binds the
 * decoded list to the grid. The search runs once per load, and the close button only closes the
 * window.
 */
using System.Collections.Generic;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 業者検索結果(業者検索の条件で支払見積の業者を検索して一覧表示)
    /// </summary>
    public partial class E030_021_GyoshaSearchResult : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>検索条件</summary>
        private VmGyoshaSearch vgs;

        public E030_021_GyoshaSearchResult(VmGyoshaSearch _vgs)
        {
            InitializeComponent();
            this.vgs = _vgs;
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E030_018;
            btnClose.Content = Resource.Display.BTN_CLOSE;
        }

        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The await resumes on the UI thread, so assigning ItemsSource on the next line
            // happens on the thread that owns the grid.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "E010_Mitsumori.svc/GetGyoshaSearchResult", vgs);
            sgResult.ItemsSource = ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
