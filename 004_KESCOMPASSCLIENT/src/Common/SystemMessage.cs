/*
 * SystemMessage turns a result status into a warning or error box, and MessageDialog asks an
 * OK/Cancel question and wraps the answer in an IGWindow. Both block until the user closes the
 * box.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 処理の結果をメッセージボックスで知らせる
    /// </summary>
    public static class SystemMessage
    {
        /// <summary>
        /// 結果のお知らせを表示する（正常の時は何も出さない）
        /// </summary>
        public static void Show(ResultStatus status)
        {
            // Only these two statuses produce a box; success and every other status show nothing.
            switch (status)
            {
                case ResultStatus.CHECK_ERROR:
                    MessageBox.Show(Resource.Message.SystemMessage_CHECK_ERROR, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    break;
                case ResultStatus.Error:
                    MessageBox.Show(Resource.Message.SystemMessage_ERROR, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
            }
        }
    }

    /// <summary>
    /// 確認のボタンの組
    /// </summary>
    public enum MessageDialogButtonType
    {
        /// <summary>OK とキャンセル</summary>
        OKCANCEL = 0,
    }

    /// <summary>
    /// 確認の結果
    /// </summary>
    public class IGWindow
    {
        /// <summary>OK が押された時 true</summary>
        public bool? DialogResult { get; set; }
    }

    /// <summary>
    /// 確認のメッセージ
    /// </summary>
    public static class MessageDialog
    {
        /// <summary>
        /// 確認のメッセージを表示して結果を返す
        /// </summary>
        public static IGWindow Show(string message, string title, MessageDialogButtonType buttonType, Window owner)
        {
            // Without an owner the box is unowned; with one it is shown modal to that window.
            var result = owner == null
                ? MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question)
                : MessageBox.Show(owner, message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // DialogResult is true only for OK; Cancel or closing the box gives false, never null.
            return new IGWindow { DialogResult = result == MessageBoxResult.OK };
        }
    }
}
