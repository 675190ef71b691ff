/*
 * A modeless window with a message and a 0–100 bar, built in code and opened by the static show. A
 * caller awaits startLoading, may call startPseudo while work of unknown length runs, then awaits
 * stopLoading, which fills the bar, lets it render and closes; Dispose closes without filling.
 * Members touch WPF objects, so they run on the dialog's UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 処理中の進捗ダイアログ．メッセージとプログレスバーを表示する．
    /// 時間の読めない処理の間は擬似プログレスでバーを進め、破棄すると閉じる(using で囲んで使う)．
    /// </summary>
    public class KExtensionProgressDialog : Window, IDisposable
    {
        /// <summary>
        /// プログレスバー
        /// </summary>
        private readonly ProgressBar bar;

        /// <summary>
        /// 擬似プログレスのタイマー
        /// </summary>
        private DispatcherTimer pseudoTimer;

        /// <summary>
        /// 閉じたか
        /// </summary>
        private bool closed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        private KExtensionProgressDialog(string message)
        {
            this.bar = new ProgressBar { Minimum = 0, Maximum = 100, Height = 18, Margin = new Thickness(0, 8, 0, 0) };
            StackPanel panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = message });
            panel.Children.Add(this.bar);
            this.Content = panel;
            this.Width = 360;
            this.SizeToContent = SizeToContent.Height;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStyle = WindowStyle.ToolWindow;
            this.ShowInTaskbar = false;
            // Records closing by any route, including the user closing the window, so Dispose
            // calls Close at most once.
            this.Closed += (sender, e) => this.closed = true;
        }

        /// <summary>
        /// ダイアログをオーナーの中央に表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="message">表示するメッセージ</param>
        /// <returns>表示したダイアログ</returns>
        public static KExtensionProgressDialog show(Window owner, string message)
        {
            KExtensionProgressDialog dialog = new KExtensionProgressDialog(message);
            if (owner != null)
            {
                dialog.Owner = owner;
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // Show rather than ShowDialog, so the call returns at once and the caller keeps
            // working.
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// バーを先頭から始め、表示が描かれるまで待つ
        /// </summary>
        public async Task startLoading()
        {
            this.bar.Value = this.bar.Minimum;
            // Yielding at Background priority lets pending layout and rendering run first, so the
            // dialog appears before the caller's work starts.
            await Dispatcher.Yield(DispatcherPriority.Background);
        }

        /// <summary>
        /// 擬似プログレスを始める．間隔ごとに残りの1割ずつバーを進める(終わりには届かない)．
        /// </summary>
        /// <param name="interval">進める間隔(ミリ秒)</param>
        public void startPseudo(int interval)
        {
            // Stopping any earlier timer first keeps a second call from leaving two timers moving
            // the bar.
            this.stopPseudo();
            // The interval is clamped to at least 1 ms, so zero or negative values still make a
            // valid timer.
            this.pseudoTimer = new DispatcherTimer(DispatcherPriority.Background, this.Dispatcher)
            {
                Interval = TimeSpan.FromMilliseconds(Math.Max(1, interval)),
            };
            // Each tick closes a tenth of the remaining gap: from 0 the bar reads 10, 19, 27.1 and
            // so on, nearing 100 without reaching it.
            this.pseudoTimer.Tick += (sender, e) => this.bar.Value += (this.bar.Maximum - this.bar.Value) / 10;
            this.pseudoTimer.Start();
        }

        /// <summary>
        /// 擬似プログレスを止める
        /// </summary>
        public void stopPseudo()
        {
            if (this.pseudoTimer != null)
            {
                this.pseudoTimer.Stop();
                this.pseudoTimer = null;
            }
        }

        /// <summary>
        /// バーを終わりまで進めて見せてから閉じる
        /// </summary>
        public async Task stopLoading()
        {
            this.stopPseudo();
            this.bar.Value = this.bar.Maximum;
            // Gives the full bar a chance to render before the window closes.
            await Dispatcher.Yield(DispatcherPriority.Background);
            this.Dispose();
        }

        /// <summary>
        /// 擬似プログレスを止めて閉じる
        /// </summary>
        public void Dispose()
        {
            this.stopPseudo();
            if (!this.closed)
            {
                this.Close();
            }
        }
    }
}
