/*
 * Moves focus to WPF elements and to a row of a spread grid, scrolling the row into view and
 * clearing the selection when asked.
 */
using System.Windows;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面部品のフォーカス・スプレッドの表示行を扱う
    /// </summary>
    public static class KScreenUtil
    {
        /// <summary>
        /// 部品にフォーカスを移す
        /// </summary>
        public static void Focus(UIElement element)
        {
            element?.Focus();
        }

        /// <summary>
        /// スプレッドの行を選択してフォーカスを移す
        /// </summary>
        public static void Focus(KSpreadGrid spread, int row)
        {
            // The row is selected before scrolling and focusing, so the grid receives focus with
            // that row current and visible.
            spread.SelectedIndex = row;
            SetVisibleRow(spread, row);
            spread.Focus();
        }

        /// <summary>
        /// スプレッドの行が見えるようにスクロールする (行がない場合は何もしない)
        /// </summary>
        public static void SetVisibleRow(KSpreadGrid spread, int row)
        {
            // A negative index, such as -1 for no row, is ignored; any other index is passed on to
            // the grid as is.
            if (row < 0)
            {
                return;
            }
            spread.ScrollIntoView(row, 0);
        }

        /// <summary>
        /// スプレッドの選択を解除する
        /// </summary>
        public static void UnSelectSpreadItem(KSpreadGrid spread)
        {
            spread.SelectedItems.Clear();
        }
    }
}
