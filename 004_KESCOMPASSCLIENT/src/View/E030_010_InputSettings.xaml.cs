/*
 * Lets the user view and change eight lock flags kept in the application's persisted settings. On
 * load, getSettings copies each flag from Properties.Settings.Default into a new VmInputSettings,
 * which becomes the DataContext. On OK, setSettings copies the flags back and saves them, but only
 * when the view model's ChangeFlag is set. The dialog result is true only after a successful save;
 * Cancel, OK without changes, or a load failure give false.
 */
using System.Windows;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// E030: E030_010_InputSettings.xaml の相互作用ロジック
    /// <summary>
    /// 名称：入力設定画面クラス
    /// 機能概要：
    ///     1.下見積入力の設定処理
    /// </summary>
    public partial class E030_010_InputSettings : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// View model created in getSettings and bound as the DataContext; it is null until the
        /// Loaded handler has run.
        /// </summary>
        public VmInputSettings vmIS { get; set; }

        public E030_010_InputSettings()
        {
            InitializeComponent();
        }

        /// タイトルを設定
        /// <summary>
        /// 概要：タイトルを設定
        /// 前提：
        /// </summary>
        public override void setWindowText()
        {
            // Every caption comes from the Display resource class, so labels and buttons show
            // whatever the resource strings hold.
            Title = Display.WIN_E030_010;
            this.buiValue.Content = Display.TXT_BUI;
            meishoValue.Content = Display.TXT_MEISHO;
            tekiyoValue.Content = Display.TXT_TEKIYO;
            this.suryoValue.Content = Display.TXT_SURYO;
            this.taniValue.Content = Display.TXT_TANI;
            this.tankaValue.Content = Display.TXT_TANKA;
            this.kingakuValue.Content = Display.TXT_KINGAKU;
            remarksValue.Content = Display.TXT_REMARKS;

            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting情報を取得
            if (!getSettings())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);

                // Setting DialogResult closes the modal window with a false result once the error
                // box is dismissed.
                this.DialogResult = false;
            }

            // ビューモデルに値を設定
            this.DataContext = this.vmIS;

            // 変更フラグの初期化
            this.vmIS.ChangeFlag = false;
        }

        // Setting情報を取得
        private bool getSettings()
        {
            bool result = true;

            try
            {
                // Built anew on each load, so the bound view model always starts from the saved
                // settings.
                this.vmIS = new VmInputSettings();

                // ロック情報を取得
                this.vmIS.LOCK_BUI = Properties.Settings.Default.LOCK_BUI;
                this.vmIS.LOCK_MEISHO = Properties.Settings.Default.LOCK_MEISHO;
                this.vmIS.LOCK_TEKIYO = Properties.Settings.Default.LOCK_TEKIYO;
                this.vmIS.LOCK_SURYO = Properties.Settings.Default.LOCK_SURYO;
                this.vmIS.LOCK_TANI = Properties.Settings.Default.LOCK_TANI;
                this.vmIS.LOCK_TANKA = Properties.Settings.Default.LOCK_TANKA;
                this.vmIS.LOCK_KINGAKU = Properties.Settings.Default.LOCK_KINGAKU;
                this.vmIS.LOCK_REMARKS = Properties.Settings.Default.LOCK_REMARKS;
            }
            catch
            {
                // Any exception while reading is swallowed and reported only through the false
                // return, which the Loaded handler turns into an error box.
                result = false;
            }

            return result;
        }

        // OKボタンクリック
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //値が更新されている場合
            if (this.vmIS.ChangeFlag)
            {
                // On failure the handler returns without setting DialogResult, so the window stays
                // open and the user can press OK again or cancel.
                if (!setSettings())
                {
                    MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                else
                {
                    this.DialogResult = true;
                }
            }
            else
            {
                // OK with no changes gives the same false result as Cancel, so callers see that
                // nothing was saved.
                this.DialogResult = false;
            }
        }

        // Setting情報を設定
        private bool setSettings()
        {
            bool result = true;

            try
            {
                // ロック情報を設定
                Properties.Settings.Default.LOCK_BUI = this.vmIS.LOCK_BUI;
                Properties.Settings.Default.LOCK_MEISHO = this.vmIS.LOCK_MEISHO;
                Properties.Settings.Default.LOCK_TEKIYO = this.vmIS.LOCK_TEKIYO;
                Properties.Settings.Default.LOCK_SURYO = this.vmIS.LOCK_SURYO;
                Properties.Settings.Default.LOCK_TANI = this.vmIS.LOCK_TANI;
                Properties.Settings.Default.LOCK_TANKA = this.vmIS.LOCK_TANKA;
                Properties.Settings.Default.LOCK_KINGAKU = this.vmIS.LOCK_KINGAKU;
                Properties.Settings.Default.LOCK_REMARKS = this.vmIS.LOCK_REMARKS;

                // Save persists the assigned values; without it the new flags would exist only in
                // memory for the current run.
                Properties.Settings.Default.Save();
            }
            catch
            {
                // An exception from any assignment or from Save reports failure, but flags
                // assigned before the exception stay changed in memory.
                result = false;
            }

            return result;
        }

        // キャンセルボタンクリック
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
