/*
 * Disables a UI element until Dispose, then restores the IsEnabled value it had before. Nested
 * locks therefore unwind correctly when disposed in reverse order.
 */
using System;
using System.Windows;

namespace BRATEFEN.Common
{
    /// <summary>
    /// 画面ロック。処理中は画面を操作不可にし、Dispose で元に戻します。
    /// </summary>
    public class GUILock : IDisposable
    {
        private readonly UIElement screen;
        /// <summary>ロック前の操作可否</summary>
        private readonly bool wasEnabled;
        private bool disposed;

        private GUILock(UIElement screen)
        {
            this.screen = screen;
            this.wasEnabled = screen.IsEnabled;
            screen.IsEnabled = false;
        }

        /// <summary>
        /// 画面をロックします。
        /// </summary>
        /// <param name="screen">ロックする画面</param>
        /// <returns>解除用のロック</returns>
        public static GUILock RockScreen(UIElement screen)
        {
            return new GUILock(screen);
        }

        public void Dispose()
        {
            // Repeat calls do nothing, so a later change to IsEnabled is not overwritten.
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            this.screen.IsEnabled = this.wasEnabled;
        }
    }
}
