/*
 * Ties one start/end pair of the shared wait-cursor counter to an object's lifetime, so a using
 * block keeps the cursor busy and restores it even when an exception escapes.
 */
using System;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 作ってから捨てるまでの間、処理中の表示（待ちカーソル）を出す
    /// </summary>
    public sealed class LoadingCursor : IDisposable
    {
        private bool disposed;

        public LoadingCursor()
        {
            KLoading.GetInstance().LoadingStart();
        }

        /// <summary>
        /// 処理中の表示を終える
        /// </summary>
        public void Dispose()
        {
            if (!this.disposed)
            {
                this.disposed = true;
                KLoading.GetInstance().LoadingEnd();
            }
        }
    }
}
