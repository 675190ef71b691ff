/*
 * Restricts a KTextBox to the characters in LimitedChars by rejecting typed text and pastes that
 * contain any other character; a null or empty LimitedChars allows everything.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 入力可能文字を制限するテキストボックス
    /// </summary>
    public class KLimitCharTextBox : KTextBox
    {
        /// <summary>
        /// 入力可能文字(null・空は制限なし)
        /// </summary>
        public string LimitedChars { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KLimitCharTextBox()
        {
            // Pasting does not go through PreviewTextInput, so a separate pasting handler checks
            // the clipboard text.
            DataObject.AddPastingHandler(this, this.OnPasting);
        }

        /// <summary>
        /// 文字列が入力可能文字だけで出来ているか
        /// </summary>
        private bool IsAllowed(string text)
        {
            // Each character is checked on its own: with LimitedChars "0123456789", "42" passes
            // and "4a" fails.
            return string.IsNullOrEmpty(this.LimitedChars) || text.All(c => this.LimitedChars.IndexOf(c) >= 0);
        }

        /// <summary>
        /// 文字入力時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!this.IsAllowed(e.Text))
            {
                // Handling the event drops the whole typed text; nothing is partly inserted.
                e.Handled = true;
                return;
            }
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// 貼り付け時．入力可能文字以外を含む文字列は貼り付けない．
        /// </summary>
        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            string text = e.DataObject.GetDataPresent(DataFormats.UnicodeText)
                ? e.DataObject.GetData(DataFormats.UnicodeText) as string
                : null;
            // Pastes with no Unicode text, such as images, are cancelled too; a string with any
            // disallowed character is refused whole, not filtered.
            if (text == null || !this.IsAllowed(text))
            {
                e.CancelCommand();
            }
        }
    }
}
