using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// メッセージ ID で Message.resx の文を出す
    /// </summary>
    public static partial class MessageUtility
    {
        /// <summary>
        /// エラーメッセージを出す (ID に文がないときは ID をそのまま出す)
        /// </summary>
        /// <param name="messageId">メッセージ ID</param>
        /// <param name="title">タイトル</param>
        public static void ShowMessageError(string messageId, string title)
        {
            MessageBox.Show(Message.ResourceManager.GetString(messageId) ?? messageId, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
