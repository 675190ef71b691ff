/*
 * Modal dialog that lets the caller pick one of four single-letter attribute codes with radio
 * buttons. The caller sets zokuSeti_param before showing the dialog and reads it back afterwards.
 * On load the dialog keeps a copy of the incoming value and checks the matching button. Each
 * Checked event rewrites the value from the button states. OK keeps the current value, and Cancel
 * puts back the copy.
 */
using IG_CLIENT_CUSTOM;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_041_Zokusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_041_Zokusei : KXamRibbonWindow
    {
        /// <summary>
        /// Each constant is the code written for one radio button: zokuUchi, zokuZei, zokuShokei
        /// and zokuNebiki in that order.
        /// </summary>
        const string zokuUchiCon = "M";
        const string zokuZeiCon = "S";
        const string zokuShokeiCon = "K";
        const string zokuNebikiCon = "N";

        private string _zokuSeti_param;

        /// <summary>
        /// 属性設定パラメータプロパティ
        /// </summary>
        public string zokuSeti_param { get => _zokuSeti_param; set => _zokuSeti_param = value; }
        /// <summary>
        /// The caller's original value, restored on Cancel.
        /// </summary>
        private string zokuSeti_param_org { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E100_041_Zokusei()
        {
            InitializeComponent();
        }

        #region ウィンドウ
        /// <summary>
        /// ウィンドウ表示文言セット
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E100_041;
            this.GrpBox.Header = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E100_041;
            this.zokuUchi.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_UCHIWAKE;
            this.zokuShokei.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KEI;
            this.zokuZei.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ZEI;
            this.zokuNebiki.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_NEBIKI;
            this.btnOK.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.btnCancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントハンドラ
        /// </summary>
        /// <param name="sender">WINDOW</param>
        private void E100_041_Zokusei_Loaded(object sender, RoutedEventArgs e)
        {
            // Copied before the switch sets any IsChecked, so the copy holds the caller's value.
            // Null or any code other than S, K or N falls to default and checks zokuUchi.
            this.zokuSeti_param_org = this.zokuSeti_param;
            //属性:内訳
            switch (this.zokuSeti_param)
            {
                // 税
                case zokuZeiCon:
                    this.zokuZei.IsChecked = true;
                    break;
                // 計
                case zokuShokeiCon:
                    this.zokuShokei.IsChecked = true;
                    break;
                // 値引
                case zokuNebikiCon:
                    this.zokuNebiki.IsChecked = true;
                    break;
                // 通常
                default:
                    this.zokuUchi.IsChecked = true;
                    break;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// OKボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Button</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
            this.Close();

        }

        /// <summary>
        /// キャンセルボタン押下時のイベント
        /// </summary>
        /// <param name="sender">Button</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            //退避処理
            zokuSeti_param = this.zokuSeti_param_org;

            this.DialogResult = false;
            this.Close();

        }

        /// <summary>
        /// 属性のラジオボタン選択時に実行
        /// </summary>
        /// <param name="sender">イベント情報</param>
        /// <param name="e">イベント引数</param>
        private void zokusei_Checked(object sender, RoutedEventArgs e)
        {

            // The checks are separate ifs, not else-if, so if several buttons read true the last
            // match wins. For example, zokuUchi and zokuNebiki both true gives N.
            if (this.zokuUchi.IsChecked == true)
            {
                zokuSeti_param = zokuUchiCon;
            }
            if (this.zokuShokei.IsChecked == true)
            {
                zokuSeti_param = zokuShokeiCon;
            }
            if (this.zokuZei.IsChecked == true)
            {
                zokuSeti_param = zokuZeiCon;
            }
            if (this.zokuNebiki.IsChecked == true)
            {
                zokuSeti_param = zokuNebikiCon;
            }
        }
        #endregion
    }
}
