/*
 * Shows a standard WPF message box built from simplified button and icon choices, and hands the
 * pressed button to a callback so callback-style callers work with the blocking MessageBox.
 */
using System;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 結果を受け取る処理を渡すメッセージダイアログ
    /// </summary>
    public static class GcMessageDialog
    {
        /// <summary>ボタンの組合せ</summary>
        public enum ButtonPattern
        {
            OK,
            OKCancel,
            YesNo
        }

        /// <summary>アイコン</summary>
        public enum MessageBoxIcon
        {
            Information,
            Warning,
            Error
        }

        /// <summary>
        /// メッセージを表示し、押したボタンを onResult に渡す
        /// </summary>
        public static void Show(Window owner, string message, string caption, ButtonPattern pattern, MessageBoxIcon icon, Action<MessageBoxResult> onResult, object tag)
        {
            // Any pattern other than OKCancel or YesNo falls back to OK, and any icon other than
            // Error or Warning falls back to Information.
            var button = pattern == ButtonPattern.OKCancel ? MessageBoxButton.OKCancel : pattern == ButtonPattern.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK;
            var image = icon == MessageBoxIcon.Error ? MessageBoxImage.Error : icon == MessageBoxIcon.Warning ? MessageBoxImage.Warning : MessageBoxImage.Information;
            // Show blocks until the box closes, so onResult runs before this method returns;
            // without an owner the box is shown unparented.
            var result = owner != null ? MessageBox.Show(owner, message, caption, button, image) : MessageBox.Show(message, caption, button, image);
            onResult?.Invoke(result);
        }
    }
}
