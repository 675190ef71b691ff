/*
 * A ribbon window whose title, description and copy-from/copy-to labels are filled from display
 * resource strings, while both its confirm and cancel buttons simply close it.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 科目を変更する画面。
    /// </summary>
    public partial class E010_100_ChangeKoumoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>コンストラクター</summary>
        public E010_100_ChangeKoumoku()
        {
            // Loads the XAML-defined controls, so the named labels that setWindowText writes to
            // exist before any text is set.
            InitializeComponent();
        }

        /// <summary>テキストのセット</summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E010_100;
            this.description.Content = Resource.Display.TXT_E010_100_DESCRIPTION;
            this.copyFromLbl.Content = Resource.Display.TXT_COPY_FROM;
            this.copyToLbl.Content = Resource.Display.TXT_COPY_TO;
        }

        /// <summary>
        /// 確定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Closes without reading or passing back any input, so confirming behaves the same as
            // cancelling here.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
