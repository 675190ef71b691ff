using System.Windows;
using System.Windows.Input;
using Infragistics.Windows.Ribbon;

namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// KXamRibbonWindow XamRibbonWindow継承．画面の基底ウィンドウ．
    /// </summary>
    public class KXamRibbonWindow : XamRibbonWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KXamRibbonWindow()
        {
            // Registered before the derived constructor runs InitializeComponent, so the texts
            // are set before the window's own Loaded handler, and after everything the
            // constructor set up (modes, view models) that setWindowText reads.
            this.Loaded += this.KXamRibbonWindow_Loaded;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isDialog">true:ダイアログ(タスクバーに出さず、オーナーの中央に表示)</param>
        public KXamRibbonWindow(bool isDialog)
            : this()
        {
            if (isDialog)
            {
                this.ShowInTaskbar = false;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
        }

        /// <summary>
        /// ウィンドウのテキスト(タイトル・ラベル・ボタン)を設定する．
        /// ロード時に呼ばれ、言語切替時にも呼び直される．
        /// </summary>
        public virtual void setWindowText()
        {
        }

        /// <summary>
        /// マウスカーソルを待機中にする
        /// </summary>
        public void CursorWaiting()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// マウスカーソルを通常に戻す
        /// </summary>
        public void CursorNormal()
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.setWindowText();
        }
    }
}
