using System.Threading.Tasks;
using System.Windows;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 既定のボタン
    /// </summary>
    public enum KMessageBoxButtonDefault
    {
        /// <summary>OK</summary>
        OK,
        /// <summary>キャンセル</summary>
        Cancel,
    }

    /// <summary>
    /// メッセージボックス表示(呼び出し側は await する)
    /// </summary>
    public static class KMessageBox
    {
        /// <summary>
        /// OKボタンだけのメッセージを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static Task ShowAsyncOK(string message)
        {
            MessageBox.Show(message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
            return Task.FromResult(0);
        }

        /// <summary>
        /// OK・キャンセルで確認する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttonDefault">既定のボタン</param>
        /// <param name="okText">OKボタンの文言(標準のメッセージボックスでは OK と表示される)</param>
        /// <param name="cancelText">キャンセルボタンの文言(同上)</param>
        /// <returns>OKが選ばれたら true</returns>
        public static Task<bool> ShowAsyncOKCancel(string message, string caption,
            KMessageBoxButtonDefault buttonDefault, string okText, string cancelText)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.OKCancel, MessageBoxImage.Question,
                buttonDefault == KMessageBoxButtonDefault.Cancel ? MessageBoxResult.Cancel : MessageBoxResult.OK);
            return Task.FromResult(result == MessageBoxResult.OK);
        }
    }
}
