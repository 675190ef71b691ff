/*
 * Shows a dialog where the user picks the application theme and a color for each kind of row or
 * cell, then saves the choices to the user settings. Loaded selects the current theme and hides
 * rows and buttons by system type and option code. It then copies the saved colors into a
 * VmSettingColor used as DataContext. setWindowText fills the button and label texts, six of them
 * from a name-list web service. Each color button opens KColorDialog and stores the chosen int in
 * one field, and ok_Click writes the fields back and saves. Loaded and ok_Click must map fields to
 * settings the same way for each option code.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Themes;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Themes;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 設定色のビューを生成する。
    /// </summary>
    public partial class Z050_010_SettingColor : KXamRibbonWindow
    {
        /// <summary>
        /// テーマを取得、設定する。
        /// </summary>
        private ThemesData themes { get; set; }

        /// <summary>
        /// 表示用色情報を取得、設定する。
        /// </summary>
        private VmSettingColor colors { get; set; }

        /// <summary>
        /// 設定色のビューを初期化する。
        /// </summary>
        public Z050_010_SettingColor()
        {
            // InitializeComponent creates the named XAML controls, so it must run before
            // selectTheme or any other control field is touched; before it those fields are null.
            InitializeComponent();
            // The same ThemesData instance supplies the combo box items here and is searched again
            // in Loaded to preselect the current theme, so its ThemeItems must stay the list the
            // combo box shows.
            themes = new ThemesData();
            this.selectTheme.ItemsSource = themes.ThemeItems;
        }

        /// <summary>
        /// ビューが読み込まれたときのイベント。
        /// テーマを判別、色データを表示。
        /// </summary>
        /// <param name="sender">イベント送信制御コントロール。</param>
        /// <param name="e">イベントによって発生したデータ。</param>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The match is by runtime type, not by instance: the item whose Theme has the same
            // class as ThemeManager.ApplicationTheme is chosen, even if it is a different object.
            // First throws InvalidOperationException when no item has that type, and GetType
            // throws on a null ApplicationTheme. An application theme whose class appears in
            // ThemeItems must therefore be set before this window loads.
            ThemeItem tmpTheme = themes.ThemeItems.Where(tmp => tmp.Theme.GetType() == ThemeManager.ApplicationTheme.GetType()).First();
            // ok_Click and selectTheme_SelectionChanged both cast SelectedItem to ThemeItem and
            // read its Theme, so both depend on a selection being present once this runs.
            this.selectTheme.SelectedValue = tmpTheme.Theme;
            
            // The system-type check is separate from the option-code checks further down. KANKEI
            // hides the escort-only rows and items, and any other system type hides the
            // compass-only rows and items instead. Both paths then go through the same option-code
            // handling.
            if (((App)Application.Current).SystemType == (int)ClientConstant.SYSTEM_TYPE.KANKEI)
            {
                // A row height of 0 hides everything placed in that row, whatever the Visibility
                // of the controls inside it.
                this.escortOnly1.Height = new GridLength(0);
                this.escortOnly2.Height = new GridLength(0);
                // Worked height: under KANKEI this -70 is undone by the unconditional +70 after
                // the grid choice, so the window keeps its XAML height, or gains 35 for ZENDENOR.
                // Outside KANKEI only the +70 and the ZENDENOR +35 apply.
                this.Height -= 70;

                // Only ZENNOMEX keeps escortOnly3. ZENDENOR, EKK and every other code zero it. The
                // explicit ZENDENOR and EKK cases end up the same as default.
                switch (((App)Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.ZENNOMEX:
                        break;
                    case ClientConstant.OPT_CODE.ZENDENOR:
                        this.escortOnly3.Height = new GridLength(0);
                        break;
                    case ClientConstant.OPT_CODE.EKK:
                    default:
                        this.escortOnly3.Height = new GridLength(0);
                        break;
                }
                // These items are collapsed on top of the zeroed rows. Under KANKEI the
                // item-display colors, such as komokuAri and gaibuHenko, and the
                // simuGaibuNetKakeRt pair therefore cannot be chosen, although ok_Click still
                // saves their unchanged fields.
                this.escortOnly5.Height = new GridLength(0);
                this.escortOnly6.Height = new GridLength(0);
                this.komokuAri.Visibility = Visibility.Collapsed;
                this.komokuNashi.Visibility = Visibility.Collapsed;
                this.fuyoKomokuAri.Visibility = Visibility.Collapsed;
                this.fuyoKomokuNashi.Visibility = Visibility.Collapsed;
                this.gaibuHenko.Visibility = Visibility.Collapsed;
                this.mstHenko.Visibility = Visibility.Collapsed;
                this.ishikiNashi.Visibility = Visibility.Collapsed;
                this.komokuAriTxt.Visibility = Visibility.Collapsed;
                this.komokuNashiTxt.Visibility = Visibility.Collapsed;
                this.fuyoKomokuAriTxt.Visibility = Visibility.Collapsed;
                this.fuyoKomokuNashiTxt.Visibility = Visibility.Collapsed;
                this.gaibuHenkoTxt.Visibility = Visibility.Collapsed;
                this.mstHenkoTxt.Visibility = Visibility.Collapsed;
                this.ishikiNashiTxt.Visibility = Visibility.Collapsed;
                this.simuGaibuNetKakeRt.Visibility = Visibility.Collapsed;
                this.simuGaibuNetKakeRtTxt.Visibility = Visibility.Collapsed;
            }
            else
            {
            // Hidden, unlike the Collapsed used elsewhere, keeps the layout space of the button
            // and its label while making them invisible and unclickable.
            this.bangonashi.Visibility = Visibility.Hidden;
            this.bangonashiTxt.Visibility = Visibility.Hidden;
            // The Zennomex_* buttons are collapsed outside KANKEI for every option code. The
            // zennomexOnly rows opened later do not make them visible again, because Collapsed
            // still applies inside an opened row.
            this.Zennomex_gyosha_Add.Visibility = Visibility.Collapsed;
            this.Zennomex_gyosha_AddTxt.Visibility = Visibility.Collapsed;
            this.Zennomex_gyosha_Adopt.Visibility = Visibility.Collapsed;
            this.Zennomex_gyosha_AdoptTxt.Visibility = Visibility.Collapsed;
            this.Zennomex_keihi.Visibility = Visibility.Collapsed;
            this.Zennomex_keihiTxt.Visibility = Visibility.Collapsed;
            this.Zennomex_hotei.Visibility = Visibility.Collapsed;
            this.Zennomex_hoteiTxt.Visibility = Visibility.Collapsed;

            // Zeroing the compass-only rows hides their contents outside KANKEI, the counterpart
            // of the escort-only rows zeroed in the KANKEI branch.
            compassOnly1.Height = new GridLength(0);
            compassOnly2.Height = new GridLength(0);
            compassOnly3.Height = new GridLength(0);

            // beshi through daikagousei are collapsed outside KANKEI, yet setWindowText still
            // fills their labels from the name service for every system type.
            this.beshi.Visibility = Visibility.Collapsed;
            this.beshiTxt.Visibility = Visibility.Collapsed;
            this.gouseiuchiwake.Visibility = Visibility.Collapsed;
            this.gouseiuchiwakeTxt.Visibility = Visibility.Collapsed;
            this.fuzokuuchiwake.Visibility = Visibility.Collapsed;
            this.fuzokuuchiwakeTxt.Visibility = Visibility.Collapsed;
            this.fuzokugousei.Visibility = Visibility.Collapsed;
            this.fuzokugouseiTxt.Visibility = Visibility.Collapsed;
            this.daikauchiwake.Visibility = Visibility.Collapsed;
            this.daikauchiwakeTxt.Visibility = Visibility.Collapsed;
            this.daikagousei.Visibility = Visibility.Collapsed;
            this.daikagouseiTxt.Visibility = Visibility.Collapsed;

            // saiyasune is collapsed only here, outside KANKEI; under KANKEI its visibility stays
            // as the XAML defines it.
            this.saiyasune.Visibility = Visibility.Collapsed;
            this.saiyasuneTxt.Visibility = Visibility.Collapsed;
            // Worked cases: outside KANKEI with OptionCode NONE the simuGaibuNetKakeRt pair keeps
            // its XAML visibility; with ZENNOMEX, SELVEDEX or any other code it is collapsed.
            // Under KANKEI the earlier branch collapses it for every code.
            if ((Application.Current as App).OptionCode != ClientConstant.OPT_CODE.NONE)
            {
                this.simuGaibuNetKakeRt.Visibility = Visibility.Collapsed;
                this.simuGaibuNetKakeRtTxt.Visibility = Visibility.Collapsed;
            }
        }
            // zennomexOnly rows are 0 in XAML, which hides the Zennomex_* buttons even where they
            // are visible. ZENNOMEX opens both rows, ZENDENOR opens only row 17 (gyosha add/adopt),
            // and other codes keep both closed.
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.ZENNOMEX:
                    // GridLength.Auto sizes each opened row to its content instead of a fixed
                    // height.
                    this.zennomexOnly1.Height = GridLength.Auto;
                    this.zennomexOnly2.Height = GridLength.Auto;
                    break;
                case ClientConstant.OPT_CODE.ZENDENOR:
                    this.zennomexOnly1.Height = GridLength.Auto;
                    break;
            }

            // A fresh VmSettingColor is filled from the saved settings whenever Loaded runs, so
            // changes that were never saved through ok_Click are not carried into it.
            colors = new VmSettingColor();
            // Each field here is read from a fixed setting, and ok_Click writes it back to that
            // same setting. The exceptions are SHOKEI_COLOR, CHUKEI_COLOR and DAIKEI_COLOR, which
            // the SELVEDEX branch below refills from other settings. The ZENNOMEX_* fields use the
            // MODE2_* settings.
            colors.MEISAI_COLOR             = Properties.Settings.Default.MEISAI_COLOR;          // 通常セル
            colors.UNENABLE_COLOR           = Properties.Settings.Default.UNENABLE_COLOR;        // 無効セル
            colors.COMMENT_COLOR            = Properties.Settings.Default.COMMENT_COLOR;         // コメント行
            colors.HAIJO_COLOR              = Properties.Settings.Default.HAIJO_COLOR;           // 廃除行
            colors.SHOKEI_COLOR             = Properties.Settings.Default.SHOKEI_COLOR;          // 小計行
            colors.CHUKEI_COLOR             = Properties.Settings.Default.CHUKEI_COLOR;          // 中計行
            colors.DAIKEI_COLOR             = Properties.Settings.Default.DAIKEI_COLOR;          // 大計行
            colors.SANKOUKEI_COLOR          = Properties.Settings.Default.SANKOUKEI_COLOR;       // 参考計行
            colors.SHOHIZEI_COLOR           = Properties.Settings.Default.SHOHIZEI_COLOR;        // 消費税行
            colors.SAIYASUNE_COLOR          = Properties.Settings.Default.SAIYASUNE_COLOR;       // 最安値
            colors.KANKEIGIRI_COLOR         = Properties.Settings.Default.KANKEIGIRI_COLOR;      // 関係議理行
            colors.KOHI_COLOR               = Properties.Settings.Default.KOHI_COLOR;            // 施工費
            colors.TSUGITE_COLOR            = Properties.Settings.Default.TSUGITE_COLOR;         // 次手区分
            colors.ISHIKI_COLOR             = Properties.Settings.Default.ISHIKI_COLOR;          // 意識区分
            colors.KEIHI_COLOR              = Properties.Settings.Default.KEIHI_COLOR;           // 経費
            colors.ZENNOMEX_GYOSHA_ADD_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR;
            colors.ZENNOMEX_GYOSHA_ADOPT_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR;
            colors.ZENNOMEX_KEIHI_COLOR = Properties.Settings.Default.MODE2_KEIHI_COLOR;
            colors.ZENNOMEX_HOTEI_COLOR = Properties.Settings.Default.MODE2_HOTEI_COLOR;
            colors.BANGONASHI_COLOR         = Properties.Settings.Default.BANGONASHI_COLOR;
            colors.BESHIMEISAI_COLOR        = Properties.Settings.Default.BESHIMEISAI_COLOR;
            colors.GOUSEIUCHIWAKE_COLOR     = Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR;
            colors.FUZOKUUCHIWAKE_COLOR     = Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR;
            colors.FUZOKUGOUSEI_COLOR       = Properties.Settings.Default.FUZOKUGOUSEI_COLOR;
            colors.DAIKAUCHIWAKE_COLOR      = Properties.Settings.Default.DAIKAUCHIWAKE_COLOR;
            colors.DAIKAGOUSEI_COLOR        = Properties.Settings.Default.DAIKAGOUSEI_COLOR; 
            colors.KOMOKU_ARI_COLOR         = Properties.Settings.Default.KOMOKU_ARI_COLOR;
            colors.KOMOKU_NASHI_COLOR       = Properties.Settings.Default.KOMOKU_NASHI_COLOR;
            colors.FUYOKOMOKU_ARI_COLOR     = Properties.Settings.Default.FUYOKOMOKU_ARI_COLOR;
            colors.FUYOKOMOKU_NASHI_COLOR   = Properties.Settings.Default.FUYOKOMOKU_NASHI_COLOR;
            colors.GAIBUHENKO_COLOR         = Properties.Settings.Default.GAIBUHENKO_COLOR;
            colors.MSTHENKO_COLOR           = Properties.Settings.Default.MSTHENKO_COLOR;
            colors.ISHIKI_NASHI_COLOR       = Properties.Settings.Default.ISHIKI_NASHI_COLOR;
            colors.KAKE_RT_GAIBU_NET        = Properties.Settings.Default.KAKE_RT_GAIBU_NET;
            // keiGrid, zennomexKeiGrid and selvedexKeiGrid all sit in row 3. keiGrid is always
            // hidden, and exactly one of the other two is shown, so they never overlap.
            keiGrid.Visibility = Visibility.Collapsed;
            // Only SELVEDEX gets selvedexKeiGrid. Every other code, including NONE, ZENNOMEX and
            // ZENDENOR, gets zennomexKeiGrid with the Elleza buttons.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELVEDEX)
            {
                selvedexKeiGrid.Visibility = Visibility.Visible;
            }
            else
            {
                zennomexKeiGrid.Visibility = Visibility.Visible;
            }
            // This +70 runs for every system type and option code, so for non-KANKEI codes other
            // than ZENDENOR it is the only height change.
            this.Height += 70;
            // Row 3 grows from 2 to 5 star units to fit the five rows of zennomexKeiGrid.
            // selvedexKeiGrid has seven rows but gets the same share.
            keiGyoArea.Height = new GridLength(5, GridUnitType.Star);
            // ZENDENOR shows six buttons in zennomexKeiGrid: shoshokei, kei and sokei are
            // collapsed. shokei and chukei then move into row 0, columns 0–3, so no empty row is
            // left. The section shrinks from 5 to 4 star units, and 35 is added to the window
            // height.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ZENDENOR)
            {
                // Once collapsed, these six controls take no layout space and cannot be clicked.
                // Under ZENDENOR, SHOSHOKEI_COLOR, KEI_COLOR and SOKEI_COLOR therefore keep the
                // NSM values loaded below for the whole life of the window.
                this.shoshokeiElleza.Visibility = Visibility.Collapsed;
                this.shoshokeiTxtElleza.Visibility = Visibility.Collapsed;
                this.keiElleza.Visibility = Visibility.Collapsed;
                this.keiTxtElleza.Visibility = Visibility.Collapsed;
                this.sokeiElleza.Visibility = Visibility.Collapsed;
                this.sokeiTxtElleza.Visibility = Visibility.Collapsed;
                // SetValue with Grid.RowProperty or Grid.ColumnProperty writes the same attached
                // properties as Grid.SetRow and Grid.SetColumn. Here each moved button takes an
                // even column and its label the next one.
                this.shokeiElleza.SetValue(Grid.RowProperty, 0);
                this.shokeiTxtElleza.SetValue(Grid.RowProperty, 0);
                this.shokeiElleza.SetValue(Grid.ColumnProperty, 0);
                this.shokeiTxtElleza.SetValue(Grid.ColumnProperty, 1);

                this.chukeiElleza.SetValue(Grid.RowProperty, 0);
                this.chukeiTxtElleza.SetValue(Grid.RowProperty, 0);
                this.chukeiElleza.SetValue(Grid.ColumnProperty, 2);
                this.chukeiTxtElleza.SetValue(Grid.ColumnProperty, 3);
                // The extra 35 is in addition to the 70 above, so a ZENDENOR window is 105 taller
                // than the XAML height outside KANKEI.
                this.Height += 35;
                keiGyoArea.Height = new GridLength(4, GridUnitType.Star);
            }
            // The NSM values are loaded for every option code before the switch. SELVEDEX then
            // overwrites SHOSHOKEI, KEI and SOKEI, so for that option those three fields hold
            // SELVEDEX and DAIDAIKEI settings instead of NSM ones.
            colors.SHOSHOKEI_COLOR = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;           // 小々計行
            colors.KEI_COLOR = Properties.Settings.Default.NSM_KEI_COLOR;                       // 計行
            colors.SOKEI_COLOR = Properties.Settings.Default.NSM_SOKEI_COLOR;                   // 総計行

            switch (((App)Application.Current).OptionCode)
            {
                // ZENDENOR keeps SHOSHOKEI, KEI and SOKEI on the NSM values loaded above but reads
                // GOKEI and KAIKEI from the MODE5 settings. Those two fields are edited by
                // gokeiElleza and kaikeiElleza, labelled 総計 and 総合計 in setWindowText.
                case ClientConstant.OPT_CODE.ZENDENOR:
                    colors.GOKEI_COLOR = Properties.Settings.Default.MODE5_GOKEI_COLOR;         // 合計行
                    colors.KAIKEI_COLOR = Properties.Settings.Default.MODE5_KAIKEI_COLOR;       // 総合計行
                    break;
                // For SELVEDEX the colors fields are reused with shifted meanings. For example,
                // SHOKEI_COLOR holds SELVEDEX_CHUKEI_COLOR and CHUKEI_COLOR holds
                // DAIDAIKEI_0_COLOR. ok_Click must write the same fields back to the same
                // settings, so the two mappings have to be changed together.
                case ClientConstant.OPT_CODE.SELVEDEX:
                    colors.SHOSHOKEI_COLOR = Properties.Settings.Default.SELVEDEX_SHOKEI_COLOR;   // 小計行
                    colors.SHOKEI_COLOR = Properties.Settings.Default.SELVEDEX_CHUKEI_COLOR;      // 中計行
                    colors.KEI_COLOR = Properties.Settings.Default.SELVEDEX_DAIKEI_COLOR;         // 合計行
                    colors.CHUKEI_COLOR = Properties.Settings.Default.DAIDAIKEI_0_COLOR;        // 代々計行０
                    colors.DAIKEI_COLOR = Properties.Settings.Default.DAIDAIKEI_1_COLOR;        // 代々計行１
                    colors.GOKEI_COLOR = Properties.Settings.Default.DAIDAIKEI_2_COLOR;         // 代々計行２
                    colors.KAIKEI_COLOR = Properties.Settings.Default.DAIDAIKEI_3_COLOR;        // 代々計行３
                    colors.SOKEI_COLOR = Properties.Settings.Default.DAIDAIKEI_4_COLOR;         // 代々計行４
                    // DAIDAIKEI5_COLOR to DAIDAIKEI9_COLOR are read only here. For other codes
                    // they keep whatever VmSettingColor gives them by default, and ok_Click writes
                    // them back only under SELVEDEX.
                    colors.DAIDAIKEI5_COLOR = Properties.Settings.Default.DAIDAIKEI_5_COLOR;    // 代々計行５
                    colors.DAIDAIKEI6_COLOR = Properties.Settings.Default.DAIDAIKEI_6_COLOR;    // 代々計行６
                    colors.DAIDAIKEI7_COLOR = Properties.Settings.Default.DAIDAIKEI_7_COLOR;    // 代々計行７
                    colors.DAIDAIKEI8_COLOR = Properties.Settings.Default.DAIDAIKEI_8_COLOR;    // 代々計行８
                    colors.DAIDAIKEI9_COLOR = Properties.Settings.Default.DAIDAIKEI_9_COLOR;    // 代々計行９
                    break;
                default:
                    // Every code other than ZENDENOR and SELVEDEX, including NONE, ZENNOMEX and
                    // EKK, reads GOKEI and KAIKEI from the NSM settings. This matches the default
                    // branch of ok_Click.
                    colors.GOKEI_COLOR = Properties.Settings.Default.NSM_GOKEI_COLOR;           // 合計行
                    colors.KAIKEI_COLOR = Properties.Settings.Default.NSM_KAIKEI_COLOR;         // 総合計行
                    break;
            }
            
            // DataContext is assigned only after every field, including the option-dependent ones,
            // is filled, so bindings first read a complete object. select_Click later changes
            // fields on this same instance.
            this.DataContext = colors;
        }

        /// <summary>
        /// 画面の表示文字列を設定する。
        /// </summary>
        public override async void setWindowText()
        {
            // タイトル
            this.Title = Resource.Display.WIN_Z050_010;

            // ラベル
            this.selectThemeTxt.Content         = Resource.Display.TXT_THEME;
            // All color buttons share the BTN_SELECT_COLOR text. The row each button edits is
            // shown only by the label next to it, which is set from the matching TXT_ resource.
            this.meisai.Content                 = Resource.Display.BTN_SELECT_COLOR;
            this.meisaiTxt.Content              = Resource.Display.TXT_NORMAL_CELL;          // 通常セル
            this.unenable.Content               = Resource.Display.BTN_SELECT_COLOR;
            this.unenableTxt.Content            = Resource.Display.TXT_UNENABLE_CELL;         // 無効セル
            this.comment.Content                = Resource.Display.BTN_SELECT_COLOR;
            this.commentTxt.Content             = Resource.Display.TXT_COMMENT_ROW;      // コメント行
            this.haijo.Content                  = Resource.Display.BTN_SELECT_COLOR;
            this.haijoTxt.Content               = Resource.Display.TXT_HAIJO_ROW;        // 廃除行
            this.shokei.Content                 = Resource.Display.BTN_SELECT_COLOR;
            this.shokeiTxt.Content              = Resource.Display.TXT_SHOKEI_ROW;       // 小計行
            this.chukei.Content                 = Resource.Display.BTN_SELECT_COLOR;
            this.chukeiTxt.Content              = Resource.Display.TXT_CHUKEI_ROW;       // 中計行
            this.daikei.Content                 = Resource.Display.BTN_SELECT_COLOR;
            this.daikeiTxt.Content              = Resource.Display.TXT_DAIKEI_ROW;       // 大計行
            this.sankokei.Content               = Resource.Display.BTN_SELECT_COLOR;
            this.sankokeiTxt.Content            = Resource.Display.TXT_SANKOKEI_ROW;     // 参考計行
            this.shohizei.Content               = Resource.Display.BTN_SELECT_COLOR;
            this.shohizeiTxt.Content            = Resource.Display.TXT_SHOHIZEI_ROW;     // 消費税行
            this.saiyasune.Content              = Resource.Display.BTN_SELECT_COLOR;
            this.saiyasuneTxt.Content           = Resource.Display.TXT_SAIYASUNE_CELL;         // 最安値
            this.kankeigiri.Content             = Resource.Display.BTN_SELECT_COLOR;
            this.kankeigiriTxt.Content          = Resource.Display.TXT_KANKEIGIRI_ROW;   // 関係議理行
            this.kohi.Content                   = Resource.Display.BTN_SELECT_COLOR;
            this.kohiTxt.Content                = Resource.Display.TXT_KOHI_ROW;         // 施工費
            this.tsugite.Content                = Resource.Display.BTN_SELECT_COLOR;
            this.tsugiteTxt.Content             = Resource.Display.TXT_TSUGITE_ROW;      // 次手区分
            this.ishiki.Content                 = Resource.Display.BTN_SELECT_COLOR;
            this.ishikiTxt.Content              = Resource.Display.TXT_ISHIKI_ROW;       // 意識区分
            this.keihi.Content                  = Resource.Display.BTN_SELECT_COLOR;
            this.keihiTxt.Content               = Resource.Display.TXT_KEIHI_ROW;        // 経費
            // The Zennomex_* texts are set for every system type, even though Loaded collapses
            // those buttons outside KANKEI.
            this.Zennomex_gyosha_Add.Content               = Resource.Display.BTN_SELECT_COLOR;
            this.Zennomex_gyosha_AddTxt.Content            = Resource.Display.TXT_GYOSHA_ADD_ROW_COLOR;
            this.Zennomex_gyosha_Adopt.Content             = Resource.Display.BTN_SELECT_COLOR;
            this.Zennomex_gyosha_AdoptTxt.Content          = Resource.Display.TXT_GYOSHA_ADOPT_ROW_COLOR;
            this.Zennomex_keihi.Content                    = Resource.Display.BTN_SELECT_COLOR;
            this.Zennomex_keihiTxt.Content                 = Resource.Display.TXT_KEIHI_ROW_COLOR;        // 経費
            this.Zennomex_hotei.Content                    = Resource.Display.BTN_SELECT_COLOR;
            this.Zennomex_hoteiTxt.Content                 = Resource.Display.TXT_HOTEI_ROW_COLOR;

            this.ok.Content                     = Resource.Display.BTN_OK;
            this.cancel.Content                 = Resource.Display.BTN_CANCEL;

            //項目表示切替項目
            this.bangonashi.Content             = Resource.Display.BTN_SELECT_COLOR;
            this.bangonashiTxt.Content          = Resource.Display.TXT_BANGONASHI_ROW;
            // beshi through daikagousei get only their button text here. Their labels, beshiTxt to
            // daikagouseiTxt, are filled at the end of this method from the name service or from
            // fixed fallbacks.
            this.beshi.Content                  = Resource.Display.BTN_SELECT_COLOR;
            this.gouseiuchiwake.Content         = Resource.Display.BTN_SELECT_COLOR;
            this.fuzokuuchiwake.Content         = Resource.Display.BTN_SELECT_COLOR;
            this.fuzokugousei.Content           = Resource.Display.BTN_SELECT_COLOR;
            this.daikauchiwake.Content          = Resource.Display.BTN_SELECT_COLOR;
            this.daikagousei.Content            = Resource.Display.BTN_SELECT_COLOR;

            this.komokuAri.Content              = Resource.Display.BTN_SELECT_COLOR;
            this.komokuAriTxt.Content           = Resource.Display.TXT_KOMOKU_ARI;
            this.komokuNashi.Content            = Resource.Display.BTN_SELECT_COLOR;
            this.komokuNashiTxt.Content         = Resource.Display.TXT_KOMOKU_NASHI;
            this.fuyoKomokuAri.Content          = Resource.Display.BTN_SELECT_COLOR;
            this.fuyoKomokuAriTxt.Content       = Resource.Display.TXT_FUYOKOMOKU_ARI;
            this.fuyoKomokuNashi.Content        = Resource.Display.BTN_SELECT_COLOR;
            this.fuyoKomokuNashiTxt.Content     = Resource.Display.TXT_FUYOKOMOKU_NASHI;
            this.gaibuHenko.Content             = Resource.Display.BTN_SELECT_COLOR;
            this.gaibuHenkoTxt.Content          = Resource.Display.TXT_GAIBUHENKO;
            this.mstHenko.Content               = Resource.Display.BTN_SELECT_COLOR;
            this.mstHenkoTxt.Content            = Resource.Display.TXT_MSTHENKO;
            this.ishikiNashi.Content            = Resource.Display.BTN_SELECT_COLOR;
            this.ishikiNashiTxt.Content         = Resource.Display.TXT_ISHIKI_NASHI_ROW;
            this.simuGaibuNetKakeRt.Content     = Resource.Display.BTN_SELECT_COLOR;
            this.simuGaibuNetKakeRtTxt.Content  = Resource.Display.TXT_SIMU_GAIBU_NET_TEIKA_RT;

            // This switch has to agree with the switches in Loaded. The same option code decides
            // which grid is visible and what each button's field means, and the labels set here
            // must describe that meaning.
            switch (((App)Application.Current).OptionCode)
            {
                // ZENDENOR uses only the six visible Elleza buttons. Labels of collapsed ones are
                // blank, and the visible ones get fixed text instead of resource strings.
                case ClientConstant.OPT_CODE.ZENDENOR:
                    this.shoshokeiElleza.Content    = Resource.Display.BTN_SELECT_COLOR;
                    // shoshokei, kei and sokei are collapsed for ZENDENOR in Loaded, so their
                    // labels are left empty.
                    this.shoshokeiTxtElleza.Content = "";
                    this.shokeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    // Worked trace for ZENDENOR: shokeiElleza, moved to row 0 column 0 in Loaded,
                    // is labelled 小計 and edits SHOKEI_COLOR, which ok_Click saves to the
                    // SHOKEI_COLOR setting.
                    this.shokeiTxtElleza.Content    = "小計";
                    this.keiElleza.Content          = Resource.Display.BTN_SELECT_COLOR;
                    this.keiTxtElleza.Content       = "";
                    this.chukeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    // chukeiElleza is labelled 計 but edits CHUKEI_COLOR, which is saved to the
                    // CHUKEI_COLOR setting. daikeiElleza below, labelled 合計, likewise saves
                    // through DAIKEI_COLOR.
                    this.chukeiTxtElleza.Content    = "計";
                    this.daikeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.daikeiTxtElleza.Content    = "合計";
                    this.gokeiElleza.Content        = Resource.Display.BTN_SELECT_COLOR;
                    // gokeiElleza and kaikeiElleza edit GOKEI_COLOR and KAIKEI_COLOR. Under
                    // ZENDENOR these are loaded from, and saved to, MODE5_GOKEI_COLOR and
                    // MODE5_KAIKEI_COLOR.
                    this.gokeiTxtElleza.Content     = "総計";
                    this.kaikeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.kaikeiTxtElleza.Content    = "総合計";
                    this.sokeiElleza.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.sokeiTxtElleza.Content     = "";
                    this.sankokeiElleza.Content     = Resource.Display.BTN_SELECT_COLOR;
                    this.sankokeiTxtElleza.Content  = Resource.Display.TXT_SANKOKEI_ROW;
                    break;
                // The Selvedex labels are shifted one level from their field names: shoshokei
                // shows the 小計 label and chukei shows 代々計0. This follows the field reuse in
                // Loaded.
                case ClientConstant.OPT_CODE.SELVEDEX:
                    this.shoshokeiSelvedex.Content     = Resource.Display.BTN_SELECT_COLOR;
                    this.shoshokeiTxtSelvedex.Content  = Resource.Display.TXT_SHOKEI_ROW;
                    this.shokeiSelvedex.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.shokeiTxtSelvedex.Content     = Resource.Display.TXT_CHUKEI_ROW;
                    this.keiSelvedex.Content           = Resource.Display.BTN_SELECT_COLOR;
                    this.keiTxtSelvedex.Content        = Resource.Display.TXT_DAIKEI_ROW;
                    this.chukeiSelvedex.Content        = Resource.Display.BTN_SELECT_COLOR;
                    // Worked trace: chukeiSelvedex, labelled with TXT_DAIDAIKEI_0_ROW, edits
                    // CHUKEI_COLOR. Loaded filled that field from DAIDAIKEI_0_COLOR, and ok_Click
                    // writes it both to DAIDAIKEI_0_COLOR and to the CHUKEI_COLOR setting.
                    this.chukeiTxtSelvedex.Content     = Resource.Display.TXT_DAIDAIKEI_0_ROW;
                    this.daikeiSelvedex.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.daikeiTxtSelvedex.Content     = Resource.Display.TXT_DAIDAIKEI_1_ROW;
                    this.gokeiSelvedex.Content         = Resource.Display.BTN_SELECT_COLOR;
                    this.gokeiTxtSelvedex.Content      = Resource.Display.TXT_DAIDAIKEI_2_ROW;
                    this.kaikeiSelvedex.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.kaikeiTxtSelvedex.Content     = Resource.Display.TXT_DAIDAIKEI_3_ROW;
                    this.sokeiSelvedex.Content         = Resource.Display.BTN_SELECT_COLOR;
                    this.sokeiTxtSelvedex.Content      = Resource.Display.TXT_DAIDAIKEI_4_ROW;
                    // daidaikei5Selvedex to daidaikei9Selvedex have no Elleza counterpart. They
                    // edit DAIDAIKEI5_COLOR to DAIDAIKEI9_COLOR, which only SELVEDEX loads and
                    // saves.
                    this.daidaikei5Selvedex.Content    = Resource.Display.BTN_SELECT_COLOR;
                    this.daidaikei5TxtSelvedex.Content = Resource.Display.TXT_DAIDAIKEI_5_ROW;
                    this.daidaikei6Selvedex.Content    = Resource.Display.BTN_SELECT_COLOR;
                    this.daidaikei6TxtSelvedex.Content = Resource.Display.TXT_DAIDAIKEI_6_ROW;
                    this.daidaikei7Selvedex.Content    = Resource.Display.BTN_SELECT_COLOR;
                    this.daidaikei7TxtSelvedex.Content = Resource.Display.TXT_DAIDAIKEI_7_ROW;
                    this.daidaikei8Selvedex.Content    = Resource.Display.BTN_SELECT_COLOR;
                    this.daidaikei8TxtSelvedex.Content = Resource.Display.TXT_DAIDAIKEI_8_ROW;
                    this.daidaikei9Selvedex.Content    = Resource.Display.BTN_SELECT_COLOR;
                    this.daidaikei9TxtSelvedex.Content = Resource.Display.TXT_DAIDAIKEI_9_ROW;
                    this.sankokeiSelvedex.Content      = Resource.Display.BTN_SELECT_COLOR;
                    this.sankokeiTxtSelvedex.Content   = Resource.Display.TXT_SANKOKEI_ROW;
                    break;
                // The default covers every code except ZENDENOR and SELVEDEX, including NONE and
                // ZENNOMEX.
                default:
                    // 標準版
                    this.shoshokeiElleza.Content    = Resource.Display.BTN_SELECT_COLOR;
                    // In the standard case each Elleza label names the row of its own field with
                    // no shift. For example, shoshokeiElleza edits SHOSHOKEI_COLOR, which is saved
                    // to NSM_SHOSHOKEI_COLOR.
                    this.shoshokeiTxtElleza.Content = Resource.Display.TXT_SHOSHOKEI_ROW;
                    this.shokeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.shokeiTxtElleza.Content    = Resource.Display.TXT_SHOKEI_ROW;
                    this.keiElleza.Content          = Resource.Display.BTN_SELECT_COLOR;
                    this.keiTxtElleza.Content       = Resource.Display.TXT_KEI_ROW;
                    this.chukeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.chukeiTxtElleza.Content    = Resource.Display.TXT_CHUKEI_ROW;
                    this.daikeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.daikeiTxtElleza.Content    = Resource.Display.TXT_DAIKEI_ROW;
                    this.gokeiElleza.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.gokeiTxtElleza.Content     = Resource.Display.TXT_GOKEI_ROW;
                    this.kaikeiElleza.Content       = Resource.Display.BTN_SELECT_COLOR;
                    this.kaikeiTxtElleza.Content    = Resource.Display.TXT_KAIKEI_ROW;
                    this.sokeiElleza.Content        = Resource.Display.BTN_SELECT_COLOR;
                    this.sokeiTxtElleza.Content     = Resource.Display.TXT_SOKEI_ROW;
                    this.sankokeiElleza.Content     = Resource.Display.BTN_SELECT_COLOR;
                    this.sankokeiTxtElleza.Content  = Resource.Display.TXT_SANKOKEI_ROW;
                    break;
            }

                // The request carries a single UdtHanyoNamePrm built from 790. The six labels
                // below are picked out of the returned list by their HANYO_MEISHO_KBN.
                List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
                kbnMeiList.Add(new UdtHanyoNamePrm(790));
                // The method is async void, so the code after this await runs only when the
                // service call finishes, and these six labels change later than the ones set
                // above. An exception from the call is not returned to the caller of
                // setWindowText.
                var name = await getHanyoNameListAsync(kbnMeiList);

                // name is null when getHanyoNameListAsync sees an ERROR status, and then the fixed
                // Japanese labels below are used instead.
                if (name != null)
                {
                    // Each label takes the HANYO_NM of the first entry whose division matches. If
                    // the list has no such entry, FirstOrDefault yields null and the label shows
                    // nothing instead of the fixed text.
                    this.beshiTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.OsetsuShubetsu)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                    this.gouseiuchiwakeTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.GouseiWakeShubetsu)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                    this.fuzokuuchiwakeTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.FuzokuWakeShubetsu)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                    this.fuzokugouseiTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.FuzokuGouseiShubetsu)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                    this.daikauchiwakeTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.DaikaWakeFuzokuWake)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                    this.daikagouseiTxt.Content = name.Where(x => x.HANYO_MEISHO_KBN == ((int)UserDataTypeDiv.HanyoMeishoKbn.DaikaWakeFuzokuGousei)).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                }
                else
                {
                    // These fallback texts are applied to all six labels together, and none of
                    // them comes from the resources used above.
                    this.beshiTxt.Content = "別紙明細";
                    this.gouseiuchiwakeTxt.Content = "合成内訳";
                    this.fuzokuuchiwakeTxt.Content = "付属内訳";
                    this.fuzokugouseiTxt.Content = "付属合成";
                    this.daikauchiwakeTxt.Content = "代価表・付属内訳";
                    this.daikagouseiTxt.Content = "代価表・付属合成";
                }
        }

        /// <summary>
        /// Handles every color button in the window: it asks for a color and stores it in the field
        /// that belongs to the clicked button. Only the colors object changes here; settings are
        /// written in ok_Click, and closing through cancel_Click drops the choice.
        /// </summary>
        private void select_Click(object sender, RoutedEventArgs e)
        {
            KColorDialog dialog = new KColorDialog();
            // If the dialog ends with anything but OK, the method returns before any field is
            // touched.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The int from ColorARGB is stored unchanged in the matching field, and later in the
            // setting of the same type.
            int argb = dialog.ColorARGB;
            // sender.Equals on a control compares references, so each test matches exactly one
            // named button. The first match sets its field and returns, so the order of the tests
            // does not change which field is set.
            if (sender.Equals(meisai))
            {
                colors.MEISAI_COLOR = argb;
                return;
            }
            if (sender.Equals(unenable))
            {
                colors.UNENABLE_COLOR = argb;
                return;
            }
            if (sender.Equals(comment))
            {
                colors.COMMENT_COLOR = argb;
                return;
            }
            if (sender.Equals(haijo))
            {
                colors.HAIJO_COLOR = argb;
                return;
            }
            // SHOKEI_COLOR is also written by shokeiElleza and shokeiSelvedex further down. All
            // three buttons end in the same field and so in the same setting.
            if (sender.Equals(shokei))
            {
                colors.SHOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(chukei))
            {
                colors.CHUKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(daikei))
            {
                colors.DAIKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(sankokei))
            {
                colors.SANKOUKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(shohizei))
            {
                colors.SHOHIZEI_COLOR = argb;
                return;
            }
            // Loaded collapses saiyasune outside KANKEI, so this branch is reached only under
            // KANKEI.
            if (sender.Equals(saiyasune))
            {
                colors.SAIYASUNE_COLOR = argb;
                return;
            }
            if (sender.Equals(kankeigiri))
            {
                colors.KANKEIGIRI_COLOR = argb;
                return;
            }
            if (sender.Equals(kohi))
            {
                colors.KOHI_COLOR = argb;
                return;
            }
            if (sender.Equals(tsugite))
            {
                colors.TSUGITE_COLOR = argb;
                return;
            }
            if (sender.Equals(ishiki))
            {
                colors.ISHIKI_COLOR = argb;
                return;
            }
            if (sender.Equals(keihi))
            {
                colors.KEIHI_COLOR = argb;
                return;
            }
            // The four Zennomex_* buttons are collapsed outside KANKEI, and their fields are saved
            // to the MODE2_* settings in ok_Click.
            if (sender.Equals(Zennomex_gyosha_Add))
            {
                colors.ZENNOMEX_GYOSHA_ADD_COLOR = argb;
                return;
            }
            if (sender.Equals(Zennomex_gyosha_Adopt))
            {
                colors.ZENNOMEX_GYOSHA_ADOPT_COLOR = argb;
                return;
            }
            if (sender.Equals(Zennomex_keihi))
            {
                colors.ZENNOMEX_KEIHI_COLOR = argb;
                return;
            }
            if (sender.Equals(Zennomex_hotei))
            {
                colors.ZENNOMEX_HOTEI_COLOR = argb;
                return;
            }
            // bangonashi is hidden outside KANKEI, so this branch runs only under KANKEI.
            if (sender.Equals(bangonashi))
            {
                colors.BANGONASHI_COLOR = argb;
                return;
            }
            // beshi to daikagousei are collapsed outside KANKEI, while ok_Click saves their fields
            // for every system type.
            if (sender.Equals(beshi))
            {
                colors.BESHIMEISAI_COLOR = argb;
                return;
            }
            if (sender.Equals(gouseiuchiwake))
            {
                colors.GOUSEIUCHIWAKE_COLOR = argb;
                return;
            }
            if (sender.Equals(fuzokuuchiwake))
            {
                colors.FUZOKUUCHIWAKE_COLOR = argb;
                return;
            }
            if (sender.Equals(fuzokugousei))
            {
                colors.FUZOKUGOUSEI_COLOR = argb;
                return;
            }
            if (sender.Equals(daikauchiwake))
            {
                colors.DAIKAUCHIWAKE_COLOR = argb;
                return;
            }
            if (sender.Equals(daikagousei))
            {
                colors.DAIKAGOUSEI_COLOR = argb;
                return;
            }
            // komokuAri to ishikiNashi are collapsed under KANKEI, so their branches run only for
            // other system types.
            if (sender.Equals(komokuAri))
            {
                colors.KOMOKU_ARI_COLOR = argb;
                return;
            }
            if (sender.Equals(komokuNashi))
            {
                colors.KOMOKU_NASHI_COLOR = argb;
                return;
            }
            if (sender.Equals(fuyoKomokuAri))
            {
                colors.FUYOKOMOKU_ARI_COLOR = argb;
                return;
            }
            if (sender.Equals(fuyoKomokuNashi))
            {
                colors.FUYOKOMOKU_NASHI_COLOR = argb;
                return;
            }
            if (sender.Equals(gaibuHenko))
            {
                colors.GAIBUHENKO_COLOR = argb;
                return;
            }
            if (sender.Equals(mstHenko))
            {
                colors.MSTHENKO_COLOR = argb;
                return;
            }
            if (sender.Equals(ishikiNashi))
            {
                colors.ISHIKI_NASHI_COLOR = argb;
                return;
            }
            // simuGaibuNetKakeRt can be clicked only outside KANKEI with OptionCode NONE, the one
            // case where Loaded does not collapse it; its field is saved to KAKE_RT_GAIBU_NET.
            if (sender.Equals(simuGaibuNetKakeRt))
            {
                colors.KAKE_RT_GAIBU_NET = argb;
            }
            // The Elleza and Selvedex buttons write into the same fields as the buttons of the
            // hidden keiGrid. Which setting a field ends up in depends on the option-code mapping
            // in Loaded and ok_Click.
            if (sender.Equals(shoshokeiElleza))
            {
                colors.SHOSHOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(shokeiElleza))
            {
                colors.SHOKEI_COLOR = argb;
                return;
            }
            // keiElleza is collapsed under ZENDENOR. For other codes that show the Elleza grid,
            // KEI_COLOR is saved to NSM_KEI_COLOR.
            if (sender.Equals(keiElleza))
            {
                colors.KEI_COLOR = argb;
                return;
            }
            if (sender.Equals(chukeiElleza))
            {
                colors.CHUKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(daikeiElleza))
            {
                colors.DAIKEI_COLOR = argb;
                return;
            }
            // gokeiElleza's GOKEI_COLOR goes to MODE5_GOKEI_COLOR under ZENDENOR. For any other
            // code that shows the Elleza grid it goes to NSM_GOKEI_COLOR.
            if (sender.Equals(gokeiElleza))
            {
                colors.GOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(kaikeiElleza))
            {
                colors.KAIKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(sokeiElleza))
            {
                colors.SOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(sankokeiElleza))
            {
                colors.SANKOUKEI_COLOR = argb;
                return;
            }
            // shoshokeiSelvedex shares SHOSHOKEI_COLOR with shoshokeiElleza. Under SELVEDEX that
            // field holds SELVEDEX_SHOKEI_COLOR.
            if (sender.Equals(shoshokeiSelvedex))
            {
                colors.SHOSHOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(shokeiSelvedex))
            {
                colors.SHOKEI_COLOR = argb;
                return;
            }
            // Worked trace: keiSelvedex edits KEI_COLOR, which under SELVEDEX Loaded filled from
            // SELVEDEX_DAIKEI_COLOR and ok_Click saves back there. The NSM_KEI_COLOR setting is
            // left untouched.
            if (sender.Equals(keiSelvedex))
            {
                colors.KEI_COLOR = argb;
                return;
            }
            if (sender.Equals(chukeiSelvedex))
            {
                colors.CHUKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(daikeiSelvedex))
            {
                colors.DAIKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(gokeiSelvedex))
            {
                colors.GOKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(kaikeiSelvedex))
            {
                colors.KAIKEI_COLOR = argb;
                return;
            }
            if (sender.Equals(sokeiSelvedex))
            {
                colors.SOKEI_COLOR = argb;
                return;
            }
            // DAIDAIKEI5_COLOR to DAIDAIKEI9_COLOR are changed only from these Selvedex buttons
            // and saved only in the SELVEDEX branch of ok_Click.
            if (sender.Equals(daidaikei5Selvedex))
            {
                colors.DAIDAIKEI5_COLOR = argb;
                return;
            }
            if (sender.Equals(daidaikei6Selvedex))
            {
                colors.DAIDAIKEI6_COLOR = argb;
                return;
            }
            if (sender.Equals(daidaikei7Selvedex))
            {
                colors.DAIDAIKEI7_COLOR = argb;
                return;
            }
            if (sender.Equals(daidaikei8Selvedex))
            {
                colors.DAIDAIKEI8_COLOR = argb;
                return;
            }
            if (sender.Equals(daidaikei9Selvedex))
            {
                colors.DAIDAIKEI9_COLOR = argb;
                return;
            }
            if (sender.Equals(sankokeiSelvedex))
            {
                // sankokeiSelvedex and sankokeiElleza both set SANKOUKEI_COLOR, the same setting as
                // the keiGrid sankokei button.
                colors.SANKOUKEI_COLOR = argb;
                return;
            }
        }

        // OKボタン押下時。
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Clearing removes every merged dictionary of the application before the selected
            // theme becomes ApplicationTheme. Dictionaries merged earlier, by a previous theme or
            // otherwise, therefore do not stay alongside it.
            Application.Current.Resources.MergedDictionaries.Clear();
            // The cast needs a selected ThemeItem; with no selection, theme is null and reading
            // theme.Theme throws.
            ThemeItem theme = (ThemeItem)this.selectTheme.SelectedItem;
            // Unlike selectTheme_SelectionChanged, which only previews on ContentHost, this
            // changes ApplicationTheme. THEME_ID records the choice so that Save below persists
            // it.
            ThemeManager.ApplicationTheme = theme.Theme;
            ThemeManager.SetTheme(this.ContentHost, theme.Theme);
            Properties.Settings.Default.THEME_ID = theme.ThemeID;

            // 色情報を設定する
            Properties.Settings.Default.MEISAI_COLOR = colors.MEISAI_COLOR;                 // 通常セル
            Properties.Settings.Default.UNENABLE_COLOR = colors.UNENABLE_COLOR;             // 無効セル
            Properties.Settings.Default.COMMENT_COLOR = colors.COMMENT_COLOR;               // コメント行
            Properties.Settings.Default.HAIJO_COLOR = colors.HAIJO_COLOR;                   // 廃除行

            // This mapping must mirror the switch in Loaded. A field read from a setting for a
            // given option code has to be written to that same setting, or a saved color would
            // move to another row type.
            switch (((App)Application.Current).OptionCode)
            {
                // ZENDENOR writes only GOKEI and KAIKEI in this switch. The NSM values loaded into
                // SHOSHOKEI, KEI and SOKEI are not written back for that option.
                case ClientConstant.OPT_CODE.ZENDENOR:
                    Properties.Settings.Default.MODE5_GOKEI_COLOR = colors.GOKEI_COLOR;         // 合計行
                    Properties.Settings.Default.MODE5_KAIKEI_COLOR = colors.KAIKEI_COLOR;       // 総合計行
                    break;
                case ClientConstant.OPT_CODE.SELVEDEX:
                    Properties.Settings.Default.SELVEDEX_SHOKEI_COLOR = colors.SHOSHOKEI_COLOR;   // 小計行
                    // Worked trace: a color picked on shokeiSelvedex lands in SHOKEI_COLOR. Here
                    // it goes to SELVEDEX_CHUKEI_COLOR, and after the switch it also goes to the
                    // general SHOKEI_COLOR setting.
                    Properties.Settings.Default.SELVEDEX_CHUKEI_COLOR = colors.SHOKEI_COLOR;      // 中計行
                    Properties.Settings.Default.SELVEDEX_DAIKEI_COLOR = colors.KEI_COLOR;         // 合計行
                    Properties.Settings.Default.DAIDAIKEI_0_COLOR = colors.CHUKEI_COLOR;        // 代々計行０
                    Properties.Settings.Default.DAIDAIKEI_1_COLOR = colors.DAIKEI_COLOR;        // 代々計行１
                    Properties.Settings.Default.DAIDAIKEI_2_COLOR = colors.GOKEI_COLOR;         // 代々計行２
                    Properties.Settings.Default.DAIDAIKEI_3_COLOR = colors.KAIKEI_COLOR;        // 代々計行３
                    Properties.Settings.Default.DAIDAIKEI_4_COLOR = colors.SOKEI_COLOR;         // 代々計行４
                    Properties.Settings.Default.DAIDAIKEI_5_COLOR = colors.DAIDAIKEI5_COLOR;    // 代々計行５
                    Properties.Settings.Default.DAIDAIKEI_6_COLOR = colors.DAIDAIKEI6_COLOR;    // 代々計行６
                    Properties.Settings.Default.DAIDAIKEI_7_COLOR = colors.DAIDAIKEI7_COLOR;    // 代々計行７
                    Properties.Settings.Default.DAIDAIKEI_8_COLOR = colors.DAIDAIKEI8_COLOR;    // 代々計行８
                    Properties.Settings.Default.DAIDAIKEI_9_COLOR = colors.DAIDAIKEI9_COLOR;    // 代々計行９
                    break;
                // The default branch covers NONE, ZENNOMEX, EKK and any other code. All of them
                // edit and save the NSM settings.
                default:
                    // Worked trace for NONE: a color picked on keiElleza lands in KEI_COLOR and is
                    // saved here to NSM_KEI_COLOR. The MODE5_* and SELVEDEX_* settings stay
                    // unchanged.
                    Properties.Settings.Default.NSM_SHOSHOKEI_COLOR = colors.SHOSHOKEI_COLOR;   // 小々計行
                    Properties.Settings.Default.NSM_KEI_COLOR = colors.KEI_COLOR;               // 計行
                    Properties.Settings.Default.NSM_GOKEI_COLOR = colors.GOKEI_COLOR;           // 合計行
                    Properties.Settings.Default.NSM_KAIKEI_COLOR = colors.KAIKEI_COLOR;         // 総合計行
                    Properties.Settings.Default.NSM_SOKEI_COLOR = colors.SOKEI_COLOR;           // 総計行
                    break;
            }
            // These lines run after the switch for every option code. For SELVEDEX, SHOKEI_COLOR,
            // CHUKEI_COLOR and DAIKEI_COLOR therefore receive the reused fields set in the
            // SELVEDEX branch of Loaded.
            Properties.Settings.Default.SHOKEI_COLOR = colors.SHOKEI_COLOR;                 // 小計行
            Properties.Settings.Default.CHUKEI_COLOR = colors.CHUKEI_COLOR;                 // 中計行
            Properties.Settings.Default.DAIKEI_COLOR = colors.DAIKEI_COLOR;                 // 大計行
            Properties.Settings.Default.SANKOUKEI_COLOR = colors.SANKOUKEI_COLOR;           // 参考計行
            Properties.Settings.Default.SHOHIZEI_COLOR = colors.SHOHIZEI_COLOR;             // 消費税行
            Properties.Settings.Default.SAIYASUNE_COLOR = colors.SAIYASUNE_COLOR;           // 最安値
            Properties.Settings.Default.KANKEIGIRI_COLOR = colors.KANKEIGIRI_COLOR;         // 関係議理行
            Properties.Settings.Default.KOHI_COLOR = colors.KOHI_COLOR;                     // 施工費
            Properties.Settings.Default.TSUGITE_COLOR = colors.TSUGITE_COLOR;               // 次手区分
            Properties.Settings.Default.ISHIKI_COLOR = colors.ISHIKI_COLOR;                 // 意識区分
            Properties.Settings.Default.KEIHI_COLOR = colors.KEIHI_COLOR;                   // 経費
            // The ZENNOMEX_* fields go back to the MODE2_* settings they were read from in Loaded,
            // for every option code.
            Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR = colors.ZENNOMEX_GYOSHA_ADD_COLOR;
            Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR = colors.ZENNOMEX_GYOSHA_ADOPT_COLOR;
            Properties.Settings.Default.MODE2_KEIHI_COLOR = colors.ZENNOMEX_KEIHI_COLOR;
            Properties.Settings.Default.MODE2_HOTEI_COLOR = colors.ZENNOMEX_HOTEI_COLOR;
            Properties.Settings.Default.BANGONASHI_COLOR = colors.BANGONASHI_COLOR;
            Properties.Settings.Default.BESHIMEISAI_COLOR = colors.BESHIMEISAI_COLOR;
            Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR = colors.GOUSEIUCHIWAKE_COLOR;
            Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR = colors.FUZOKUUCHIWAKE_COLOR;
            Properties.Settings.Default.FUZOKUGOUSEI_COLOR = colors.FUZOKUGOUSEI_COLOR;
            Properties.Settings.Default.DAIKAUCHIWAKE_COLOR = colors.DAIKAUCHIWAKE_COLOR;
            Properties.Settings.Default.DAIKAGOUSEI_COLOR = colors.DAIKAGOUSEI_COLOR;
            Properties.Settings.Default.KOMOKU_ARI_COLOR = colors.KOMOKU_ARI_COLOR;
            Properties.Settings.Default.KOMOKU_NASHI_COLOR = colors.KOMOKU_NASHI_COLOR;
            Properties.Settings.Default.FUYOKOMOKU_ARI_COLOR = colors.FUYOKOMOKU_ARI_COLOR;
            Properties.Settings.Default.FUYOKOMOKU_NASHI_COLOR = colors.FUYOKOMOKU_NASHI_COLOR;
            Properties.Settings.Default.GAIBUHENKO_COLOR = colors.GAIBUHENKO_COLOR;
            Properties.Settings.Default.MSTHENKO_COLOR = colors.MSTHENKO_COLOR;
            Properties.Settings.Default.ISHIKI_NASHI_COLOR = colors.ISHIKI_NASHI_COLOR;
            Properties.Settings.Default.KAKE_RT_GAIBU_NET = colors.KAKE_RT_GAIBU_NET;

            // Every assignment above only changes the in-memory settings object. Save persists
            // them, and only the OK path reaches it.
            Properties.Settings.Default.Save();
            // Setting DialogResult ends a window opened with ShowDialog and returns true to its
            // caller. WPF throws InvalidOperationException if the window was not shown as a
            // dialog.
            this.DialogResult = true;
            this.Close();

        }


        // キャンセルボタン押下時。
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written to the settings, and ApplicationTheme is left as it was. A theme
            // previewed through selectTheme_SelectionChanged touched only this window's
            // ContentHost.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// テーマ切り替え時に、表示テーマを再設定する。
        /// </summary>
        /// <param name="sender">イベント送信制御コントロール。</param>
        /// <param name="e">イベントによって発生したデータ。</param>
        private void selectTheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 選択されたテーマのオブジェクトを表示する。(RibbonWindow再読み込み不可)
            ThemeItem theme = (ThemeItem)this.selectTheme.SelectedItem;
            // Only ContentHost is re-themed here; ApplicationTheme and THEME_ID change only in
            // ok_Click. As in ok_Click, the cast needs a selected ThemeItem.
            ThemeManager.SetTheme(this.ContentHost, theme.Theme);
        }

        #region Service
        /// <summary>
        /// 汎用データのリストを取得する。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 見出しデータ
            var parameter = new WsHanyoMeisho();
            // The request carries the caller's division list and the option code from
            // KengenUtility.
            parameter.HanyoMeishoList = kbnMeiList;
            parameter.OptionCd = KengenUtility.GetOptionCode();
            // The window itself is passed to SendRequestAsync together with the service path and
            // the parameter object.
            var http = EsHttpClient.Instance;
            var responseMessage = await http.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", parameter);
            string status = ServiceUtility.GetStatus(responseMessage);

            // Enum.Parse turns the status text into Z010_GET_HANYO_NAME_LIST and throws if the
            // text is null or names no member. Only ERROR leads to null; any other status returns
            // the deserialized list, which setWindowText then filters by division.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                    == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
        }

        #endregion

    }

}
