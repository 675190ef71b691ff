/*
 * Signals a failed web service call and can show its message in an error message box, using a
 * given window as owner and caption source when one is supplied.
 */
using System;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Web サービス呼び出しの失敗
    /// </summary>
    public partial class WsException : Exception
    {
        /// <summary>
        /// 失敗の内容をメッセージボックスで知らせます。
        /// </summary>
        /// <param name="owner">メッセージボックスの親画面</param>
        public void ShowMessageBox(Window owner)
        {
            // With an owner, its Title becomes the caption; without one, the caption is empty.
            if (owner != null)
            {
                MessageBox.Show(owner, this.Message, owner.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show(this.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
