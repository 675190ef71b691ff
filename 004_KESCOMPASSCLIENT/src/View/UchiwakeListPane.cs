/*
 * Wraps the detached breakdown screen together with the window that shows it; the static Current
 * holds the single pane, and its state properties are read from that window. IsFloating is true
 * only while the window exists and is visible, and IsSerializedData is its opposite, so a pane
 * with a null or hidden window counts as holding the screen without showing it.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 切り離して表示した内訳画面の枠（ウィンドウ）。アプリで一つ。
    /// </summary>
    public class UchiwakeListPane
    {
        private readonly Window window;

        internal UchiwakeListPane(UchiwakeView content, Window window)
        {
            this.Content = content;
            this.window = window;
        }

        /// <summary>開いた内訳画面の枠（一度も開いていない時はnull）</summary>
        public static UchiwakeListPane Current { get; internal set; }

        /// <summary>表示している内訳画面</summary>
        public object Content { get; }

        /// <summary>内訳画面を持っているが、ウィンドウは閉じている</summary>
        public bool IsSerializedData
        {
            get { return !this.IsFloating; }
        }

        /// <summary>浮かせた状態で保存された枠か（この枠は保存しないので常に false）</summary>
        public bool IsFloatingSerialized
        {
            get { return false; }
        }

        /// <summary>ウィンドウを表示している</summary>
        public bool IsFloating
        {
            get { return this.window != null && this.window.IsVisible; }
        }

        /// <summary>ウィンドウ</summary>
        internal Window Window
        {
            get { return this.window; }
        }
    }
}
