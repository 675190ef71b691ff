/*
 * Drives the main menu window. On load it binds its login, project and bukken panels to the
 * matching objects held by the App. Each of the two estimate buttons first runs the
 * C010_010_ProjectBuken dialog in update mode. If that dialog is not cancelled, the button sets
 * the App's SystemType to ESCORT or COMPASS, hides the menu, shows E010_010_InputMitsumori modally
 * with the menu as owner, and shows the menu again once it closes. The close button ends the
 * window, and two more handlers open test windows without blocking.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// メインメニュー 制御クラス
    /// </summary>
    public partial class B010_010_MainMenu : KXamRibbonWindow
    {
        //=====================================
        // フィールド
        //=====================================
        /// <summary>
        /// プロジェクト情報ユーザータイプ
        /// </summary>
        private UdtProjectInf projectInfo { get; set; }
        /// <summary>
        /// 物件情報ユーザータイプ
        /// </summary>
        private UdtBukenInf bukkenInfo { get; set; }

        //=====================================
        // メソッド
        //=====================================

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_010_MainMenu()
        {
            // コンポーネントを初期化
            InitializeComponent();

            
        }

        #endregion

        #region イベント関連

        /// <summary>
        /// ウィンドウロード後の初期化
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void KWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

            // 前回ログイン日時、社員、支店のセット
            this.loginData.DataContext = ((App)Application.Current).loginInfo;

            // プロジェクト名のセット
            this.projectInfo = ((App)Application.Current).projectInfo;
            // The field and the panel share the App's project object, so the panel shows whatever
            // that object holds.
            this.projectData.DataContext = this.projectInfo;

            // 物件名のセット
            this.bukkenInfo = ((App)Application.Current).bukenInfo;
            // The bukken panel binds to the same object kept in the field.
            this.bukkenData.DataContext = this.bukkenInfo;
        }

        /// <summary>
        /// メニューテキストセット関数
        /// </summary>
        /// <param></param>
        public override void setWindowText()
        {
            // Window title, label and button captions come from the Display resource strings.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_B010_010;
            this.lastLoginDateLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_LAST_LOGIN;
            this.close.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_END;
            this.MENU_E010.Content = K_ESCOMPASS_CLIENT.Resource.Display.MENU_E010;
            // This assignment replaces the one above, adding an "(ESCORT)" suffix so the button
            // can be told apart from the COMPASS one below.
            this.MENU_E010.Content = K_ESCOMPASS_CLIENT.Resource.Display.MENU_E010 + "(ESCORT)";
            this.MENU_E010_C.Content = K_ESCOMPASS_CLIENT.Resource.Display.MENU_E010 + "(COMPASS)";
        }

        /// <summary>
        /// 終了ボタン押下時処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // ウィンドウを閉じる
            this.Close();
        }

        /// <summary>
        /// 共通見積入力ボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void MENU_E010_Click(object sender, RoutedEventArgs e)
        {
            // 物件概要入力
            C010_010_ProjectBuken projectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE);
            // With the menu as Owner, the dialog stays in front of the menu and is minimized along
            // with it.
            projectBuken.Owner = this;
            // ShowDialog also returns false when the dialog is closed without setting
            // DialogResult, so in that case the estimate screen is not opened.
            if (projectBuken.ShowDialog() == false) return;
            ((App)Application.Current).SystemType = (int)EsCommonConstant.SYSTEM_TYPE.ESCORT;
            // 見積入力画面の起動
            E010_010_InputMitsumori input = new E010_010_InputMitsumori();
            // SystemType is set before the estimate window is created, so that window reads the
            // ESCORT setting.
            this.Hide();
            input.Owner = this;
            // ShowDialog blocks here until the estimate window closes, and during that time the
            // menu stays hidden.
            input.ShowDialog();
            // Shows the menu again after the estimate window closes.
            this.Show();
        }
        /// <summary>
        /// 共通見積入力ボタン押下時(COMPASS用)
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void MENU_E010_C_Click(object sender, RoutedEventArgs e)
        {
            // 物件概要入力
            C010_010_ProjectBuken projectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE);
            projectBuken.Owner = this;
            // The flow matches the ESCORT button; only the SystemType written below differs.
            if (projectBuken.ShowDialog() == false) return;
            ((App)Application.Current).SystemType = (int)EsCommonConstant.SYSTEM_TYPE.COMPASS;
            // 見積入力画面の起動
            E010_010_InputMitsumori input = new E010_010_InputMitsumori();
            this.Hide();
            input.Owner = this;
            // ShowDialog blocks while the estimate window runs with the COMPASS setting.
            input.ShowDialog();
            this.Show();
        }
        #endregion

        /// <summary>
        /// Show returns at once and no Owner is set, so the test window runs beside the menu
        /// without blocking it.
        /// </summary>
        private void test_Click(object sender, RoutedEventArgs e)
        {
            TestWindow testWindow = new TestWindow();
            testWindow.Show();
        }

        /// <summary>
        /// Opens the master maintenance test window without blocking, in the same way as
        /// test_Click.
        /// </summary>
        private void mstTest_Click(object sender, RoutedEventArgs e)
        {
            TestMstMainteWindow testWindow = new TestMstMainteWindow();
            testWindow.Show();
        }
    }
}
