/*
 * A dialog that sizes itself to its text and one default button, builds its content when loaded,
 * and closes with a true result when that button is pressed. The view-model constructor sets the
 * text and then shows the window modally.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// メッセージを表示し、肯定ボタンで閉じるウィンドウ
    /// </summary>
    public class MessageWindow : Window
    {
        /// <summary>表示するメッセージ</summary>
        public string Message { get; set; }

        /// <summary>肯定ボタンの表示</summary>
        public object PositiveButtonContent { get; set; } = "OK";

        /// <summary>
        /// コンストラクタ（表示は ShowDialog で行う）
        /// </summary>
        public MessageWindow()
        {
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ResizeMode = ResizeMode.NoResize;
            // Content is built on Loaded, so the Message and PositiveButtonContent values set
            // after construction but before showing are the ones that appear.
            this.Loaded += (sender, e) =>
            {
                Button positive = new Button() { Content = this.PositiveButtonContent, IsDefault = true, Margin = new Thickness(8), MinWidth = 80, HorizontalAlignment = HorizontalAlignment.Right };
                // Setting DialogResult closes a window shown with ShowDialog; IsDefault lets the
                // Enter key press the button.
                positive.Click += (s, a) => { this.DialogResult = true; };
                StackPanel panel = new StackPanel() { Margin = new Thickness(8) };
                panel.Children.Add(new TextBlock() { Text = this.Message, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(8) });
                panel.Children.Add(positive);
                this.Content = panel;
            };
        }

        /// <summary>
        /// 表示モデルのメッセージをすぐに表示するコンストラクタ
        /// </summary>
        /// <param name="viewModel">表示モデル</param>
        public MessageWindow(MessageWindowTextViewModel viewModel) : this()
        {
            this.Message = viewModel.Text;
            // ShowDialog blocks, so this constructor returns only after the user dismisses the
            // window.
            this.ShowDialog();
        }
    }

    /// <summary>
    /// メッセージウィンドウに表示する文
    /// </summary>
    public class MessageWindowTextViewModel
    {
        /// <summary>表示する文</summary>
        public string Text { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示する文（メッセージ番号など）</param>
        public MessageWindowTextViewModel(string text)
        {
            this.Text = text;
        }
    }
}
