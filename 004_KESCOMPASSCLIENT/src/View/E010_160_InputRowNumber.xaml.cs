/*
 * Asks for a row number in a modal dialog that starts at 1, and returns it in ReturnValue once the
 * move button has checked it. An entry that is blank, fails CheckValue or is below 1 shows an
 * error and keeps the dialog open with the text selected. Any close without a true DialogResult
 * sets ReturnValue to 0, so callers can treat 0 as no selection.
 */
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// E010_160_InputRowNumber.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_160_InputRowNumber : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        public int ReturnValue { get; set; }

        public E010_160_InputRowNumber() : base() {
            InitializeComponent();
        }

		private void E010_160_Loaded(object sender, RoutedEventArgs e) {
            // Starts with 1 selected, so typing replaces it.
            this.rowNumValue.Text = 1m.ToString();
            ReturnValue = int.Parse(this.rowNumValue.Text);
            rowNumValue.Focus();
            rowNumValue.SelectAll();
        }

        public override void setWindowText() {
            this.Title = Resource.Display.WIN_E010_160;
            this.rowNumTitle.Content = Resource.Display.TXT_ROW_NUM;
            this.move.Content = Resource.Display.BTN_MOVE;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

		private void move_Click(object sender, RoutedEventArgs e) {
            if (string.IsNullOrEmpty(this.rowNumValue.Text) || !this.rowNumValue.CheckValue()) {
                //行数が未入力か数値以外はエラー
                MessageBox.Show(this, Resource.Message.EZ999_002
                    , Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.rowNumValue.Focus();
                this.rowNumValue.SelectAll();
                return;
            }
            int row = int.Parse(this.rowNumValue.Text);
            // The minimum, 1, is formatted into the message.
            if (row < 1) {
                //行数が1未満はエラー
                MessageBox.Show(this
                    , string.Format(Resource.Message.EE010_004, 1)
                    , Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.rowNumValue.Focus();
                this.rowNumValue.SelectAll();
                return;
            }
            //画面に戻す
            ReturnValue = row;
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }

		private void E010_160_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            bool? dialog = this.DialogResult;
            //閉じられた時未選択扱いにする
            if (!dialog ?? true) {
                ReturnValue = 0;
            }

        }


    }
}
