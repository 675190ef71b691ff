/*
 * Language dialog that offers Japanese or English, preselects the choice from the current thread
 * culture, and on OK applies the locale, stores it in the LOCALE setting and relabels every window
 * up the owner chain. The relabeling runs each owner's setWindowText override, so all windows in
 * that chain must derive from KXamRibbonWindow.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;
using BRATEFEN.Utility;
using System.Threading;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 言語設定画面
    /// </summary>
    public partial class X010_010_ChangeLanguage : KXamRibbonWindow
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public X010_010_ChangeLanguage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// タイトル＆ボタンテキストを設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_X010_010;// "言語";
            selectLanguage.Content = Resource.Display.TXT_SELECT_LANGUAGE;
            japanese.Content = Resource.Display.TXT_JAPANESE;
            english.Content = Resource.Display.TXT_ENGLISH;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;

        }

        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A culture name such as "en-US" becomes "EN_US", matching the keys that ok_Click
            // passes to ChangeLocale.
            string language = Thread.CurrentThread.CurrentCulture.Name.Replace('-', '_').ToUpperInvariant();
            if(language == "JA_JP")
            {
                japanese.IsChecked = true;
            }
            else if(language == "EN_US")
            {
                english.IsChecked = true;
            }
            else
            {
                // Any other culture, such as "fr-FR", falls back to Japanese.
                japanese.IsChecked = true;
            }

        }
        /// <summary>
        ///  OKボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Starts as Japanese so that a state with neither button checked still yields a valid
            // key; English is tested last and wins if checked.
            string culture = "JA_JP";
            if(japanese.IsChecked == true)
            {
                culture = "JA_JP";
            }
            if (english.IsChecked == true)
            {
                culture = "EN_US";
            }
            ClientUtility.ChangeLocale(culture);
            Settings.Default.LOCALE = culture;
            // Runs after the locale change so that the owners reread their texts from the
            // resources under the new language.
            windowReflesh(this.Owner);
            this.DialogResult = true;
        }

        private void windowReflesh(Window window)
        {
            if(window == null)
            {
                return;
            }
            // The cast throws if an owner is not a KXamRibbonWindow; the recursion stops at the
            // first window with no owner.
            KXamRibbonWindow refleshWindow = (KXamRibbonWindow)window;
            refleshWindow.setWindowText();
            windowReflesh(refleshWindow.Owner);
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
