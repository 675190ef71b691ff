/*
 * Base window for detail windows that keep a reference to an E010_MitsumoriPanel and hide instead
 * of closing. The constructor that takes a panel stores it, clears both flags and subscribes the
 * Closing handler. The parameterless constructor does none of this, so a window built that way
 * closes normally. While MitWinCloseFlg is false, Closing is cancelled and the window is only
 * hidden, so callers must set the flag to true before Close for a real close. ShowMitWindow brings
 * a hidden, minimized or inactive window back to the front.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using System.ComponentModel;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 明細ウィンドウから見積ウィンドウへの参照を提供するための抽象クラスです。
    /// </summary>
    public abstract class E000_MitWindow : KXamRibbonWindow
    {
        //=====================================
        // プロパティ
        //=====================================

        /// <summary>
        /// 見積ウィンドウ
        /// </summary>
        protected E010_MitsumoriPanel MitPanel { get; set; }

        /// <summary>
        /// 見積ウィンドウ (MitPanel と同じもの)
        /// </summary>
        protected E010_MitsumoriPanel mPanel
        {
            // Both accessors go through MitPanel, so a value set under either name is seen under
            // the other.
            get { return this.MitPanel; }
            set { this.MitPanel = value; }
        }

        /// <summary>
        /// 初回起動の判定フラグ
        /// </summary>
        protected bool MitWinFirstFlg { get; set; }

        /// <summary>
        /// ウィンドウが閉まっているかどうか
        /// </summary>
        public bool MitWinCloseFlg { get; set; }

        //=====================================
        // コンストラクタ
        //=====================================
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public E000_MitWindow()
        {
        }

        /// <summary>
        /// 見積ウィンドウをセットしてインスタンスを初期化します。
        /// </summary>
        /// <param name="_mPanel">見積ウィンドウ</param>
        public E000_MitWindow(E010_MitsumoriPanel _mPanel)
        {
            this.MitPanel = _mPanel;
            this.MitWinCloseFlg = false;
            this.MitWinFirstFlg = false;
            // Without this subscription, the hide-instead-of-close rule in E000_MitWindow_Closing
            // would not apply to this window.
            this.Closing += new CancelEventHandler(E000_MitWindow_Closing);
        }

        //=====================================
        // 共有メソッド
        //=====================================

        /// <summary>
        /// 指定したウィンドウを前面に表示させて、アクティブ状態にします。
        /// </summary>
        protected void ShowMitWindow(E000_MitWindow win)
        {
            // Each step runs only when needed, so a window hidden by the Closing handler becomes
            // visible again here.
            if (win.Visibility != Visibility.Visible)
            {
                win.Visibility = Visibility.Visible;
            }

            // A minimized window is set to Normal rather than its earlier state.
            if (win.WindowState == WindowState.Minimized)
            {
                win.WindowState = WindowState.Normal;
            }

            if (!win.IsActive)
            {
                win.Activate();
            }
        }

        //=====================================
        // イベントハンドラ
        //=====================================

        /// <summary>
        /// ウィンドウが閉じられようとしたときのイベントハンドラです。
        /// 閉じるフラグが立っていない場合は閉じる処理をキャンセルし、
        /// ウィンドウを非表示にします。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected virtual void E000_MitWindow_Closing(object sender, CancelEventArgs e)
        {
            // The method is virtual, so an override replaces this rule unless it calls the base
            // method.
            if (!this.MitWinCloseFlg)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
