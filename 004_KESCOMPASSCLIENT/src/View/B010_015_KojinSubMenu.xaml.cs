/*
 * Shows the personal settings menu, whose three buttons each open a settings dialog owned by this
 * window and call Show on this window once the dialog closes. The color button opens the color
 * settings dialog. The two column-order buttons open the same pattern dialog, one in project mode
 * and one in input mode, both centered on this menu. Unlike the master menu, this window is not
 * hidden while a dialog is open.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_015_個人メニュー
    /// </summary>
    public partial class B010_015_KojinSubMenu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region コンストラクタ

        /// <summary>
        /// B010_015_個人メニュー画面を初期化する。
        /// </summary>
        public B010_015_KojinSubMenu()
        {
            // Xaml初期化
            InitializeComponent();
        }
        #endregion

        #region 各イベント呼出メソッド定義
        /// <summary>
        /// ウィンドウ毎のキャプションを設定する
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_B010_015;
            this.color.Content = Display.BTN_SETTING_COLOR;
            // The caption format takes two configurable terms, PJ_BUKEN_txt_Project first and
            // PJ_BUKEN_txt_Buken second, so its wording follows CaptionChangeUtility.
            this.pjBkCol.Content = string.Format(Display.BTN_DISP_PATTERN_BUKKEN, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.mitsumoriCol.Content = Display.BTN_DISP_PATTERN_MITSUMORI;
        } 
        #endregion
        #region メソッド
        #region 色設定 UD

        /// <summary>
        /// 色設定ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void color_Click(object sender, RoutedEventArgs e)
        {
            Z050_010_SettingColor frmSettingColor = new Z050_010_SettingColor();
            frmSettingColor.Owner = this;
            // ShowDialog blocks until the color dialog closes, and this window stays visible the
            // whole time.
            frmSettingColor.ShowDialog();
            this.Show();
        }

        #endregion

        #region 表示列順パターン(物件/ﾌﾟﾛﾎ゚ｼﾞｪｸﾄ単位) UD

        /// <summary>
        /// 表示列順パターン(物件/ﾌﾟﾛﾎ゚ｼﾞｪｸﾄ単位)UDクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void pjBkCol_Click(object sender, RoutedEventArgs e)
        {
            // PROJECT_PATTERN selects the project-unit column order; 0 and null are passed as they
            // stand for the dialog's other two parameters.
            X030_010_DispColPattern frmDispColPattern = new X030_010_DispColPattern(X030_010_DispColPattern.DispType.PROJECT_PATTERN, 0, null);
            frmDispColPattern.Owner = this;
            frmDispColPattern.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frmDispColPattern.ShowDialog();
            this.Show();
        }
        #endregion

        #region 表示列順パターン(見積単位) UD

        /// <summary>
        /// 表示列順パターン(見積単位)UDボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void mitsumoriCol_Click(object sender, RoutedEventArgs e)
        {
            // Differs from pjBkCol_Click only in INPUT_PATTERN, which selects the estimate-unit
            // column order this button is for.
            X030_010_DispColPattern frmDispColPattern = new X030_010_DispColPattern(X030_010_DispColPattern.DispType.INPUT_PATTERN, 0, null);
            frmDispColPattern.Owner = this;
            frmDispColPattern.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frmDispColPattern.ShowDialog();
            this.Show();
        }
        #endregion
        #endregion
    }
}
