/*
 * Acts as a launcher that opens the program's master-maintenance windows, one window per button
 * click. Each Click handler is wired by name from the companion XAML, builds a fresh window of its
 * screen type and displays it. No window references are kept, so the opened windows share no state
 * with this class or with each other. All but one handler open their screen in WRITE mode, and all
 * but one use the modeless Show rather than ShowDialog. Screens with a B before MasterMaintenance
 * in their class names take an extra leading integer argument, and the external unit price screen
 * is opened in REFERENCE mode with a prepared estimate panel.
 */
using K_ESCOMPASS_CLIENT.View;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// TestMstMainteWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class TestMstMainteWindow : Window
    {
        /// <summary>
        /// Builds the launcher window; it takes no arguments and declares no fields, so separate
        /// instances are fully independent of one another.
        /// </summary>
        public TestMstMainteWindow()
        {
            // Loads the companion XAML and attaches each button's Click to the handler it names,
            // so renaming or removing any handler below needs the matching change in the markup or
            // the project no longer builds.
            InitializeComponent();
        }

        /// <summary>
        /// メーカーマスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //メーカーマスタメンテナンス画面を表示して
            K0A0_001_MakerMasterMaintenance _K0A0_001_MakerMasterMaintenance
                = new K0A0_001_MakerMasterMaintenance(K0A0_001_MakerMasterMaintenance.WindowMode.WRITE);
            // Show opens the window modelessly and returns at once, so this handler ends while the
            // maintenance window stays open; a second click constructs and shows a second,
            // separate instance.
            _K0A0_001_MakerMasterMaintenance.Show();
        }

        /// <summary>
        /// 名称分類マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click4(object sender, RoutedEventArgs e)
        {
            //名称分類マスタメンテナンス画面を表示して
            K0A0_002_MeishoBunruiMasterMaintenance _K0A0_002_MeishoBunruiMasterMaintenance
                = new K0A0_002_MeishoBunruiMasterMaintenance(K0A0_002_MeishoBunruiMasterMaintenance.WindowMode.WRITE);
            // The window lives only in this local variable, so this class cannot later find, focus
            // or close it.
            _K0A0_002_MeishoBunruiMasterMaintenance.Show();
        }
        /// <summary>
        /// 調達分類マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click5(object sender, RoutedEventArgs e)
        {
            //調達分類マスタメンテナンス画面を表示して
            K0A0_003_ChotatsuBunruiMasterMaintenance _K0A0_003_ChotatsuBunruiMasterMaintenance
                = new K0A0_003_ChotatsuBunruiMasterMaintenance(K0A0_003_ChotatsuBunruiMasterMaintenance.WindowMode.WRITE);
            // Changing the WindowMode member passed above is the only edit needed to open this
            // screen in a different mode; the rest of the handler does not depend on the mode.
            _K0A0_003_ChotatsuBunruiMasterMaintenance.Show();
        }
        /// <summary>
        /// 定掛率マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click6(object sender, RoutedEventArgs e)
        {
            //定掛率マスタメンテナンス画面を表示して
            K0A0_004_TeiKakeritsuMasterMaintenance _K0A0_004_TeiKakeritsuMasterMaintenance
                = new K0A0_004_TeiKakeritsuMasterMaintenance(K0A0_004_TeiKakeritsuMasterMaintenance.WindowMode.WRITE);
            // The constructor runs completely before Show, and this handler has no try/catch, so
            // any exception raised while the screen prepares itself propagates out of the Click
            // event.
            _K0A0_004_TeiKakeritsuMasterMaintenance.Show();
        }
        /// <summary>
        /// 単位マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click7(object sender, RoutedEventArgs e)
        {
            //単位マスタメンテナンス画面を表示して
            K0A0_005_TaniMasterMaintenance _K0A0_005_TaniMasterMaintenance
                = new K0A0_005_TaniMasterMaintenance(K0A0_005_TaniMasterMaintenance.WindowMode.WRITE);
            // Show is called only after the single construction expression above has produced a
            // complete instance, the same construct-then-show order every handler in this class
            // follows.
            _K0A0_005_TaniMasterMaintenance.Show();
        }

        /// <summary>
        /// 工数種別マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click8(object sender, RoutedEventArgs e)
        {
            //工数種別マスタメンテナンス画面を表示して
            K0A0_006_KosuShubetsuMasterMaintenance _K0A0_006_KosuShubetsuMasterMaintenance
                = new K0A0_006_KosuShubetsuMasterMaintenance(K0A0_006_KosuShubetsuMasterMaintenance.WindowMode.WRITE);
            // The handler passes nothing from the launcher to the screen except the WRITE mode, so
            // the screen loads whatever it needs on its own.
            _K0A0_006_KosuShubetsuMasterMaintenance.Show();
        }

        /// <summary>
        /// （支店）地域マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click9(object sender, RoutedEventArgs e)
        {
            //（支店）地域マスタメンテナンス画面を表示して
            K0A0_007_ShitenMasterMaintenance _K0A0_007_ShitenMasterMaintenance
                = new K0A0_007_ShitenMasterMaintenance(K0A0_007_ShitenMasterMaintenance.WindowMode.WRITE);
            // Shows the K0A0_007_ShitenMasterMaintenance window modelessly; closing it has no
            // effect on this launcher.
            _K0A0_007_ShitenMasterMaintenance.Show();
        }

        /// <summary>
        /// 単位変換マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void Button_Click10(object sender, RoutedEventArgs e)
        {
            //単位変換マスタメンテナンス画面を表示して
            K0A0_008_TaniHenkanMasterMaintenance _K0A0_008_TaniHenkanMasterMaintenance
                = new K0A0_008_TaniHenkanMasterMaintenance(K0A0_008_TaniHenkanMasterMaintenance.WindowMode.WRITE);
            // As with the other K0A0 screens, each click yields a new window, so several copies of
            // this screen can be open and edited at the same time.
            _K0A0_008_TaniHenkanMasterMaintenance.Show();
        }

        /// <summary>
        /// 用途マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click11(object sender, RoutedEventArgs e)
        {
            //用途マスタメンテナンス画面を表示して
            K0A0_009_YotoMasterMaintenance _K0A0_009_YotoMasterMaintenance
                = new K0A0_009_YotoMasterMaintenance(K0A0_009_YotoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0A0_009_YotoMasterMaintenance window constructed with WRITE, returning to
            // the launcher immediately.
            _K0A0_009_YotoMasterMaintenance.Show();
        }

        /// <summary>
        /// 施工分類マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click12(object sender, RoutedEventArgs e)
        {
            //施工分類マスタメンテナンス画面を表示して
            K0A0_010_SekoMasterMaintenance _K0A0_010_SekoMasterMaintenance
                = new K0A0_010_SekoMasterMaintenance(K0A0_010_SekoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0A0_010_SekoMasterMaintenance window constructed with WRITE; the launcher
            // does not wait for it to close.
            _K0A0_010_SekoMasterMaintenance.Show();
        }

        /// <summary>
        /// 計算パターンマスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click13(object sender, RoutedEventArgs e)
        {
            //計算パターンマスタメンテナンス画面を表示して
            K0A0_011_KeisanPatternMasterMaintenance _K0A0_011_KeisanPatternMasterMaintenance
                = new K0A0_011_KeisanPatternMasterMaintenance(K0A0_011_KeisanPatternMasterMaintenance.WindowMode.WRITE);
            // Shows the K0A0_011_KeisanPatternMasterMaintenance window constructed with WRITE and
            // returns straight away.
            _K0A0_011_KeisanPatternMasterMaintenance.Show();
        }

        /// <summary>
        /// ユーザーマスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            //ユーザーマスタメンテナンス画面を表示して
            K0A0_012_UserMasterMaintenance.WindowMode _mode = K0A0_012_UserMasterMaintenance.WindowMode.WRITE;
            // Here the mode is first held in a local typed by this screen's own WindowMode; the
            // result is the same as passing the member inline as the earlier handlers do.
            K0A0_012_UserMasterMaintenance _K0A0_012_UserMasterMaintenance = new K0A0_012_UserMasterMaintenance(_mode);
            // Displays the user master window modelessly once it has been constructed with the
            // mode chosen above.
            _K0A0_012_UserMasterMaintenance.Show();
        }
        /// <summary>
        /// 世代マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            // Same two-step pattern: the mode is stored in a local qualified by
            // K0A0_013_SedaiMasterMaintenance before construction.
            K0A0_013_SedaiMasterMaintenance.WindowMode _mode = K0A0_013_SedaiMasterMaintenance.WindowMode.WRITE;
            // The window is built with that stored WRITE mode; keeping the local makes the mode
            // easy to change in one place.
            K0A0_013_SedaiMasterMaintenance _K0A0_013_SedaiMasterMaintenance = new K0A0_013_SedaiMasterMaintenance(_mode);
            // Displays the window modelessly, leaving the launcher usable while it is open.
            _K0A0_013_SedaiMasterMaintenance.Show();
        }
        /// <summary>
        /// 受注者メンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            // Same mode-first pattern for K0A0_014_UkeoishaMasterMaintenance, with the local typed
            // by that screen's WindowMode.
            K0A0_014_UkeoishaMasterMaintenance.WindowMode _mode = K0A0_014_UkeoishaMasterMaintenance.WindowMode.WRITE;
            // Constructs the screen from the stored mode; no other data is handed over.
            K0A0_014_UkeoishaMasterMaintenance _K0A0_014_UkeoishaMasterMaintenance = new K0A0_014_UkeoishaMasterMaintenance(_mode);
            // Displays it modelessly; further clicks open additional instances.
            _K0A0_014_UkeoishaMasterMaintenance.Show();
        }

        /// <summary>
        /// 端数丸め処理区分マスタメンテナンス画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            //端数丸め処理区分マスタメンテナンス画面を表示して
            K0B0_001_HasuChoseiKbnMasterMaintenance _K0B0_001_HasuChoseiKbnMasterMaintenance
                = new K0B0_001_HasuChoseiKbnMasterMaintenance(K0B0_001_HasuChoseiKbnMasterMaintenance.WindowMode.WRITE);
            // Shows the K0B0_001_HasuChoseiKbnMasterMaintenance window constructed with WRITE; the
            // launcher keeps no handle to it.
            _K0B0_001_HasuChoseiKbnMasterMaintenance.Show();
        }

        /// <summary>
        /// Opens the K0B0_002_SedaiKanriMasterMaintenance screen in WRITE mode, using the same
        /// mode-then-construct steps as the user and generation handlers.
        /// </summary>
        private void Button_Click14(object sender, RoutedEventArgs e)
        {
            // Holds WRITE in a local typed by this screen's own WindowMode before it is passed to
            // the constructor.
            K0B0_002_SedaiKanriMasterMaintenance.WindowMode _mode = K0B0_002_SedaiKanriMasterMaintenance.WindowMode.WRITE;
            // Constructs the screen from that mode alone.
            K0B0_002_SedaiKanriMasterMaintenance _K0B0_002_SedaiKanriMasterMaintenance = new K0B0_002_SedaiKanriMasterMaintenance(_mode);
            // Displays the window modelessly and returns.
            _K0B0_002_SedaiKanriMasterMaintenance.Show();
        }

        /// <summary>
        /// 汎用名称マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click15(object sender, RoutedEventArgs e)
        {
            //汎用名称マスタメンテナンス画面を表示して
            K0B0_003_HanyoMeishoMasterMaintenance _K0B0_003_HanyoMeishoMasterMaintenance
                = new K0B0_003_HanyoMeishoMasterMaintenance(K0B0_003_HanyoMeishoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0B0_003_HanyoMeishoMasterMaintenance window constructed with WRITE.
            _K0B0_003_HanyoMeishoMasterMaintenance.Show();
        }

        /// <summary>
        /// 設備一括マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            //設備一括マスタメンテナンス画面を表示して
            K0C0_001_SetsubiIkatsuMasterMaintenance _K0C0_001_SetsubiIkatsuMasterMaintenance
                = new K0C0_001_SetsubiIkatsuMasterMaintenance(K0C0_001_SetsubiIkatsuMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_001_SetsubiIkatsuMasterMaintenance window; its B counterpart further
            // down is opened with an extra integer argument, this one with the mode only.
            _K0C0_001_SetsubiIkatsuMasterMaintenance.Show();
        }

        /// <summary>
        ///躯体対象外マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click16(object sender, RoutedEventArgs e)
        {
            //躯体対象外マスターメンテナンス画面を表示して
            K0C0_002_KigakuTaishogaiMasterMaintenance _K0C0_002_KigakuTaishogaiMasterMaintenance
                = new K0C0_002_KigakuTaishogaiMasterMaintenance(K0C0_002_KigakuTaishogaiMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_002_KigakuTaishogaiMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0C0_002_KigakuTaishogaiMasterMaintenance.Show();
        }


        /// <summary>
        /// 夜間区分マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click17(object sender, RoutedEventArgs e)
        {
            //夜間区分マスターメンテナンス画面を表示して
            K0C0_003_YakanKbnMasterMaintenance _K0C0_003_YakanKbnMasterMaintenance
                = new K0C0_003_YakanKbnMasterMaintenance(K0C0_003_YakanKbnMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_003_YakanKbnMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0C0_003_YakanKbnMasterMaintenance.Show();
        }

        /// <summary>
        /// 外部部材変換マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click18(object sender, RoutedEventArgs e)
        {
            //外部部材変換マスターメンテナンス画面を表示して
            K0C0_004_GaibuBuzaiHenkanMasterMaintenance _K0C0_004_GaibuBuzaiHenkanMasterMaintenance
                = new K0C0_004_GaibuBuzaiHenkanMasterMaintenance(K0C0_004_GaibuBuzaiHenkanMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_004_GaibuBuzaiHenkanMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0C0_004_GaibuBuzaiHenkanMasterMaintenance.Show();
        }

        /// <summary>
        /// 設備一括B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click19(object sender, RoutedEventArgs e)
        {
            //設備一括Bマスタメンテナンス画面を表示して
            K0C0_005_SetsubiIkatsuBMasterMaintenance _K0C0_005_SetsubiIkatsuBMasterMaintenance
                = new K0C0_005_SetsubiIkatsuBMasterMaintenance(3, K0C0_005_SetsubiIkatsuBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 3 ahead of the mode; what it
            // selects is decided inside that screen's constructor, not here, so changing it
            // changes what the screen works on.
            _K0C0_005_SetsubiIkatsuBMasterMaintenance.Show();
        }

        /// <summary>
        /// 躯対象外B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click20(object sender, RoutedEventArgs e)
        {
            //躯体対象外Bマスターメンテナンス画面を表示して
            K0C0_006_KigakuTaishogaiBMasterMaintenance _K0C0_006_KigakuTaishogaiBMasterMaintenance
                = new K0C0_006_KigakuTaishogaiBMasterMaintenance(14, K0C0_006_KigakuTaishogaiBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 14 before the mode; the B-variant
            // screens each get their own hard-coded value, which differs from screen to screen.
            _K0C0_006_KigakuTaishogaiBMasterMaintenance.Show();
        }

        /// <summary>
        /// 夜間区分B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click21(object sender, RoutedEventArgs e)
        {
            //夜間区分Bマスターメンテナンス画面を表示して
            K0C0_007_YakanKbnBMasterMaintenance _K0C0_007_YakanKbnBMasterMaintenance
                = new K0C0_007_YakanKbnBMasterMaintenance(16, K0C0_007_YakanKbnBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 16 before the mode, the same value
            // later passed to K0C0_012_IshikiShuyakuBMasterMaintenance.
            _K0C0_007_YakanKbnBMasterMaintenance.Show();
        }

        /// <summary>
        ///   印字順マスタメンテナンス 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click22(object sender, RoutedEventArgs e)
        {
            //印字順マスターメンテナンス画面を表示して
            K0C0_008_InjijunMasterMaintenance _K0C0_008_InjijunMasterMaintenance
                = new K0C0_008_InjijunMasterMaintenance(K0C0_008_InjijunMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_008_InjijunMasterMaintenance window constructed with WRITE; unlike
            // its B counterpart it takes no leading integer.
            _K0C0_008_InjijunMasterMaintenance.Show();
        }

        /// <summary>
        ///   意匠集約マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click23(object sender, RoutedEventArgs e)
        {
            //意匠集約マスタメンテナンス画面を表示して
            K0C0_009_IshikiShuyakuMasterMaintenance _K0C0_009_IshikiShuyakuMasterMaintenance
                = new K0C0_009_IshikiShuyakuMasterMaintenance(K0C0_009_IshikiShuyakuMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_009_IshikiShuyakuMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0C0_009_IshikiShuyakuMasterMaintenance.Show();
        }


        /// <summary>
        /// 階層端数マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click24(object sender, RoutedEventArgs e)
        {
            //階層端数マスタメンテナンス
            K0C0_010_KaisoHasuMasterMaintenance _K0C0_010_KaisoHasuMasterMaintenance
                = new K0C0_010_KaisoHasuMasterMaintenance(K0C0_010_KaisoHasuMasterMaintenance.WindowMode.WRITE);
            // Shows the K0C0_010_KaisoHasuMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0C0_010_KaisoHasuMasterMaintenance.Show();
        }

        //印字順Bマスターメンテナンス
        private void Button_Click25(object sender, RoutedEventArgs e)
        {
            //印字順Ｂマスターメンテナンス画面を表示して
            K0C0_011_InjijunBMasterMaintenance _K0C0_011_InjijunBMasterMaintenance
                = new K0C0_011_InjijunBMasterMaintenance(9, K0C0_011_InjijunBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 9 ahead of the mode; the value is
            // passed through unchanged.
            _K0C0_011_InjijunBMasterMaintenance.Show();
        }

        //意匠集約Bマスタメンテナンス
        private void Button_Click26(object sender, RoutedEventArgs e)
        {
            //意匠集約Ｂマスターメンテナンス画面を表示して
            K0C0_012_IshikiShuyakuBMasterMaintenance _K0C0_012_IshikiShuyakuBMasterMaintenance
                = new K0C0_012_IshikiShuyakuBMasterMaintenance(16, K0C0_012_IshikiShuyakuBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 16 ahead of the mode, matching the
            // value given to K0C0_007_YakanKbnBMasterMaintenance.
            _K0C0_012_IshikiShuyakuBMasterMaintenance.Show();
        }

        //階層端数Bマスタメンテナンス
        private void Button_Click27(object sender, RoutedEventArgs e)
        {
            //階層端数Ｂマスターメンテナンス画面を表示して
            K0C0_013_KaisoHasuBMasterMaintenance _K0C0_013_KaisoHasuBMasterMaintenance
                = new K0C0_013_KaisoHasuBMasterMaintenance(1, K0C0_013_KaisoHasuBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 1 ahead of the mode before the
            // window is displayed modelessly.
            _K0C0_013_KaisoHasuBMasterMaintenance.Show();
        }

        /// <summary>
        /// 「種目科目細目マスターメンテナンス」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_ShumokuKamokuSaimoku(object sender, RoutedEventArgs e)
        {
            // Mode-first pattern again, with the local typed by
            // K0E0_001_ShumokuKamokuSaimokuMasterMaintenance's WindowMode.
            K0E0_001_ShumokuKamokuSaimokuMasterMaintenance.WindowMode _mode = K0E0_001_ShumokuKamokuSaimokuMasterMaintenance.WindowMode.WRITE;
            // Constructs the screen from that mode; no other argument is supplied.
            K0E0_001_ShumokuKamokuSaimokuMasterMaintenance _K0E0_001_ShumokuKamokuSaimokuMasterMaintenance = new K0E0_001_ShumokuKamokuSaimokuMasterMaintenance(_mode);
            // Displays the window modelessly, returning control to the launcher immediately.
            _K0E0_001_ShumokuKamokuSaimokuMasterMaintenance.Show();
        }
        /// <summary>
        /// 「科目検索マスターメンテナンス」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            //科目検索マスタメンテナンス画面を表示して
            K0E0_002_KamokuKensakuMasterMaintenance _K0E0_002_KamokuKensakuMasterMaintenance
                = new K0E0_002_KamokuKensakuMasterMaintenance(K0E0_002_KamokuKensakuMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_002_KamokuKensakuMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0E0_002_KamokuKensakuMasterMaintenance.Show();
        }

        /// <summary>
        /// 「科目用途マスターメンテナンス」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_50(object sender, RoutedEventArgs e)
        {
            //科目用途マスターメンテナンス画面を表示して
            K0E0_003_KamokuYotoMasterMaintenance _K0E0_003_KamokuYotoMasterMaintenance
                = new K0E0_003_KamokuYotoMasterMaintenance(K0E0_003_KamokuYotoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_003_KamokuYotoMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0E0_003_KamokuYotoMasterMaintenance.Show();
        }

        /// <summary>
        /// 科目施工メンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_51(object sender, RoutedEventArgs e)
        {
            //科目施工マスタメンテナンス画面を表示して
            K0E0_004_KamokuSekoMasterMaintenance _K0E0_004_KamokuSekoMasterMaintenance
                = new K0E0_004_KamokuSekoMasterMaintenance(K0E0_004_KamokuSekoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_004_KamokuSekoMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0E0_004_KamokuSekoMasterMaintenance.Show();
        }

        /// <summary>
        /// 用途施工歩掛マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_52(object sender, RoutedEventArgs e)
        {
            //用途施工歩掛マスターメンテナンス画面を表示して
            K0E0_005_YotosekoBugakariMasterMaintenance _K0E0_005_YotosekoBugakariMasterMaintenance
                = new K0E0_005_YotosekoBugakariMasterMaintenance(K0E0_005_YotosekoBugakariMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_005_YotosekoBugakariMasterMaintenance window; its B counterpart is
            // K0E0_015, opened further down with a leading 2.
            _K0E0_005_YotosekoBugakariMasterMaintenance.Show();
        }

        /// <summary>
        ///サイズ単価マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_53(object sender, RoutedEventArgs e)
        {
            //サイズ単価マスターメンテナンス画面を表示して
            K0E0_006_SizeTankaMasterMaintenance _K0E0_006_SizeTankaMasterMaintenance
                = new K0E0_006_SizeTankaMasterMaintenance(K0E0_006_SizeTankaMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_006_SizeTankaMasterMaintenance window; its B counterpart is K0E0_022,
            // also opened with a leading 2.
            _K0E0_006_SizeTankaMasterMaintenance.Show();
        }

        /// <summary>
        /// メーカー掛率マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_54(object sender, RoutedEventArgs e)
        {
            //メーカー掛率マスターメンテナンス画面を表示して
            K0E0_008_MakerKakeRtMasterMaintenance _K0E0_008_MakerKakeRtMasterMaintenance
                = new K0E0_008_MakerKakeRtMasterMaintenance(K0E0_008_MakerKakeRtMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_008_MakerKakeRtMasterMaintenance window; its B counterpart is
            // K0E0_017.
            _K0E0_008_MakerKakeRtMasterMaintenance.Show();
        }

        /// <summary>
        /// 用途施工歩掛B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_55(object sender, RoutedEventArgs e)
        {
            //用途施工歩掛B画面を表示して
            K0E0_015_YotosekoBugakariBMasterMaintenance _K0E0_015_YotosekoBugakariBMasterMaintenance
                = new K0E0_015_YotosekoBugakariBMasterMaintenance(2, K0E0_015_YotosekoBugakariBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 ahead of the mode; most K0E0 B
            // screens in this class get 2, while K0E0_018_IshikiBMasterMaintenance gets 1.
            _K0E0_015_YotosekoBugakariBMasterMaintenance.Show();
        }

        /// <summary>
        /// メーカー掛率B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_56(object sender, RoutedEventArgs e)
        {
            //メーカー掛率B画面を表示して
            K0E0_017_MakerKakeRtBMasterMaintenance _K0E0_017_MakerKakeRtBMasterMaintenance
                = new K0E0_017_MakerKakeRtBMasterMaintenance(2, K0E0_017_MakerKakeRtBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, like the other
            // K0E0 B screens.
            _K0E0_017_MakerKakeRtBMasterMaintenance.Show();
        }

        /// <summary>
        /// サイズ単価B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_57(object sender, RoutedEventArgs e)
        {
            //サイズ単価B画面を表示して
            K0E0_022_SizeTankaBMasterMaintenance _K0E0_022_SizeTankaBMasterMaintenance
                = new K0E0_022_SizeTankaBMasterMaintenance(2, K0E0_022_SizeTankaBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode; the window then
            // opens modelessly.
            _K0E0_022_SizeTankaBMasterMaintenance.Show();
        }

        /// <summary>
        /// 摘要経費マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_58(object sender, RoutedEventArgs e)
        {
            //摘要経費マスターメンテナンス画面を表示して
            K0E0_010_KeihiMasterMaintenance _K0E0_010_KeihiMasterMaintenance
                = new K0E0_010_KeihiMasterMaintenance(K0E0_010_KeihiMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_010_KeihiMasterMaintenance window constructed with WRITE; its B
            // counterpart is K0E0_019.
            _K0E0_010_KeihiMasterMaintenance.Show();
        }

        /// <summary>
        /// 摘要経費B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_59(object sender, RoutedEventArgs e)
        {
            //摘要経費B画面を表示して
            K0E0_019_KeihiBMasterMaintenance _K0E0_019_KeihiBMasterMaintenance
                = new K0E0_019_KeihiBMasterMaintenance(2, K0E0_019_KeihiBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, then the window
            // is shown modelessly.
            _K0E0_019_KeihiBMasterMaintenance.Show();
        }

        /// <summary>
        /// サイズ意匠掛率マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_60(object sender, RoutedEventArgs e)
        {
            //サイズ意匠掛率マスターメンテナンス画面を表示して
            K0E0_014_SizeIshikiKakeRtMasterMaintenance _K0E0_014_SizeIshikiKakeRtMasterMaintenance
                = new K0E0_014_SizeIshikiKakeRtMasterMaintenance(K0E0_014_SizeIshikiKakeRtMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_014_SizeIshikiKakeRtMasterMaintenance window; its B counterpart is
            // K0E0_023.
            _K0E0_014_SizeIshikiKakeRtMasterMaintenance.Show();
        }

        /// <summary>
        /// サイズ意匠掛率B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_61(object sender, RoutedEventArgs e)
        {
            //サイズ意匠掛率B画面を表示して
            K0E0_023_SizeIshikiKakeRtBMasterMaintenance _K0E0_023_SizeIshikiKakeRtBMasterMaintenance
                = new K0E0_023_SizeIshikiKakeRtBMasterMaintenance(2, K0E0_023_SizeIshikiKakeRtBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, then the window
            // is shown modelessly.
            _K0E0_023_SizeIshikiKakeRtBMasterMaintenance.Show();
        }

        /// <summary>
        ///意匠制御マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_62(object sender, RoutedEventArgs e)
        {
            //意匠制御マスターメンテナンス画面を表示して
            K0E0_013_IshikiSeigyoMasterMaintenance _K0E0_013_IshikiSeigyoMasterMaintenance
                = new K0E0_013_IshikiSeigyoMasterMaintenance(K0E0_013_IshikiSeigyoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_013_IshikiSeigyoMasterMaintenance window; its B counterpart is
            // K0E0_021.
            _K0E0_013_IshikiSeigyoMasterMaintenance.Show();
        }

        /// <summary>
        /// 意匠制御B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_63(object sender, RoutedEventArgs e)
        {
            //意匠制御B画面を表示して
            K0E0_021_IshikiSeigyoBMasterMaintenance _K0E0_021_IshikiSeigyoBMasterMaintenance
                = new K0E0_021_IshikiSeigyoBMasterMaintenance(2, K0E0_021_IshikiSeigyoBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, then the window
            // is shown modelessly.
            _K0E0_021_IshikiSeigyoBMasterMaintenance.Show();
        }

        /// <summary>
        /// 組合せ部材マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_64(object sender, RoutedEventArgs e)
        {
            //組合せ部材メンテナンス画面を表示して
            K0E0_011_KumiawaseBuzaiMasterMaintenance _K0E0_011_KumiawaseBuzaiMasterMaintenance
                = new K0E0_011_KumiawaseBuzaiMasterMaintenance(K0E0_011_KumiawaseBuzaiMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_011_KumiawaseBuzaiMasterMaintenance window constructed with WRITE; no
            // B counterpart is opened from this launcher.
            _K0E0_011_KumiawaseBuzaiMasterMaintenance.Show();
        }

        /// <summary>
        /// 断熱塗装マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_65(object sender, RoutedEventArgs e)
        {
            //断熱塗装メンテナンス画面を表示して
            K0E0_012_DannetsuTosoMasterMaintenance _K0E0_012_DannetsuTosoMasterMaintenance
                = new K0E0_012_DannetsuTosoMasterMaintenance(K0E0_012_DannetsuTosoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_012_DannetsuTosoMasterMaintenance window; its B counterpart is
            // K0E0_020.
            _K0E0_012_DannetsuTosoMasterMaintenance.Show();
        }

        /// <summary>
        /// 断熱塗装B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_66(object sender, RoutedEventArgs e)
        {
            //断熱塗装B画面を表示して
            K0E0_020_DannetsuTosoBMasterMaintenance _K0E0_020_DannetsuTosoBMasterMaintenance
                = new K0E0_020_DannetsuTosoBMasterMaintenance(2, K0E0_020_DannetsuTosoBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, then the window
            // is shown modelessly.
            _K0E0_020_DannetsuTosoBMasterMaintenance.Show();
        }

        /// <summary>
        /// 労務単価
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_67(object sender, RoutedEventArgs e)
        {
            //労務単価マスターメンテナンス画面を表示して
            K0E0_007_RomuTankaMasterMaintenance _K0E0_007_RomuTankaMasterMaintenance
                = new K0E0_007_RomuTankaMasterMaintenance(K0E0_007_RomuTankaMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_007_RomuTankaMasterMaintenance window; its B counterpart is K0E0_016.
            _K0E0_007_RomuTankaMasterMaintenance.Show();
        }

        /// <summary>
        /// 労務単価B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_68(object sender, RoutedEventArgs e)
        {
            //労務単価B画面を表示して
            K0E0_016_RomuTankaBMasterMaintenance _K0E0_016_RomuTankaBMasterMaintenance
                = new K0E0_016_RomuTankaBMasterMaintenance(2, K0E0_016_RomuTankaBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 2 before the mode, then the window
            // is shown modelessly.
            _K0E0_016_RomuTankaBMasterMaintenance.Show();
        }

        /// <summary>
        /// 意匠掛率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_69(object sender, RoutedEventArgs e)
        {
            //意匠掛率マスターメンテナンス画面を表示して
            K0E0_009_IshikiMasterMaintenance _K0E0_009_IshikiMasterMaintenance
                = new K0E0_009_IshikiMasterMaintenance(K0E0_009_IshikiMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_009_IshikiMasterMaintenance window; its B counterpart is K0E0_018.
            _K0E0_009_IshikiMasterMaintenance.Show();
        }

        /// <summary>
        /// 意匠掛率B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_70(object sender, RoutedEventArgs e)
        {
            //意匠掛率B画面を表示して
            K0E0_018_IshikiBMasterMaintenance _K0E0_018_IshikiBMasterMaintenance
                = new K0E0_018_IshikiBMasterMaintenance(1, K0E0_018_IshikiBMasterMaintenance.WindowMode.WRITE);
            // The constructor above receives the fixed integer 1 rather than the 2 used by the
            // other K0E0 B screens; the value is passed through as written.
            _K0E0_018_IshikiBMasterMaintenance.Show();
        }

        /// <summary>
        /// 部材階層マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            //部材階層マスターメンテナンス画面を表示して
            K0E0_030_BuzaiKaisoMasterMaintenance _K0E0_030_BuzaiKaisoMasterMaintenance
                = new K0E0_030_BuzaiKaisoMasterMaintenance(K0E0_030_BuzaiKaisoMasterMaintenance.WindowMode.WRITE);
            // Shows the K0E0_030_BuzaiKaisoMasterMaintenance window constructed with WRITE,
            // modelessly.
            _K0E0_030_BuzaiKaisoMasterMaintenance.Show();
        }

        /// <summary>
        /// 部材マスターメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            //部材マスターメンテナンス
            K0E0_031_BuzaiMasterMaintenance _K0E0_031_BuzaiMasterMaintenance
                = new K0E0_031_BuzaiMasterMaintenance(K0E0_031_BuzaiMasterMaintenance.WindowMode.WRITE, false);
            // This is the only handler that uses ShowDialog, so the call blocks until the window
            // closes and the launcher's other windows accept no input meanwhile; the constructor
            // above also gets a literal false after the mode, passed through as written.
            _K0E0_031_BuzaiMasterMaintenance.ShowDialog();
        }

        /// <summary>
        /// 「部位マスターメンテナンス」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_80(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel _panel = new E010_MitsumoriPanel();

            //----------------
            //部位マスタメンテナンス画面を表示して
            //----------------
            E044_010_BuiMasterMaintenance _E044_010_BuiMasterMaintenance
                = new E044_010_BuiMasterMaintenance(E044_010_BuiMasterMaintenance.WindowMode.WRITE);
            // Shows the E044_010_BuiMasterMaintenance window constructed with WRITE; only the mode
            // is passed to its constructor.
            _E044_010_BuiMasterMaintenance.Show();
        }

        /// <summary>
        /// 部分ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_81(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel _panel = new E010_MitsumoriPanel();

            //----------------
            //部分マスタメンテナンス画面を表示して
            //----------------
            E047_010_BubunMasterMaintenance _E047_010_BubunMasterMaintenance
                = new E047_010_BubunMasterMaintenance(E047_010_BubunMasterMaintenance.WindowMode.WRITE);
            // Shows the E047_010_BubunMasterMaintenance window constructed with WRITE; only the
            // mode reaches its constructor.
            _E047_010_BubunMasterMaintenance.Show();
        }

        /// <summary>
        /// ｾﾚｸﾄﾒﾆｭｰのﾀｲﾌﾟ(「ﾀｲﾌﾟﾏｽﾀ」ﾎﾞﾀﾝ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_82(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel _panel = new E010_MitsumoriPanel();

            //----------------
            //ﾀｲﾌﾟﾏｽﾀﾒﾝﾃﾅﾝｽ画面を表示して
            //----------------
            E048_010_TypeMasterMaintenance _E048_010_TypeMasterMaintenance
                = new E048_010_TypeMasterMaintenance(E048_010_TypeMasterMaintenance.WindowMode.WRITE);
            // Shows the E048_010_TypeMasterMaintenance window constructed with WRITE, modelessly.
            _E048_010_TypeMasterMaintenance.Show();

        }

        /// <summary>
        /// 室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_83(object sender, RoutedEventArgs e)
        {
            E010_MitsumoriPanel _panel = new E010_MitsumoriPanel();

            //----------------
            //室マスタメンテナンス画面を表示して
            //----------------
            E049_010_HeyaMasterMaintenance _E049_010_HeyaMasterMaintenance
                = new E049_010_HeyaMasterMaintenance(E049_010_HeyaMasterMaintenance.WindowMode.WRITE);
            // Shows the E049_010_HeyaMasterMaintenance window constructed with WRITE, modelessly.
            _E049_010_HeyaMasterMaintenance.Show();
        }

        /// <summary>
        /// 材料ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_84(object sender, RoutedEventArgs e)
        {
            //----------------
            //材料マスタメンテナンス画面を表示して
            //----------------
            E045_010_ZairyoMasterMaintenance _E045_010_ZairyoMasterMaintenance
                = new E045_010_ZairyoMasterMaintenance(E045_010_ZairyoMasterMaintenance.WindowMode.WRITE);
            // Shows the E045_010_ZairyoMasterMaintenance window constructed with WRITE,
            // modelessly.
            _E045_010_ZairyoMasterMaintenance.Show();

        }

        /// <summary>
        /// 摘要ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_85(object sender, RoutedEventArgs e)
        {
            //----------------
            //摘要マスタメンテナンス画面を表示して
            //----------------
            E046_010_TekiyoMasterMaintenance _E046_010_TekiyoMasterMaintenance
                = new E046_010_TekiyoMasterMaintenance(E046_010_TekiyoMasterMaintenance.WindowMode.WRITE);
            // Shows the E046_010_TekiyoMasterMaintenance window constructed with WRITE,
            // modelessly.
            _E046_010_TekiyoMasterMaintenance.Show();
        }

        /// <summary>
        /// 単価ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_86(object sender, RoutedEventArgs e)
        {
            //----------------
            //単価マスタメンテナンス画面を表示して
            //----------------
            E050_010_TankaMasterMaintenance _E050_010_TankaMasterMaintenance
                = new E050_010_TankaMasterMaintenance(E050_010_TankaMasterMaintenance.WindowMode.WRITE, null);
            // The constructor above gets null as its second argument, so this launch supplies no
            // object there; the window is then shown modelessly.
            _E050_010_TankaMasterMaintenance.Show();
        }

        /// <summary>
        /// 外部単価ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_87(object sender, RoutedEventArgs e)
        {
            // Builds an estimate panel only to carry property information into the screen below;
            // this handler never displays the panel itself.
            E010_MitsumoriPanel _panel = new E010_MitsumoriPanel();
            // A new UdtBukenInf is assigned first so that the next line writes into this fresh
            // record, not into whatever BukenInfo held after construction.
            _panel.BukenInfo = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf();
            // Sets BUKEN_NO explicitly to 0 on the new record before the panel is handed to the
            // screen.
            _panel.BukenInfo.BUKEN_NO = 0;

            // This is the only handler that opens its screen in REFERENCE rather than WRITE and
            // the only one that passes a panel, so the screen gets the BukenInfo prepared just
            // above.
            E055_010_GaibuTankaMasterMaintenance _E055_010_GaibuTankaMasterMaintenance
                = new E055_010_GaibuTankaMasterMaintenance(E055_010_GaibuTankaMasterMaintenance.WindowMode.REFERENCE, _panel);
            // Displays the screen modelessly; the panel stays reachable only through whatever
            // reference the screen kept during construction.
            _E055_010_GaibuTankaMasterMaintenance.Show();
        }
    }
}
