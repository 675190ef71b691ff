/*
 * Shows the wait cursor from construction until Dispose, then restores the previous override.
 * Nested instances therefore unwind correctly when disposed in reverse order.
 */
using System;
using System.Windows.Input;

namespace BRATEFEN.Common
{
    /// <summary>
    /// 待ちカーソル。生成から Dispose までマウスカーソルを砂時計にします。
    /// </summary>
    public class WaitCursor : IDisposable
    {
        /// <summary>生成前のカーソル（Dispose で戻す）</summary>
        private readonly Cursor previous;
        private bool disposed;

        public WaitCursor()
        {
            this.previous = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            // A second Dispose is ignored, so a later cursor change is not overwritten.
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            Mouse.OverrideCursor = this.previous;
        }
    }
}
