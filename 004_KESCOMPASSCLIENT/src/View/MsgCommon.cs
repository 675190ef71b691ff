/*
 * Shows a warning box saying the data is being updated by another user, with its text looked up by
 * key from the message resources.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面共通のメッセージ
    /// </summary>
    public static class MsgCommon
    {
        /// <summary>
        /// 他のユーザーが更新中のため処理できないことを知らせます
        /// </summary>
        public static void ExclusiveError()
        {
            // GetString returns null for a key it lacks, leaving the box without text.
            MessageBox.Show(Message.ResourceManager.GetString("WARRING_KOUSHIN"), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
