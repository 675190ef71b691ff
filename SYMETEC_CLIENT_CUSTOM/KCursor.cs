using System.Windows.Input;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// アプリケーション全体のマウスカーソル表示
    /// </summary>
    public static class KCursor
    {
        /// <summary>
        /// 指定したカーソルをアプリケーション全体に表示します。
        /// 矢印（通常のカーソル）を指定すると、各コントロール本来のカーソルに戻します。
        /// </summary>
        /// <param name="cursor">表示するカーソル</param>
        public static void Show(Cursor cursor)
        {
            Mouse.OverrideCursor = (cursor == null || cursor == Cursors.Arrow) ? null : cursor;
        }
    }
}
