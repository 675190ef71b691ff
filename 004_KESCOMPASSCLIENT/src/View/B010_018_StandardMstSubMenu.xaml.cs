/*
 * Defines a menu window whose buttons each open one master-maintenance screen or submenu.
 * setWindowText fills the button captions from display resources, blanks the maker and kumiawase
 * captions, and shows the zairyo and kikaku buttons when the application's option code is
 * ShizaiHacchu. Each click handler follows the same sequence: build the child window, make this
 * menu its Owner, hide the menu, run the child modally, then show the menu modally again once the
 * child closes. The maker and kumiawase handlers first check their own caption, so the caption
 * written in setWindowText also decides whether those buttons act.
 */
namespace K_ESCOMPASS_CLIENT.View
{ 
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using System.Windows;

    public partial class B010_018_StandardMstSubMenu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region コンストラクタ
        /// <summary>
        /// Builds the window from its XAML; setWindowText reads controls such as bukken and end, so
        /// it can only work after this constructor has finished.
        /// </summary>
        public B010_018_StandardMstSubMenu()
        {
            // Creates the named controls that setWindowText and every click handler refer to;
            // touching them before this call would give null references.
            InitializeComponent();
        }
        #endregion


        /// <summary>
        /// 各ウィンドウ固有の表示テキストを格納
        /// </summary>
        public override void setWindowText()
        {
            // Override of the base window's text hook that changes only captions and, for one
            // option code, visibility; no data is loaded here. The bukken caption is a format
            // string whose placeholder receives CaptionChangeUtility.PJ_BUKEN_txt_Buken, so the
            // displayed wording follows that value.
            this.Title = Resource.Display.WIN_B010_018;

            // ボタン
            this.bukken.Content = string.Format(Resource.Display.BTN_BUKKENHYOJUN_MASTER_MNT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.buzai.Content = Resource.Display.BTN_BUZAI_MASTER_MNT;
            this.shumoku.Content = Resource.Display.BTN_SHUMOKU_KAMOKU_SAIMOKU_MASTER_MNT;
            this.kousu.Content = Resource.Display.BTN_KOUSUSHUBETSU_MASTER_MNT;
            this.yoto.Content = Resource.Display.BTN_YOUTO_MASTER_MNT;
            this.seko.Content = Resource.Display.BTN_SEKOU_MASTER_MNT;
            // An empty caption makes maker_Click return at once, because that handler compares its
            // Content with string.Empty; giving this button a non-empty caption is what lets it
            // open its screen.
            this.maker.Content = "";
            //資材マスタ
            this.zairyo.Content = Resource.Display.BTN_ZAIRYO_KENCHIKU_MST_MAINTE;
            // Same rule as maker: kumiawase_Click checks for this empty string and returns without
            // opening K0E0_011_KumiawaseBuzaiMasterMaintenance.
            this.kumiawase.Content = ""; //組合せ補修材ボタン

            this.kamokukensaku.Content = Resource.Display.BTN_KAMOKUKENSAKU_MASTER_MNT;
            this.saimokukensaku.Content = Resource.Display.BTN_SAIMOKUKENSAKU_MASTER_MNT;
            this.kamokuyoto.Content = Resource.Display.BTN_KAMOKUBETSUYOTO_MASTER_MNT;
            this.kamokuseko.Content = Resource.Display.BTN_KAMOKUBETSUSEKO_MASTER_MNT;
            this.mojininshiki.Content = Resource.Display.BTN_MOJININSHIKI_MASTER_MNT;
            this.bunya.Content = Resource.Display.BTN_BUNYA_MASTER_MNT;
            this.buzaikaisou.Content = Resource.Display.BTN_BUZAIKAISOU_MASTER_MNT;

            //企画積算メニュー
            this.kikaku.Content = Resource.Display.BTN_KIKAKU_KENCHIKU_MST_MAINTE;

            //明細書項目
            this.meisho.Content = Resource.Display.BTN_MEISHO_MASTER_MNT;
            this.chotatsu.Content = Resource.Display.BTN_THOTATSU_MASTER_MNT;
            // Unlike the other captions, this resource text is passed through
            // CaptionChangeUtility.CaptionChange together with two numeric arguments, and the
            // returned string becomes the caption.
            this.teishutsu.Content = Utility.CaptionChangeUtility.CaptionChange(8650,3, Resource.Display.BTN_TEISHUTSUKAKERITSU_MASTER_MNT);
            this.gaibu.Content = Resource.Display.BTN_GAIBUBUZAI_HENKAN_MASTER_MNT;
            this.tanihenkan.Content = Resource.Display.BTN_TANIHENKAN_MASTER_MNT;
            this.buzaihenkan.Content = Resource.Display.BTN_BUZAIHENKAN_MASTER_MNT;

            // These two buttons open K0A0_015 and K0A0_017 respectively; their captions come from
            // separate resources, with no formatting applied.
            this.meisaiGakushu.Content = Resource.Display.BTN_MEISAI_GAKUSHU_MASTER_MNT;
            this.meisaiGakushuTorokuGaisha.Content = Resource.Display.BTN_GAKUSHU_TOROKU_KAISHA;

            //閉じるボタン
            this.end.Content = Resource.Display.BTN_CLOSE;


            // オプションコードにより、表示を制御する
            switch (((App)System.Windows.Application.Current).OptionCode)
            {
                //資材発注
                case ClientConstant.OPT_CODE.ShizaiHacchu:
                    // Only the ShizaiHacchu option code reaches this branch; for any other code
                    // the switch has no case, so zairyo and kikaku keep whatever visibility the
                    // XAML gives them. The cast of Application.Current to App throws if the
                    // running application is not of type App.
                    this.zairyo.Visibility = System.Windows.Visibility.Visible;
                    this.kikaku.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        #region ボタン押下処理
        /// <summary>
        /// Opens another submenu, B010_016_BukenMstSubMenu, with a null int? argument rather than a
        /// maintenance screen, using the same hide, child dialog, re-show sequence as the other
        /// handlers.
        /// </summary>
        private void bukken_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new B010_016_BukenMstSubMenu(default(int?));

            // 親画面を非表示にする
            childWindow.Owner = this;
            // Owner is set before hiding so the child is tied to this window, and the menu stays
            // hidden while the child's ShowDialog blocks. After the child closes,
            // this.ShowDialog() re-displays the menu modally; that call does not return until the
            // menu itself is closed, so this handler stays on the stack while the user keeps
            // working in the menu.
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Opens K0E0_031_BuzaiMasterMaintenance in WRITE mode; it is the only constructor in this
        /// window given a second, bool argument, passed as false.
        /// </summary>
        private void buzai_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_031_BuzaiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE, false);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Passes WindowMode.WRITE like the other maintenance handlers; no handler in this window
        /// opens a screen in any other mode.
        /// </summary>
        private void shumoku_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_001_ShumokuKamokuSaimokuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Same sequence as the handlers above, opening K0A0_006_KosuShubetsuMasterMaintenance.
        /// </summary>
        private void kousu_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_006_KosuShubetsuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void yoto_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_009_YotoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Same sequence, opening K0A0_010_SekoMasterMaintenance; its button caption is
        /// BTN_SEKOU_MASTER_MNT.
        /// </summary>
        private void seko_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_010_SekoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Opens K0C0_004_GaibuBuzaiHenkanMasterMaintenance, the only K0C0 screen reached from this
        /// menu.
        /// </summary>
        private void gaibu_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0C0_004_GaibuBuzaiHenkanMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Guarded handler: it creates the child and hides the menu only when the caption is not
        /// exactly the empty string.
        /// </summary>
        private void maker_Click(object sender, RoutedEventArgs e)
        {
            // Content as string yields null when the content is not a string, and
            // string.Empty.Equals(null) is false, so in that case the screen still opens; only the
            // caption "" set in setWindowText blocks it.
            if (string.Empty.Equals(this.maker.Content as string))
            {
                return;
            }

            // 現在開いている子画面
            var childWindow = new K0A0_001_MakerMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Opens E045_010_ZairyoMasterMaintenance, built on E000_BaseMasterMaintenance, so its
        /// WRITE value comes from that base's WindowMode enum rather than K000's; the button is
        /// made visible by the ShizaiHacchu branch.
        /// </summary>
        private void zairyo_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new E045_010_ZairyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void kumiawase_Click(object sender, RoutedEventArgs e)
        {
            // Same check as maker_Click: with the empty caption assigned in setWindowText, this
            // returns before any window is created or the menu is hidden.
            if (string.Empty.Equals(this.kumiawase.Content as string))
            {
                return;
            }

            // 現在開いている子画面
            var childWindow = new K0E0_011_KumiawaseBuzaiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Same sequence, opening K0E0_002_KamokuKensakuMasterMaintenance.
        /// </summary>
        private void kamokukensaku_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_002_KamokuKensakuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void saimokukensaku_Click(object sender, RoutedEventArgs e)
        {
        }

        private void kamokuyoto_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_003_KamokuYotoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void kamokuseko_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_004_KamokuSekoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Same sequence, opening K0E0_030_BuzaiKaisoMasterMaintenance for the buzaikaisou button.
        /// </summary>
        private void buzaikaisou_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0E0_030_BuzaiKaisoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void bunya_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0D0_001_BunyaMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Like zairyo, this opens an E000-based screen, E046_010_TekiyoMasterMaintenance, and its
        /// button is made visible only by the ShizaiHacchu branch.
        /// </summary>
        private void kikaku_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new E046_010_TekiyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void meisho_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_002_MeishoBunruiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void chotatsu_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_003_ChotatsuBunruiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Opens K0A0_004_TeiKakeritsuMasterMaintenance; the button's caption is the one produced
        /// through CaptionChange in setWindowText.
        /// </summary>
        private void teishutsu_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_004_TeiKakeritsuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void tanihenkan_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_008_TaniHenkanMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// The only handler whose screen takes no constructor argument, so no window mode is chosen
        /// here.
        /// </summary>
        private void buzaihenkan_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K000_020_BuzaihenkanMentenace();

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void meisaiGakushu_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_015_MeisaiGakushuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        private void mojininshiki_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_016_MojiNinshikiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }

        /// <summary>
        /// Closing the menu is what lets the pending this.ShowDialog() call at the end of the last
        /// click handler that re-displayed it return.
        /// </summary>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Opens K0A0_017_TorokuGaishaMasterMaintenance in WRITE mode with the same hide and
        /// re-show sequence; its caption is BTN_GAKUSHU_TOROKU_KAISHA.
        /// </summary>
        private void meisaiGakushuTorokuGaisha_Click(object sender, RoutedEventArgs e)
        {
            // 現在開いている子画面
            var childWindow = new K0A0_017_TorokuGaishaMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // 親画面を非表示にする
            childWindow.Owner = this;
            this.Hide();

            // 後から開いた子画面を最前面に表示する
            childWindow.ShowDialog();

            // 開いた子画面を持ち前に表示
            this.ShowDialog();
        }


        #endregion ボタン押下処理

    }
}
