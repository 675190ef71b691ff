/*
 * Wraps a WPF message box parented to a window and reduces its result to a boolean.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面を親にしたメッセージダイアログ
    /// </summary>
    public class KMessageDialog
    {
        private readonly string message;
        private readonly MessageBoxButton button;
        private readonly Window owner;

        public KMessageDialog(string message, MessageBoxButton button, Window owner)
        {
            this.message = message;
            this.button = button;
            this.owner = owner;
        }

        /// <summary>
        /// メッセージを表示する (OK・はいは true、キャンセル・いいえは false)
        /// </summary>
        public bool? ShowDialog()
        {
            // The owner's title becomes the caption; without an owner the box has an empty
            // caption.
            var result = owner != null ? MessageBox.Show(owner, message, owner.Title, button) : MessageBox.Show(message, string.Empty, button);
            // Only OK or Yes give true; Cancel, No or closing the box give false, so the nullable
            // result is never null.
            return result == MessageBoxResult.OK || result == MessageBoxResult.Yes;
        }
    }
}
