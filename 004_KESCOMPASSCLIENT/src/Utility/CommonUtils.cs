/*
 * Runs a delegate on the WPF application's dispatcher thread, synchronously, whatever thread the
 * caller is on.
 */
using System;
using System.Windows;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// 画面ユーティリティ
        /// </summary>
        public static class WindowUtility
        {
            /// <summary>
            /// 画面のスレッドで処理を実行する（別スレッドから画面を表示するとき）
            /// </summary>
            /// <param name="action">処理</param>
            public static void ExecDisp(Action action)
            {
                var dispatcher = Application.Current?.Dispatcher;
                // With no Application, or when already on the dispatcher thread, the action runs
                // inline. Otherwise Invoke blocks until it finishes and rethrows its exceptions to
                // the caller.
                if (dispatcher == null || dispatcher.CheckAccess())
                {
                    action();
                }
                else
                {
                    dispatcher.Invoke(action);
                }
            }
        }
    }
}
