/*
 * Shows a WPF message box and maps the pressed button to MsgBoxResult. The icon is picked from the
 * button set, and any unmapped result becomes None.
 */
using System.Windows;

namespace K_BH_COMMON_LIB.LogicClass
{
    /// <summary>
    /// メッセージボックスの応答
    /// </summary>
    public enum MsgBoxResult
    {
        /// <summary>
        /// Explicit values: None 0, OK 1, Cancel 2, Yes 6, No 7. Code comparing raw numbers must
        /// use these exact values, for example Yes is 6, not 3.
        /// </summary>
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
    }

    /// <summary>
    /// 共通処理
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// メッセージを表示し、押されたボタンを返す
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="button">ボタン</param>
        /// <returns>押されたボタン</returns>
        public static MsgBoxResult ShowMessage(string message, string caption, MessageBoxButton button)
        {
            // OK-only boxes get the information icon. Every other button set, such as YesNo or
            // OKCancel, gets the question icon.
            MessageBoxImage image = button == MessageBoxButton.OK ? MessageBoxImage.Information : MessageBoxImage.Question;
            switch (MessageBox.Show(message, caption, button, image))
            {
                case MessageBoxResult.OK: return MsgBoxResult.OK;
                case MessageBoxResult.Cancel: return MsgBoxResult.Cancel;
                case MessageBoxResult.Yes: return MsgBoxResult.Yes;
                case MessageBoxResult.No: return MsgBoxResult.No;
                // Reached for any MessageBoxResult without a case above, such as None.
                default: return MsgBoxResult.None;
            }
        }
    }
}
