/*
 * Closes whichever application window is active, doing the work on the UI thread.
 */
using System.Linq;
using System.Windows;

namespace BRATEFEN.Models
{
    /// <summary>
    /// 出力画面の共通処理
    /// </summary>
    public static class H000_FormBase
    {
        /// <summary>
        /// 処理中の出力画面（アクティブなウィンドウ）を閉じる
        /// </summary>
        public static void ViewClosed()
        {
            // Windows may only be touched on the UI thread, hence the Dispatcher.Invoke. With no
            // application nothing runs, and with no active window nothing closes.
            Application.Current?.Dispatcher.Invoke(() =>
                Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive)?.Close());
        }
    }
}
