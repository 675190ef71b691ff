/*
 * Lets the user pick an application theme and a spread style, previews both on ContentHost and
 * testSpread, and saves them to settings on OK. Choosing a theme or a style changes only the
 * preview elements, and a style choice replaces testSpread's own merged dictionaries. OK clears
 * the application's merged dictionaries, adds the chosen style's dictionary, sets
 * ThemeManager.ApplicationTheme, then stores and saves SPREAD_DESIGN and THEME_ID. Loaded
 * preselects the theme whose type matches the current application theme.
 */
using IG_CLIENT_CUSTOM;
using Infragistics.Themes;
using K_ESCOMPASS_CLIENT.Design;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Themes;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// テーマ変更画面
    /// </summary>
    public partial class Z040_010_ThemeManagerSetting : KXamRibbonWindow
    {
        #region プロパティ

        private ThemesData themes { get; set; }

        #endregion

        public Z040_010_ThemeManagerSetting()
        {
            InitializeComponent();

            // The theme list is built per window and feeds the combo box; Loaded searches the same
            // list for the current theme.
            this.themes = new ThemesData();

            this.AppThemeComboBox.ItemsSource = themes.ThemeItems;
        }
        /// <summary>
        /// 表示文字列設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_Z040_010;
            this.themeTxt.Content = Resource.Display.TXT_THEME;
            this.OK.Content = Resource.Display.BTN_OK;
            this.CANCEL.Content = Resource.Display.BTN_CANCEL;
        }
        #region イベント

        /// <summary>
        /// 共通データテーマ変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppThemeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the preview elements change here; the application-wide theme is set only in
            // OK_Click.
            var themeItem = (ThemeItem)this.AppThemeComboBox.SelectedItem;
            this.SetTheme(this.ContentHost, themeItem);
            this.SetTheme(testSpread, themeItem);
        }

        /// <summary>
        /// SPREADテーマ変更
        /// </summary>
        /// <param name="element"></param>
        /// <param name="theme"></param>
        private void SetTheme(FrameworkElement element, ThemeItem theme)
        {
            // Applies the theme to a single element and its content, leaving the rest of the
            // application as it is.
            ThemeManager.SetTheme(element, theme.Theme);
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // リソースディクショナリのクリア
            Application.Current.Resources.MergedDictionaries.Clear();

            // Dictionaries were cleared above, so a null or empty style source leaves the
            // application with no merged dictionaries; an empty source saves the default style.
            var theme = (SpreadThemeItem)spreadStyleList.SelectedValue;

            // A non-empty source is loaded as an absolute Uri, so a relative path would throw. The
            // same string is stored as SPREAD_DESIGN.
            if (theme != null && theme.ThemeSource != string.Empty)
            {
                ResourceDictionary source = new ResourceDictionary();
                source.Source = new System.Uri(theme.ThemeSource, System.UriKind.Absolute);
                Application.Current.Resources.MergedDictionaries.Add(source);
                Settings.Default.SPREAD_DESIGN = theme.ThemeSource;
            }
            else if (theme != null)
            {
                // With no style selected at all, SPREAD_DESIGN keeps its previous value.
                Settings.Default.SPREAD_DESIGN = theme.ThemeSource;
            }
            

            // This cast has no null check and relies on Loaded having selected an item.
            var selectedTheme = (ThemeItem)this.AppThemeComboBox.SelectedItem;
            ThemeManager.ApplicationTheme = selectedTheme.Theme;
            this.SetTheme(this.ContentHost, selectedTheme);
            this.SetTheme(this.testSpread, selectedTheme);

            // THEME_ID and SPREAD_DESIGN are written to disk together by the single Save call
            // below.
            Settings.Default.THEME_ID = selectedTheme.ThemeID;

            Settings.Default.Save();
            this.Close();

          
        }

        /// <summary>
        /// スタイル変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void styleList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This guard stops the handler from touching testSpread before the element exists.
            if (!(sender is ComboBox) || this.testSpread == null)
            {
                return;
            }

            ComboBox comboBox = (ComboBox)sender;
            SpreadThemeItem theme = (SpreadThemeItem)comboBox.SelectedValue;
            // Only testSpread's own dictionaries are cleared, so application resources stay as
            // they are until OK.
            this.testSpread.Resources.MergedDictionaries.Clear();
            // An empty source stands for the default style: the dictionaries stay cleared and
            // nothing is added.
            if (theme.ThemeSource != string.Empty)
            {
                ResourceDictionary source = new ResourceDictionary();
                source.Source = new System.Uri(theme.ThemeSource, System.UriKind.Absolute);
                this.testSpread.Resources.MergedDictionaries.Add(source);
            }

            // The current combo theme is applied again after the style swap, so both previews
            // match the current selections.
            var selectedTheme = (ThemeItem)this.AppThemeComboBox.SelectedItem;
            this.SetTheme(this.ContentHost, selectedTheme);
            this.SetTheme(this.testSpread, selectedTheme);
        }

        /// <summary>
        /// Loaded時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Z040_010_ThemeManagerSetting_Loaded(object sender, RoutedEventArgs e)
        {
            // 現在のThemeでComboBoxの初期化
            ThemeItem newSel = this.themes.ThemeItems.Where(tmp => tmp.Theme.GetType() == ThemeManager.ApplicationTheme.GetType()).First();
            // Matching is by the theme's runtime type, not by instance, and First throws if no
            // item has that type. A selection change made here runs the preview handler.
            this.AppThemeComboBox.SelectedValue = newSel.Theme;
        }

        /// <summary>
        /// 取消ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANCEL_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only closes. Settings and ThemeManager.ApplicationTheme stay untouched, since
            // the previews were applied only to this window's elements.
            this.Close();
        }
        #endregion


    }
}
