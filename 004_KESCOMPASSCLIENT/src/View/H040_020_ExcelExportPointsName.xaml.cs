/*
 * Asks for the name of a preset being saved. Its title and button captions come from resources, OK
 * closes the dialog with DialogResult true and Cancel with false.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提供Excel設定（プリセット）の名前の入力
    /// </summary>
    public partial class H040_020_ExcelExportPointsName : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public H040_020_ExcelExportPointsName()
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.BTN_SAVE;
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
