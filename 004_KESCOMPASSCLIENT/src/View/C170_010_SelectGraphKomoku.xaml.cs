/*
 * Dialog that lets the user pick which categories (電気, 機械, 衛生, 空調) and which graph pattern to
 * output, exposing the choices through public fields and outputPattern. On load the parameter
 * pattern is preselected. OK first checks that at least one box in shumokuPanel is ticked, then
 * copies the checkbox states and the chosen pattern and sets DialogResult to true. Cancel just
 * closes the window. The public members keep their initial values until OK succeeds.
 */
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C170_010_SelectGraphKomoku.xaml の相互作用ロジック
    /// </summary>
    public partial class C170_010_SelectGraphKomoku : KXamRibbonWindow
    {
        /// <summary>
        /// 出力するグラフパターン
        /// </summary>
        public ClientConstant.GRAPH_PATTERN outputPattern
        {
            // There is no initializer, so until ok_Click assigns it, the property holds the enum's
            // default value.
            get;
            set;
        }
        /// <summary>
        /// 電気の出力可否（true or false）
        /// </summary>
        public bool? shumokuDenki = false;
        /// <summary>
        /// 機械の出力可否（true or false）
        /// </summary>
        public bool? shumokuKikai = false;
        /// <summary>
        /// 衛生の出力可否（true or false）
        /// </summary>
        public bool? shumokuEisei = false;
        /// <summary>
        /// 空調の出力可否（true or false）
        /// </summary>
        public bool? shumokuKucho = false;
        /// <summary>
        /// 画面
        /// </summary>
        public C170_010_SelectGraphKomoku()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面依存のテキスト情報をセットします
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_C170_010;
            this.shumokuLabel.Content = Resource.Display.TXT_SHUMOKU;
            this.denki.Content = Resource.Display.TXT_DENKI;
            this.kikai.Content = Resource.Display.TXT_KIKAI;
            this.eisei.Content = Resource.Display.TXT_EISEI;
            this.kucho.Content = Resource.Display.TXT_KUCHO;
            this.patternLabel.Content = Resource.Display.TXT_PATTERN;
            this.parameter.Content = Resource.Display.TXT_PARAMETER;
            this.chukomoku.Content = Resource.Display.TXT_CHUKOMOKU;
            this.gentani.Content = Resource.Display.TXT_GENTANI;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// Window_Loadedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void C170_010_Loaded(object sender, RoutedEventArgs e)
        {
            // Preselecting parameter means a pattern option is checked when the dialog opens, so
            // ok_Click normally assigns outputPattern.
            this.parameter.IsChecked = true;
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // A failed check leaves the dialog open and the public fields unchanged.
            if (!this.checkError())
            {
                return;
            }

            this.shumokuDenki = this.denki.IsChecked;
            this.shumokuKikai = this.kikai.IsChecked;
            this.shumokuEisei = this.eisei.IsChecked;
            this.shumokuKucho = this.kucho.IsChecked;

            // The options are tested in priority order. If none of the three is checked,
            // outputPattern keeps its previous value.
            if (this.parameter.IsChecked == true)
            {
                this.outputPattern = ClientConstant.GRAPH_PATTERN.PARAMETER;
            }
            else if (this.chukomoku.IsChecked == true)
            {
                this.outputPattern = ClientConstant.GRAPH_PATTERN.CHUKOMOKU;
            }
            else if (this.gentani.IsChecked == true)
            {
                this.outputPattern = ClientConstant.GRAPH_PATTERN.GENTANI;
            }

            // Setting DialogResult to true closes a window shown with ShowDialog and makes that
            // call return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false, and the public
            // fields keep their previous values.
            this.Close();
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool checkError()
        {
            bool result = true;
            var message = string.Empty;
            var title = string.Empty;

            // 項目が一つも選択されていない場合は項目なしエラー
            int shumokuCount = 0;
            // Each child of shumokuPanel is cast to CheckBox, so any other control type in that
            // panel throws InvalidCastException here. An indeterminate (null) state does not count
            // as checked.
            foreach (System.Windows.Controls.CheckBox shumoku in this.shumokuPanel.Children)
            {
                if (shumoku.IsChecked == true)
                {
                    ++shumokuCount;
                }
            }

            if (shumokuCount == 0)
            {
                // message and title stay empty unless this branch runs, and the message box
                // appears only when it does.
                message = Resource.Message.EC170_001;
                title = Resource.Message.EC170_002;

                result = false;
            }
            
            if (!result)
            {
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Returns true when at least one category is ticked, and false after the error box is
            // shown.
            return result;
        }
    }
}
