/*
 * Commits the grid's pending cell edit before the screen's other checks. It returns the one-based
 * number of the column that would not commit, or an empty string. It runs synchronously and hands
 * back an already completed task.
 */
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面共通の処理
    /// </summary>
    public static class CommonLogic
    {
        /// <summary>
        /// 入力チェック
        /// </summary>
        public static class ValidationCheck
        {
            /// <summary>
            /// スプレッドの編集中の入力を確定します。確定できないときはその列番 (1から) を、
            /// 確定できた (編集中でない) ときは空文字を返します
            /// </summary>
            public static Task<string> CheckInconsistencySpreadInputAsync(Window window, KSpreadGrid spread)
            {
                // Short-circuiting means CommitCellEdit is called only while a cell is actually
                // being edited.
                if (spread.ActiveCell != null && spread.ActiveCell.IsEditing && !spread.CommitCellEdit())
                {
                    // ActiveColumnIndex is zero-based, so index 2 is reported as "3".
                    return Task.FromResult((spread.ActiveColumnIndex + 1).ToString());
                }
                return Task.FromResult(string.Empty);
            }
        }
    }
}
