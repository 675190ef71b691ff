/*
 * Runs a caller's asynchronous work while a modeless progress window and the wait cursor are
 * shown. A finally block removes both whether the work completes or throws, and any exception
 * still reaches the caller.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 進捗画面（Z090_010_ProgressWindow）を表示したまま処理を実行する。
    /// </summary>
    public class ProgressTaskProcessor
    {
        /// <summary>
        /// 処理を実行し、終わったら進捗画面を閉じる。処理の例外は呼出し元へ返す。
        /// </summary>
        /// <param name="task">実行する処理</param>
        public async Task ExecTaskAsync(Func<Task> task)
        {
            Z090_010_ProgressWindow progress = new Z090_010_ProgressWindow(Resource.Display.TXT_SHORICHU);
            progress.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Show is modeless, so it returns at once and the awaited task runs while the
                // window stays visible.
                progress.Show();
                await task();
            }
            finally
            {
                // The flag is set before Close, so it is already true when the window handles its
                // own closing.
                progress.ClosedByCSCode = true;
                progress.Close();
                Mouse.OverrideCursor = null;
            }
        }
    }
}
