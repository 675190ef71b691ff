using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using SYMETEC_COMMON_LIB.Constant;

namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// KXamRibbonWindow Window継承．画面の基底ウィンドウ(内容はRibbonWindowContentHost)．
    /// </summary>
    public partial class KXamRibbonWindow : Window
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
        /// 画面のデータを更新する．基底の画面には更新するデータがない．
        /// </summary>
        /// <returns>処理結果</returns>
        protected virtual Task<CommonConstant.RESULT> updateData()
        {
            return Task.FromResult(CommonConstant.RESULT.OK);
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
            this.OnWindowLoaded();
        }

        /// <summary>
        /// ロード時の画面ごとの初期処理．setWindowText の後に呼ばれる．基底の画面には処理がない．
        /// </summary>
        protected virtual void OnWindowLoaded()
        {
        }

        /// <summary>
        /// 更新フラグ (true: 未保存の編集あり)
        /// </summary>
        protected bool updateFlg { get; set; }

        /// <summary>
        /// 更新フラグを設定する
        /// </summary>
        /// <param name="flg">true: 編集あり、false: 保存済み (編集なし)</param>
        public void SetUpdateFlg(bool flg)
        {
            this.updateFlg = flg;
        }
    }
}
