/*
 * Sub-menu window with two buttons, unit-price update and part exchange, each opening its own
 * modal dialog owned by this window. Both handlers first read the application-wide bukenInfo and
 * stop with a warning when its BUKEN_NO has no value. Only the price-update path also reads
 * projectInfo to fill out the data it hands to its dialog.
 */
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for B010_012_TokushuSubMenu.xaml
    /// </summary>
    public partial class B010_012_TokushuSubMenu : KXamRibbonWindow
    {
        #region 初期処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_012_TokushuSubMenu()
        {
            InitializeComponent();

            // The part-exchange button is collapsed right after the XAML loads, so only the
            // price-update button is visible; setWindowText still sets its caption.
            buzai.Visibility = System.Windows.Visibility.Collapsed; 
        }
        /// <summary>
        /// 表示文字の設定を行う
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_B010_012;
            this.tanka.Content = Resource.Display.BTN_TANKA_UPDATE;
            this.buzai.Content = Resource.Display.BTN_BUZAI_KOUKAN;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 単価更新ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tanka_Click(object sender, RoutedEventArgs e)
        {
            // A selected record is required; without BUKEN_NO the warning names the item to choose
            // and no dialog opens.
            if (!((App)Application.Current).bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The dialog's input is built from bukenInfo, then its SHITEN_CD and MITSUMORIKI_KBN
            // are overwritten with the values held in projectInfo.
            var udtIOProjectBukenInf = new UdtIOProjectBukenInf(((App)Application.Current).bukenInfo);
            var projectInfo = ((App)Application.Current).projectInfo;
            udtIOProjectBukenInf.SHITEN_CD = projectInfo.SHITEN_CD;
            udtIOProjectBukenInf.MITSUMORIKI_KBN = projectInfo.MITSUMORIKI_KBN;
            var bukenPricesUpdate = new J010_010_BukenPricesUpdate(udtIOProjectBukenInf);
            bukenPricesUpdate.Owner = this;
            // ShowDialog blocks this handler until the dialog closes; Owner keeps the dialog in
            // front of this window.
            bukenPricesUpdate.ShowDialog();

            // This window is shown again once the dialog has returned.
            this.Show();

        }

        /// <summary>
        /// 部材交換ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzai_Click(object sender, RoutedEventArgs e)
        {
            if (!((App)Application.Current).bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Unlike the price update, this dialog receives no input data.
            var J020_010_BuzaiChange = new J020_010_BuzaiChange();
            J020_010_BuzaiChange.Owner = this;
            J020_010_BuzaiChange.ShowDialog();

            this.Show();

        }
        #endregion
    }
}
