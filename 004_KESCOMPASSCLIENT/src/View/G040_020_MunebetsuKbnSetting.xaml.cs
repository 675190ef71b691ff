/*
 * A modal dialog for entering a per-building category name and its total floor area. The
 * constructor deep-copies the view model it receives, and the Loaded handler binds that copy to
 * the window grid, so edits stay on the copy. OK runs the input check and sets DialogResult to
 * true only when the name and floor area are both present. Cancel sets it to false. The caller
 * reads the public vmMunebetuKbnSetting field after the dialog closes.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;
using System.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K-ESCOMPASS 棟別区分設定
    /// </summary>
    public partial class G040_020_MunebetsuKbnSetting : KXamRibbonWindow
    {
        /// <summary>
        /// Holds the dialog's own copy of the settings; the caller reads it after a true dialog
        /// result to get the entered values.
        /// </summary>
        public VmMunebetuKbnSetting vmMunebetuKbnSetting;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="munebetuKbnSetting">棟別区分書式から受け取った情報</param>
        public G040_020_MunebetsuKbnSetting(VmMunebetuKbnSetting munebetuKbnSetting)
        {
            // The deep copy below keeps the caller's object unchanged, so cancelling discards
            // every edit made in the dialog.
            InitializeComponent();
            //渡されたViewModelの値を渡す
            vmMunebetuKbnSetting = CommonUtility.DeepCopy(munebetuKbnSetting);     
        }

        /// <summary>
        /// ローカライズ情報を設定
        /// </summary>
        public override void setWindowText()
        {
            Title = Display.WIN_G040_020;
            kbnName.Content = (Display.TXT_KUBON_NM);
            nobeyukaMensekiM2.Content =(Display.TXT_NOBEYUKA_MENSEKI_M2);
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// 設定されたViewModelを返す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //必須チェック
            if (!checkInput())
            {
                return;
            }

            // Setting DialogResult closes the window and makes ShowDialog return true to the
            // caller.
            DialogResult = true;
        }

        /// <summary>
        /// キャンセルを押した際にこの画面を捨てる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool checkInput()
        {
            // A null or empty category name fails the check and blocks OK.
            if (vmMunebetuKbnSetting.KubunNm == null || vmMunebetuKbnSetting.KubunNm == string.Empty)
            {
                MessageBox.Show(Message.WG040_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //棟別区分分の延床面積が未入力データの場合
            if (!vmMunebetuKbnSetting.NobeyukaMenseki.HasValue )
            {
                // A null floor area with non-empty text means the entry did not become a value, so
                // it gets the invalid-input message instead of the missing-input one.
                if (nobeyukaMenseki.Text == string.Empty)
                {
                    MessageBox.Show(Message.WG040_003,Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    MessageBox.Show(Message.WG040_004,Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dataを設定する
        /// </summary>
        private void G040_020_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding happens on Loaded, after the constructor has set the copied view model.
            windowGrid.DataContext = vmMunebetuKbnSetting;
        }
    }
}
