/*
 * Asks which breakdown to print. Its title and button captions come from resources, OK closes the
 * dialog with DialogResult true and Cancel with false.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 印刷する内訳の選択
    /// </summary>
    public partial class H060_030_UchiwakePrintSelect : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public H060_030_UchiwakePrintSelect()
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.BTN_ITEM_SELECT;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window that was opened with ShowDialog and makes
            // ShowDialog return this value.
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
