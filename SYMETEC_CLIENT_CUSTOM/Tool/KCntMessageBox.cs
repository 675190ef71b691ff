/*
 * Wraps the WPF MessageBox for two cases: an error dialog with only an OK button, and a yes/no
 * question whose WPF result is reduced to this class's own DialogResult, so callers never handle
 * MessageBoxResult. Both dialogs show an empty caption.
 */
using System;
using System.Windows;

namespace SYMETEC_CLIENT_CUSTOM.Tool
{
    /// <summary>
    /// メッセージボックス表示
    /// </summary>
    public static class KCntMessageBox
    {
        /// <summary>
        /// 確認の結果
        /// </summary>
        public enum DialogResult
        {
            /// <summary>はい</summary>
            Yes,
            /// <summary>いいえ</summary>
            No,
        }

        /// <summary>
        /// エラーを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="detail">詳細(対象の項目など．空なら表示しない)</param>
        public static void Error(string message, string detail)
        {
            // A null or empty detail shows the message alone; otherwise the detail follows on its
            // own line below the message.
            string text = string.IsNullOrEmpty(detail) ? message : message + Environment.NewLine + detail;
            MessageBox.Show(text, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// はい・いいえで確認する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>選ばれたボタン(閉じた場合はいいえ)</returns>
        public static DialogResult YesNo(string message)
        {
            MessageBoxResult result = MessageBox.Show(message, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any result other than Yes becomes No, including a dialog closed without a button.
            return result == MessageBoxResult.Yes ? DialogResult.Yes : DialogResult.No;
        }
    }
}
