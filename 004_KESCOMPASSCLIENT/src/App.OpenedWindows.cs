/*
 * Keeps a shared list of windows that stay open beside others, and drops each one from the list
 * when it closes.
 */
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>
        /// 主画面 (メインメニュー)
        /// </summary>
        public Window MainWindowForm
        {
            get { return this.MainWindow; }
        }

        /// <summary>
        /// 別の画面を開いたまま動き続ける画面の一覧
        /// </summary>
        public static IList<Window> OpenedWindows { get; } = new List<Window>();

        /// <summary>
        /// 画面を一覧に加える (閉じたら一覧から外す)
        /// </summary>
        public static void AddWindow(Window window)
        {
            // Adding the same window twice is ignored, so its Closed handler is attached only
            // once.
            if (OpenedWindows.Contains(window))
            {
                return;
            }
            OpenedWindows.Add(window);
            // Removal is tied to the window's own Closed event, so callers never take windows out
            // of the list themselves.
            window.Closed += (s, e) => OpenedWindows.Remove(window);
        }
    }
}
