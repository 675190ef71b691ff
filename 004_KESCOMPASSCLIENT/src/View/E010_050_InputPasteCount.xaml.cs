/*
 * Asks how many times to paste and pre-fills 1. It closes with DialogResult true only when the
 * text parses as an integer of at least 1, and the caller then reads that count from ReturnValue.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 指定回数貼り付けの回数入力
    /// </summary>
    public partial class E010_050_InputPasteCount : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>貼り付け回数</summary>
        public int ReturnValue { get; set; }

        public E010_050_InputPasteCount()
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.BTN_PASTE_KAISU;
            this.description.Content = Resource.Display.TXT_E010_050_DESCRIPTION;
            this.countTitle.Content = Resource.Display.TXT_KAISU;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private void E010_050_Loaded(object sender, RoutedEventArgs e)
        {
            // Focusing and selecting the default 1 lets typing replace it straight away.
            this.countValue.Text = "1";
            countValue.Focus();
            countValue.SelectAll();
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 回数が未入力・数値以外・1未満はエラー
            if (!int.TryParse(this.countValue.Text, out int count) || count < 1)
            {
                // Empty text, "abc", "0", "-3" and values beyond the int range all land here; the
                // 1 filled into the message is the minimum count.
                MessageBox.Show(this, string.Format(Resource.Message.EE010_004, 1), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                countValue.Focus();
                countValue.SelectAll();
                return;
            }
            // Set only after validation, so ReturnValue is never below 1 when DialogResult is
            // true.
            ReturnValue = count;
            this.DialogResult = true;
        }
    }
}
