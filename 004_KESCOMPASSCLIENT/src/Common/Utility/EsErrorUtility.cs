/*
 * Shows an exception's message in an error box owned by the given window, with that window's title
 * as the caption, so owner must not be null.
 */
using System;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    /// <summary>
    /// 画面処理中の例外を扱うユーティリティクラス
    /// </summary>
    public static class EsErrorUtility
    {
        /// <summary>
        /// 例外の内容を画面のエラーメッセージとして表示する
        /// </summary>
        /// <param name="e">発生した例外</param>
        /// <param name="owner">表示元の画面</param>
        public static void HandleException(Exception e, Window owner)
        {
            MessageBox.Show(owner, e.Message, owner.Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
