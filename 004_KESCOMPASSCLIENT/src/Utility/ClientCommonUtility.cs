/*
 * Asks the user a yes/no question in a modal message box owned by the calling window, under the
 * shared question caption, and reports the answer.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 画面共通の問い合わせ
    /// </summary>
    public static partial class ClientCommonUtility
    {
        /// <summary>
        /// はい・いいえで問い合わせる
        /// </summary>
        /// <param name="owner">呼出し元画面</param>
        /// <param name="message">問い合わせる文</param>
        /// <returns>はいのとき true</returns>
        public static bool ShowYesNoMessageFile(Window owner, string message)
        {
            // Only the Yes button returns true; choosing No returns false, so callers go ahead
            // only on an explicit yes.
            return MessageBox.Show(owner, message, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
