using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 数値入力テキストボックス KTextBox継承
    /// </summary>
    public class KNumTextBox : KTextBox
    {
        /// <summary>
        /// 入力可能文字
        /// </summary>
        private const string NUMBER_CHARS = "0123456789.,-";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KNumTextBox()
        {
            // Numbers are typed directly; the IME would hand over full-width text.
            InputMethod.SetIsInputMethodEnabled(this, false);
            DataObject.AddPastingHandler(this, this.OnPasting);
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:未入力または数値、false:数値以外</returns>
        public virtual bool CheckValue()
        {
            // An empty box passes; callers test for a missing value themselves.
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }
            decimal value;
            return decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// 文字入力時．数値に使う文字以外は入力しない．
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!e.Text.All(c => NUMBER_CHARS.IndexOf(c) >= 0))
            {
                e.Handled = true;
                return;
            }
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// 貼り付け時．数値に使う文字以外を含む文字列は貼り付けない．
        /// </summary>
        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            string text = e.DataObject.GetDataPresent(DataFormats.UnicodeText)
                ? e.DataObject.GetData(DataFormats.UnicodeText) as string
                : null;
            if (text == null || !text.Trim().All(c => NUMBER_CHARS.IndexOf(c) >= 0))
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// 整数の入力値が範囲内か(未入力は正常)
        /// </summary>
        protected bool CheckIntegerRange(int min, int max)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }
            int value;
            return int.TryParse(this.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
                && value >= min && value <= max;
        }
    }
}
