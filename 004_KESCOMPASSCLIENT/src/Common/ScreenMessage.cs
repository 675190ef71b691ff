/*
 * Shows modal message boxes titled from the display resources and returns a WsMessageResult whose
 * HasError tells the caller which kind of box was shown. Exception reuses Error.
 */
using System;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面のメッセージ表示 (情報・エラー・例外)
    /// </summary>
    public class ScreenMessage
    {
        /// <summary>
        /// 情報メッセージを表示する
        /// </summary>
        public WsMessageResult Info(string message)
        {
            MessageBox.Show(message, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            return new WsMessageResult { HasError = false };
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        public WsMessageResult Error(string message)
        {
            MessageBox.Show(message, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            return new WsMessageResult { HasError = true };
        }

        /// <summary>
        /// 例外の内容を表示する
        /// </summary>
        public WsMessageResult Exception(Exception ex)
        {
            // Only the exception message is shown; the stack trace and inner exceptions are not
            // displayed, and a null ex throws here.
            return Error(ex.Message);
        }
    }
}
