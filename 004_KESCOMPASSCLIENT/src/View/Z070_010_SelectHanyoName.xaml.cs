/*
 * Modal picker for a general-purpose name: the caller's view model becomes the window's
 * DataContext, and the OK and Cancel buttons set DialogResult to true or false, which becomes the
 * return value of ShowDialog.
 */
using System.Windows;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 汎用名称を選択するウィンドウ。
    /// </summary>
    public partial class Z070_010_SelectHanyoName : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public Z070_010_SelectHanyoName(VmSelectHanyoName viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only on a window shown with ShowDialog; otherwise WPF
            // throws InvalidOperationException.
            DialogResult = true;
            Close();
        }

        private void CANCEL_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// 画面言語リソースの値をビューにセットします。
        /// </summary>
        public override void setWindowText()
        {
            OK.Content = Resource.Display.BTN_OK;
            CANCEL.Content = Resource.Display.BTN_CANCEL;
        }
    }
}
