/*
 * Serves a master-maintenance submenu window whose buttons each open one maintenance or list
 * dialog. The constructor reads the application's option code and, only for the BH option,
 * enlarges the window and reveals two extra buttons stacked with existing ones. setWindowText
 * fills the title and every button label from the Display resource strings. Each click handler
 * follows the same sequence: create the dialog, make this window its owner, hide this window, run
 * the dialog modally, then show this window modally again once the dialog returns.
 */
using System.Windows;
using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_017_SystemMstSubMenu.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_017_SystemMstSubMenu : KXamRibbonWindow
    {
        
        public B010_017_SystemMstSubMenu()
        {
            InitializeComponent();

            // The option code is read once, here in the constructor, so the layout below is fixed
            // for the life of this window.
            K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optionCode = App.Current.OptionCode;

            // BH対応の場合のみ画面を表示する
            if (optionCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.BH) return;

            // ウィンドウの高さ調整
            this.Height = 510;

            // 領域調整
            this.userArea.Height = new GridLength(2, GridUnitType.Star);
            // Both rows get the same star weight of 2, so they share the proportional space
            // evenly; each row then holds two 38-high buttons, one pinned to the top and one to
            // the bottom.
            this.hanyoArea.Height = new GridLength(2, GridUnitType.Star);

            // 発注先マスタメンテはBH対応の場合のみ表示する
            this.hachusaki.Visibility = Visibility.Visible;
            // ユーザーマスタメンテ
            this.user.VerticalAlignment = VerticalAlignment.Top;
            // Pinning user to the top and hachusaki to the bottom of the same row lets the two
            // buttons share the row without overlapping.
            this.user.Height = 38;
            // 発注先マスタメンテ
            this.hachusaki.VerticalAlignment = VerticalAlignment.Bottom;
            this.hachusaki.Height = 38;


            // BH対応の場合のみ表示する
            this.hanyoSuchi.Visibility = Visibility.Visible;
            // 汎用名称マスタメンテ
            this.hanyo.VerticalAlignment = VerticalAlignment.Top;
            // Same top/bottom split as the user pair, applied to the general-name and
            // general-value buttons.
            this.hanyo.Height = 38;
            // 汎用値マスタメンテ
            this.hanyoSuchi.VerticalAlignment = VerticalAlignment.Bottom;
            this.hanyoSuchi.Height = 38;

        }

        /// <summary>
        /// Every label comes from the Display resource class, so changing the text means changing
        /// the resources rather than this method.
        /// </summary>
        public override void setWindowText() 
        {
            this.Title = Display.WIN_B010_017;
            this.sedai.Content = Display.BTN_SEDAI_MASTER_MNT;
            this.sedaiKanri.Content = Display.BTN_SEDAI_KANRI_MASTER_MNT;
            this.shiten.Content = Display.BTN_SHITEN_MASTER_MNT;
            this.user.Content = Display.BTN_USER_MASTER_MNT;
            this.hachusaki.Content = Display.BTN_HACHUSAKI_MASTER_MNT;
            this.hanyo.Content = Display.BTN_HANYO_MASTER_MNT;
            this.hanyoSuchi.Content = Display.BTN_HANYO_SUCHI_MASTER_MNT;
            this.keisan.Content = Display.BTN_KEISANPATTERN_MASTER_MNT;
            this.userCode.Content = Display.BTN_USER_CODE_MASTER_MNT;
            this.end.Content = Display.BTN_CLOSE;
        }

        private void sedai_Click(object sender, RoutedEventArgs e)
        {
            // WRITE mode is passed, the same mode used by the other K000-based maintenance screens
            // in this menu.
            K0A0_013_SedaiMasterMaintenance dlg = new K0A0_013_SedaiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            // Hiding first leaves only the dialog on screen; ShowDialog blocks until the dialog
            // closes, after which this window is shown modally again.
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void sedaiKanri_Click(object sender, RoutedEventArgs e)
        {
            K0B0_002_SedaiKanriMasterMaintenance dlg = new K0B0_002_SedaiKanriMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void shiten_Click(object sender, RoutedEventArgs e)
        {
            K0A0_007_ShitenMasterMaintenance dlg = new K0A0_007_ShitenMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void user_Click(object sender, RoutedEventArgs e)
        {
            K0A0_012_UserMasterMaintenance dlg = new K0A0_012_UserMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        /// <summary>
        /// 発注先マスタメンテ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hachusaki_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the maintenance screens, this search dialog takes its own SHORI_MODE enum,
            // and EDIT is passed.
            C040_010_HachusakiKensaku dlg = new C040_010_HachusakiKensaku(C040_010_HachusakiKensaku.SHORI_MODE.EDIT);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        /// <summary>
        /// 汎用名称マスタメンテ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hanyo_Click(object sender, RoutedEventArgs e)
        {
            K0B0_003_HanyoMeishoMasterMaintenance dlg = new K0B0_003_HanyoMeishoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        /// <summary>
        /// 汎用値マスタメンテ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hanyoSuchi_Click(object sender, RoutedEventArgs e)
        {
            C031_030_HanyoSuchiMasterMaintenance dlg = new C031_030_HanyoSuchiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void keisan_Click(object sender, RoutedEventArgs e)
        {
            // This list screen takes no mode argument and, like userCode, is centred over this
            // window; the other handlers leave the start-up location as each dialog defines it.
            E016_010_KeisanPatternList dlg = new E016_010_KeisanPatternList();
            dlg.Owner = this;
            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void userCode_Click(object sender, RoutedEventArgs e)
        {
            // The mode comes from E000_BaseMasterMaintenance, not K000_BaseMasterMaintenance as in
            // the other maintenance handlers.
            E060_010_UserCodeMasterMaintenance dlg = new E060_010_UserCodeMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            dlg.Owner = this;
            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.Hide();
            dlg.ShowDialog();
            this.ShowDialog();
        }

        private void end_Click(object sender, RoutedEventArgs e)
        {
            // Closing this window ends its own ShowDialog, so whichever code showed it modally
            // resumes.
            this.Close();
        }

    }
}
