/*
 * Shows a small window with one line of text, centred on its owner, while long estimate work runs,
 * and changes or closes it from any thread. Every window operation goes through the panel's
 * Dispatcher with Invoke, so a worker thread waits until the UI thread has done it. The calls run
 * in this order: set Description, call Show, call SetProgressMessage as often as needed, then call
 * Hide.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積作成の処理中表示(処理中のスレッドから呼べるよう、画面の操作は画面のスレッドで行う)
    /// </summary>
    public class E010_InputMitsumoriProgressBar
    {
        /// <summary>処理の説明</summary>
        public string Description { get; set; }

        private readonly Dispatcher dispatcher;
        private readonly Window owner;
        private readonly bool topmost;
        private Window window;
        private TextBlock message;

        /// <param name="_panel">見積パネル</param>
        /// <param name="_owner">表示の親(nullはパネルの画面)</param>
        /// <param name="_isTopmost">最前面に表示するか</param>
        /// <param name="_type">種類</param>
        public E010_InputMitsumoriProgressBar(E010_MitsumoriPanel _panel, Window _owner, bool _isTopmost, E010_MitsumoriCommon.ProgressBarType _type)
        {
            this.dispatcher = _panel.Dispatcher;
            // A null owner falls back to the window that hosts the panel.
            this.owner = _owner ?? Window.GetWindow(_panel);
            this.topmost = _isTopmost;
        }

        public void Show()
        {
            dispatcher.Invoke(() =>
            {
                // Description is read here, so it must be set before Show to appear as the window
                // title.
                message = new TextBlock() { Margin = new Thickness(20) };
                window = new Window()
                {
                    Owner = owner,
                    Topmost = topmost,
                    Title = Description,
                    Content = message,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    ResizeMode = ResizeMode.NoResize,
                };
                window.Show();
            });
        }

        /// <summary>
        /// 進捗(例 1/3)を表示する
        /// </summary>
        public void SetProgressMessage(string progress)
        {
            // Show must have run first, because message is only created there. Each call replaces
            // the whole text: with Description "X" and progress "2/3", the text is "X 2/3".
            dispatcher.Invoke(() => message.Text = Description + " " + progress);
        }

        public void Hide()
        {
            // Does nothing when Show never ran, because window is still null.
            dispatcher.Invoke(() => window?.Close());
        }
    }
}
