/*
 * Keeps one process-wide counter of pending operations and shows the wait cursor while it is above
 * zero, so nested start/end pairs keep the cursor busy until the outermost pair ends.
 */
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 処理中の表示（待ちカーソル）。開始と終了は対にして呼び、入れ子にできる。
    /// </summary>
    public class KLoading
    {
        private static readonly KLoading instance = new KLoading();

        private int count;

        private KLoading()
        {
        }

        /// <summary>
        /// 処理中の表示を返す
        /// </summary>
        public static KLoading GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 処理中の表示を始める
        /// </summary>
        public void LoadingStart()
        {
            if (this.count++ == 0)
            {
                Mouse.OverrideCursor = Cursors.Wait;
            }
        }

        /// <summary>
        /// 処理中の表示を終える（最後の終了で元のカーソルに戻す）
        /// </summary>
        public void LoadingEnd()
        {
            // An end call with the counter at zero is ignored, so the counter never goes negative.
            if (this.count > 0 && --this.count == 0)
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
