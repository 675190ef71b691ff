/*
 * Shows the wait cursor app-wide through Mouse.OverrideCursor while an instance lives and puts
 * back the override it replaced on Dispose; Show sets an override directly.
 */
using System;
using System.Windows.Input;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// アプリケーション全体のマウスカーソル表示。
    /// インスタンスを作成している間は砂時計を表示し、破棄すると作成前のカーソルに戻します（using で囲んで使います）。
    /// </summary>
    public sealed class KCursor : IDisposable
    {
        /// <summary>
        /// 作成前のカーソル
        /// </summary>
        private readonly Cursor previous;

        /// <summary>
        /// 破棄済みか
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 砂時計を表示します。
        /// </summary>
        public KCursor()
        {
            // Saving the prior override lets nested instances unwind correctly when disposed in
            // reverse order.
            this.previous = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// 作成前のカーソルに戻します。
        /// </summary>
        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            // The flag makes a second Dispose a no-op, so it cannot overwrite a cursor set
            // afterwards.
            this.disposed = true;
            Mouse.OverrideCursor = this.previous;
        }

        /// <summary>
        /// 指定したカーソルをアプリケーション全体に表示します。
        /// 矢印（通常のカーソル）を指定すると、各コントロール本来のカーソルに戻します。
        /// </summary>
        /// <param name="cursor">表示するカーソル</param>
        public static void Show(Cursor cursor)
        {
            // Null clears the override so each control shows its own cursor again; Arrow is
            // treated the same rather than forcing an arrow everywhere.
            Mouse.OverrideCursor = (cursor == null || cursor == Cursors.Arrow) ? null : cursor;
        }
    }
}
