/*
 * Moves the breakdown view into a floating window owned by the main window. If the current pane
 * already floats this same view, it brings that window to the front instead; both paths return a
 * completed task.
 */
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面を見積入力から切り離して表示する
    /// </summary>
    public static class DockUtility
    {
        /// <summary>
        /// 内訳画面を切り離したウィンドウで表示する（表示中なら前に出す）
        /// </summary>
        public static Task UndockSerializeAsync(UchiwakeView view)
        {
            var pane = UchiwakeListPane.Current;
            if (pane != null && ReferenceEquals(pane.Content, view) && pane.IsFloating)
            {
                pane.Window.Activate();
                return Task.FromResult(true);
            }
            // A WPF element can have only one parent, so the view is detached from its old window
            // before it is placed in the new one.
            if (view.Parent is Window oldWindow)
            {
                oldWindow.Content = null;
            }
            var window = new Window { Content = view, Owner = Application.Current.MainWindow };
            UchiwakeListPane.Current = new UchiwakeListPane(view, window);
            window.Show();
            return Task.FromResult(true);
        }
    }
}
