/*
 * Sub-menu window with a single button that opens the lock-release dialog modally and shows the
 * menu again afterwards, with no precondition on application state.
 */
using System.Windows;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for B010_013_UtilitySubMenu.xaml
    /// </summary>
    public partial class B010_013_UtilitySubMenu : KXamRibbonWindow
    {
        #region 初期処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_013_UtilitySubMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示文字の設定を行う
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_B010_013;
            this.haita.Content = Resource.Display.BTN_HAITA_CLEAR;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 排他解除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void haita_Click(object sender, RoutedEventArgs e)
        {
            // No selection check is made here, unlike the other sub-menu's handlers.
            var X040_010_UnLock = new X040_010_UnLock();
            X040_010_UnLock.Owner = this;
            // Blocks until the dialog closes, with this window as its owner.
            X040_010_UnLock.ShowDialog();

            // Shows this menu again after the dialog returns.
            this.Show();

        }
        #endregion
    }
}
