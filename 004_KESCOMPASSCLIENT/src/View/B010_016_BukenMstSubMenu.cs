/*
 * A menu window that opens the maintenance screen for each master table, run in one of two modes
 * fixed by the nullable number passed to the constructor. With a number, most buttons open a
 * B-named variant screen and hand it that number; with null, they open a screen built without it,
 * and the window title comes from a different format string. setWindowText fills in the title and
 * all button captions from the Display resources. Each master-table Click handler follows one
 * pattern: make the menu the owner, hide the menu, show the chosen screen modally, then show the
 * menu modally again. The number is stored once at construction and only read afterwards, so the
 * mode never changes while the window exists.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class B010_016_BukenMstSubMenu : KXamRibbonWindow
    {
        /// <summary>
        /// Written only by the constructor. Null sends setWindowText and every handler that tests
        /// it into their null branch; a value is forwarded to the screen that is opened.
        /// </summary>
        private int? bukenBangou { get; set; }

        /// <summary>
        /// Null is a valid argument here, not an error: it is what selects the second mode. The
        /// constructor only stores the value; titles and captions are set later by setWindowText.
        /// </summary>
        public B010_016_BukenMstSubMenu(int? bukenNo)
        {
            #region メニュー別件マスタリストからの聞き込み

            // Creates the named buttons (romu, ishiki and the rest) from the markup. setWindowText
            // and the handlers use those fields, so this call must come first.
            InitializeComponent();

            // Stored after InitializeComponent, so nothing run by that call can see the number
            // yet.
            bukenBangou = bukenNo;

            #endregion
        }
        /// <summary>
        /// Only the title depends on bukenBangou. Every button caption is assigned the same way in
        /// both modes, so both modes show the same set of buttons.
        /// </summary>
        public override void setWindowText()
        {
            #region メニュー別件マスタリストからの聞き込み

            // Both branches pass the same caption argument to string.Format, so the two titles
            // differ only in the resource string that receives it.
            if (bukenBangou != null)
            {
                // A non-null number selects WIN_B010_016. Its placeholder is filled with the
                // caption value from CaptionChangeUtility.
                this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.WIN_B010_016, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            else
            {
                // A null number selects WIN_B010_016_HYOJUN, formatted with the same caption value
                // as the other branch.
                this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.WIN_B010_016_HYOJUN, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }

            //労務単価マスタ
            romu.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ROMU_TANKA_MASTER_MNT;

            // Most captions are taken straight from the Display resources without formatting. To
            // change a button's text, edit the resource rather than this method.
            ishiki.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ISHIKI_MASTER_MNT;

            //用途施工歩掛マスタ
            bugakari.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_YOUTO_SEKOU_BUGAKARI_MASTER_MNT;

            //金額対象外マスタ
            kingaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KINGAKUTAISHOUGAI_MASTER_MNT;

            //夜間区分マスタ
            yakan.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_YAKANKUBUN_MASTER_MNT;

            //提出掛率マスタ
            teikake.Content = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(8650, 3, K_ESCOMPASS_CLIENT.Resource.Display.BTN_TEISHUTSUKAKERITSU_MASTER_MNT);

            //番号マスタ
            bangou.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_BANGOU_MASTER_MNT;

            //単位マスタ
            tani.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_TANI_MASTER_MNT;

            //メーカー掛率マスタ
            maker.Content = @"";

            //印字順マスタ
            inji.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_INJIJUN_MASTER_MNT;

            // Like the other unformatted captions, this text comes unchanged from its resource
            // entry.
            ishikihasei.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ISHIKIHASEI_MASTER_MNT;

            //経費類マスタ
            keihi.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KEIHIRUI_MASTER_MNT;

            // Captions are only assigned here. Which screen a button opens is decided entirely by
            // its Click handler.
            ishikishuyaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ISHIKISHUYAKU_MASTER_MNT;

            //断熱塗装マスタ
            dannetsu.Content = @"";

            // The button and its handler are linked only through the markup, so renaming this
            // field also means updating the Click wiring there.
            kaisou.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KAISOUHASUCHOSEI_MASTER_MNT;

            //端数調整区分マスタ
            hasuu.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HASUCHOSEIKUBUN_MASTER_MNT;

            //概要分析マスタ
            gaiyoBunseki.Content = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.BTN_GAIYO_BUNSEKI_MASTER_MNT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //原単位マスタ
            gentani.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_GENTANI_MASTER_MNT;

            //終了ボタン
            end.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;

            #endregion
        }
        //労務単価マスタ
        private void romu_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Every screen-opening handler branches on bukenBangou. The non-null branch opens the
            // B-named class with the number, and the null branch opens the plain class with only
            // the window mode.
            if (bukenBangou != null)
            {
                // The number is passed as int?, not cast, and the screen opens in WRITE mode in
                // both branches.
                K0E0_016_RomuTankaBMasterMaintenance RomuTankaBMasterMaintenance = new K0E0_016_RomuTankaBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                // Owner is set before the child is shown, so the child is attached to this menu
                // while it runs.
                RomuTankaBMasterMaintenance.Owner = this;
                // Hide must come before the child's ShowDialog. That call blocks until the child
                // closes, so hiding afterwards would leave the menu visible behind the child the
                // whole time.
                this.Hide();
                // Blocks here until the maintenance screen is closed. Its dialog result is not
                // read.
                RomuTankaBMasterMaintenance.ShowDialog();
                // Shows the menu modally again once the child has closed. This call itself blocks
                // until the menu is closed or hidden, so the handler does not return before that,
                // and each further button press inside nests another ShowDialog call.
                this.ShowDialog();
            }
            else
            { 
                // In the null branch the screen is constructed from the window mode alone, with no
                // number.
                K0E0_007_RomuTankaMasterMaintenance RomuTankaMasterMaintenance = new K0E0_007_RomuTankaMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                RomuTankaMasterMaintenance.Owner = this;
                this.Hide();
                RomuTankaMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        private void ishiki_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same two-way choice as romu_Click. Only the screen classes differ.
            if (bukenBangou != null)
            {
                K0E0_018_IshikiBMasterMaintenance IshikiBMasterMaintenance = new K0E0_018_IshikiBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiBMasterMaintenance.Owner = this;
                this.Hide();
                IshikiBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_009_IshikiMasterMaintenance IshikiMasterMaintenance = new K0E0_009_IshikiMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiMasterMaintenance.Owner = this;
                this.Hide();
                IshikiMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //用途施工歩掛マスタ
        private void bugakari_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // A non-null number opens the B-named screen with that number; null opens the plain
            // one.
            if (bukenBangou != null)
            {
                K0E0_015_YotosekoBugakariBMasterMaintenance YotosekoBugakariBMasterMaintenance = new K0E0_015_YotosekoBugakariBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                YotosekoBugakariBMasterMaintenance.Owner = this;
                this.Hide();
                YotosekoBugakariBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_005_YotosekoBugakariMasterMaintenance YotosekoBugakariMasterMaintenance = new K0E0_005_YotosekoBugakariMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                YotosekoBugakariMasterMaintenance.Owner = this;
                this.Hide();
                YotosekoBugakariMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //金額対象外マスタ
        private void kingaku_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // The screen classes here are spelled Kigaku while the local variables say Kingaku.
            // The class names are what the code actually uses.
            if (bukenBangou != null)
            {
                K0C0_006_KigakuTaishogaiBMasterMaintenance KingakuTaishogaiBMasterMaintenance = new K0C0_006_KigakuTaishogaiBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KingakuTaishogaiBMasterMaintenance.Owner = this;
                this.Hide();
                KingakuTaishogaiBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0C0_002_KigakuTaishogaiMasterMaintenance KingakuTaishogaiMasterMaintenance = new K0C0_002_KigakuTaishogaiMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KingakuTaishogaiMasterMaintenance.Owner = this;
                this.Hide();
                KingakuTaishogaiMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //夜間区分マスタ
        private void yakan_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same hide, show modally, reshow sequence as the other handlers, chosen by
            // bukenBangou.
            if (bukenBangou != null)
            {
                K0C0_007_YakanKbnBMasterMaintenance YakanKbnBMasterMaintenance = new K0C0_007_YakanKbnBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                YakanKbnBMasterMaintenance.Owner = this;
                this.Hide();
                YakanKbnBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0C0_003_YakanKbnMasterMaintenance YakanKbnMasterMaintenance = new K0C0_003_YakanKbnMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                YakanKbnMasterMaintenance.Owner = this;
                this.Hide();
                YakanKbnMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //番号マスタ
        private void bangou_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            
            // No branch and no window mode here: one class is used in both modes, and it receives
            // bukenBangou even when it is null.
            B010_019_BangoMasterMaintenance BangoMasterMaintenance = new B010_019_BangoMasterMaintenance(bukenBangou);
            BangoMasterMaintenance.Owner = this;
            this.Hide();
            BangoMasterMaintenance.ShowDialog();
            this.ShowDialog();

            #endregion
        }

        //単位マスタ
        private void tani_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Both branches build the same K0A0_005 class. Only the argument list differs.
            if (bukenBangou != null)
            {
                // Argument order is mode first, then number, which is the reverse of the K0E0 and
                // K0C0 B-named screens.
                K0A0_005_TaniMasterMaintenance TaniMasterMaintenance = new K0A0_005_TaniMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE,bukenBangou);
                TaniMasterMaintenance.Owner = this;
                this.Hide();
                TaniMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0A0_005_TaniMasterMaintenance TaniMasterMaintenance = new K0A0_005_TaniMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                TaniMasterMaintenance.Owner = this;
                this.Hide();
                TaniMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //メーカー掛率マスタ
        private void maker_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // The handler does nothing while the button's caption is an empty string.
            // setWindowText assigns exactly that caption to maker.
            if ((maker.Content as string) == string.Empty)
            {
                return;
            }
            // Reached only when the caption is not empty. From here it behaves like the other
            // two-way handlers.
            if (bukenBangou != null)
            {
                K0E0_017_MakerKakeRtBMasterMaintenance MakerKakeRtBMasterMaintenance = new K0E0_017_MakerKakeRtBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                MakerKakeRtBMasterMaintenance.Owner = this;
                this.Hide();
                MakerKakeRtBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_008_MakerKakeRtMasterMaintenance MakerKakeRtMasterMaintenance = new K0E0_008_MakerKakeRtMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                MakerKakeRtMasterMaintenance.Owner = this;
                this.Hide();
                MakerKakeRtMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //印字順マスタ
        private void inji_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same two-way pattern. The B-named class gets the number and the plain class gets
            // only the mode.
            if (bukenBangou != null)
            {
                K0C0_011_InjijunBMasterMaintenance InjijunBMasterMaintenance = new K0C0_011_InjijunBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                InjijunBMasterMaintenance.Owner = this;
                this.Hide();
                InjijunBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0C0_008_InjijunMasterMaintenance InjijunMasterMaintenance = new K0C0_008_InjijunMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                InjijunMasterMaintenance.Owner = this;
                this.Hide();
                InjijunMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        private void ishikihasei_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // A non-null number opens the B-named control screen with that number; null opens the
            // plain one.
            if (bukenBangou != null)
            {
                K0E0_021_IshikiSeigyoBMasterMaintenance IshikiSeigyoBMasterMaintenance = new K0E0_021_IshikiSeigyoBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiSeigyoBMasterMaintenance.Owner = this;
                this.Hide();
                IshikiSeigyoBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_013_IshikiSeigyoMasterMaintenance IshikiSeigyoMasterMaintenance = new K0E0_013_IshikiSeigyoMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiSeigyoMasterMaintenance.Owner = this;
                this.Hide();
                IshikiSeigyoMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        // 経費類
        private void keihi_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Follows the common pattern: choose a class by bukenBangou, hide, show it modally,
            // then reshow the menu.
            if (bukenBangou != null)
            {
                K0E0_019_KeihiBMasterMaintenance KeihiBMasterMaintenance = new K0E0_019_KeihiBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KeihiBMasterMaintenance.Owner = this;
                this.Hide();
                KeihiBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_010_KeihiMasterMaintenance KeihiMasterMaintenance = new K0E0_010_KeihiMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KeihiMasterMaintenance.Owner = this;
                this.Hide();
                KeihiMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        private void ishikishuyaku_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same two-way choice. The plain class is built with WRITE mode only.
            if (bukenBangou != null)
            {
                K0C0_012_IshikiShuyakuBMasterMaintenance IshikiShuyakuBMasterMaintenance = new K0C0_012_IshikiShuyakuBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiShuyakuBMasterMaintenance.Owner = this;
                this.Hide();
                IshikiShuyakuBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0C0_009_IshikiShuyakuMasterMaintenance IshikiShuyakuMasterMaintenance = new K0C0_009_IshikiShuyakuMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                IshikiShuyakuMasterMaintenance.Owner = this;
                this.Hide();
                IshikiShuyakuMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //断熱塗装
        private void dannetsu_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same empty-caption guard as maker_Click. setWindowText also assigns an empty caption
            // to dannetsu, and while that holds the handler returns at once.
            if ((dannetsu.Content as string) == string.Empty)
            {
                return;
            }
            // When the caption is set, the screen is chosen by bukenBangou like the others.
            if (bukenBangou != null)
            {
                K0E0_020_DannetsuTosoBMasterMaintenance DannetsuTosoBMasterMaintenance = new K0E0_020_DannetsuTosoBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                DannetsuTosoBMasterMaintenance.Owner = this;
                this.Hide();
                DannetsuTosoBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0E0_012_DannetsuTosoMasterMaintenance DannetsuTosoMasterMaintenance = new K0E0_012_DannetsuTosoMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                DannetsuTosoMasterMaintenance.Owner = this;
                this.Hide();
                DannetsuTosoMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        private void kaisou_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // A non-null number opens the B-named screen; null opens the plain one, both in WRITE
            // mode.
            if (bukenBangou != null)
            {
                K0C0_013_KaisoHasuBMasterMaintenance KaisoHasuBMasterMaintenance = new K0C0_013_KaisoHasuBMasterMaintenance(bukenBangou, View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KaisoHasuBMasterMaintenance.Owner = this;
                this.Hide();
                KaisoHasuBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0C0_010_KaisoHasuMasterMaintenance KaisoHasuMasterMaintenance = new K0C0_010_KaisoHasuMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                KaisoHasuMasterMaintenance.Owner = this;
                this.Hide();
                KaisoHasuMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //端数調整
        private void hasuu_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Like tani_Click, both branches use one class and differ only in whether the number
            // is appended.
            if (bukenBangou != null)
            {
                // The number is passed after the mode, matching the K0A0_005 call order.
                K0B0_001_HasuChoseiKbnMasterMaintenance HasuChoseiKbnMasterMaintenance = new K0B0_001_HasuChoseiKbnMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE,bukenBangou);
                HasuChoseiKbnMasterMaintenance.Owner = this;
                this.Hide();
                HasuChoseiKbnMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                K0B0_001_HasuChoseiKbnMasterMaintenance HasuChoseiKbnMasterMaintenance = new K0B0_001_HasuChoseiKbnMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                HasuChoseiKbnMasterMaintenance.Owner = this;
                this.Hide();
                HasuChoseiKbnMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        //提出掛率
        private void teikake_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // The test is inverted compared with the other handlers: the null case comes first.
            if (bukenBangou == null)
            {
                K0A0_004_TeiKakeritsuMasterMaintenance TeiKakeritsuMasterMaintenance = new K0A0_004_TeiKakeritsuMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE);
                TeiKakeritsuMasterMaintenance.Owner = this;
                this.Hide();
                TeiKakeritsuMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            else
            {
                // Unlike the others, this constructor gets an int, so the nullable is cast. The
                // cast cannot fail because this branch runs only when bukenBangou is not null.
                K0C0_014_TeiKakeritsuBMasterMaintenance TeiKakeritsuBMasterMaintenance = new K0C0_014_TeiKakeritsuBMasterMaintenance(View.K000_BaseMasterMaintenance.WindowMode.WRITE, (int)bukenBangou);
                TeiKakeritsuBMasterMaintenance.Owner = this;
                this.Hide();
                TeiKakeritsuBMasterMaintenance.ShowDialog();
                this.ShowDialog();
            }
            #endregion
        }

        // 終了ボタンクリック時の処理
        private void end_Click(object sender, RoutedEventArgs e)
        {
            //画面を閉じる
            this.Close();
        }

        //概要分析マスタ
        private void gaiyoBunseki_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Declared without a value. Both branches assign it, so it is definitely assigned
            // before the shared Owner and Show lines below.
            K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio BukenGaiyoBunsekiJohoMasterMaintenance;
            // The two constructor calls differ in three places: the first argument, the second
            // argument and the final flag.
            if (bukenBangou == null)
            {
                // With no number, the call passes 26 first, null in the number position and false
                // as the final flag.
                BukenGaiyoBunsekiJohoMasterMaintenance = new K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio(26
                                                                                                            , null
                                                                                                            , View.K000_BaseMasterMaintenance.WindowMode.WRITE, false);
            }
            else
            {
                // With a number, the first argument is null, the number takes the second position
                // and the final flag is true.
                BukenGaiyoBunsekiJohoMasterMaintenance = new K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio(null
                                                                                                            , bukenBangou //案件番号のみパラメータ連携
                                                                                                            , View.K000_BaseMasterMaintenance.WindowMode.WRITE, true);
            }
            // The branches only construct the screen. Ownership, hiding and showing are shared
            // here, in the same order as the other handlers.
            BukenGaiyoBunsekiJohoMasterMaintenance.Owner = this;
            this.Hide();
            BukenGaiyoBunsekiJohoMasterMaintenance.ShowDialog();
            // As elsewhere, the menu is shown modally again after the screen closes, and this call
            // blocks until the menu goes away.
            this.ShowDialog();
            #endregion
        }

        //原単位マスタ
        private void gentani_Click(object sender, RoutedEventArgs e)
        {
            #region メニュー別件マスタリストからの聞き込み
            // Same shape as gaiyoBunseki_Click: declare, construct in one of two branches, then
            // one shared show sequence.
            K0C0_017_GentaniMasterMaintenance GentaniMasterMaintenance;
            if (bukenBangou == null)
            {
                 // With no number, the arguments are the same as in the null branch of
                 // gaiyoBunseki_Click: 26, null, WRITE and false.
                 GentaniMasterMaintenance = new K0C0_017_GentaniMasterMaintenance(26
                                                                                , null
                                                                                , View.K000_BaseMasterMaintenance.WindowMode.WRITE,false);
            }
            else
            {
                // With a number, the first argument is null, the second is the number and the
                // final flag is true, matching gaiyoBunseki_Click.
                GentaniMasterMaintenance = new K0C0_017_GentaniMasterMaintenance(null
                                                                                , bukenBangou //案件番号のみパラメータ連携
                                                                                , View.K000_BaseMasterMaintenance.WindowMode.WRITE,true);
            }
            // Owner is set before Hide, so the child is attached to the menu by the time it opens.
            GentaniMasterMaintenance.Owner = this;
            this.Hide();
            GentaniMasterMaintenance.ShowDialog();
            // Reshows the menu modally. The handler returns only after the menu is closed or
            // hidden again.
            this.ShowDialog();
            #endregion
        }
    }
}
