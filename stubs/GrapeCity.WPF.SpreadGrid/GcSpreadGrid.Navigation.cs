// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): the moves of its active cell that
// its navigation commands and keys run. The arrow keys move one cell, Tab / Shift+Tab to the next /
// previous cell (on to the next / previous row at a row's end), Enter / Shift+Enter down / up, Home /
// End to the row's first / last cell, Ctrl+Home / Ctrl+End to the grid's first / last cell, PageUp /
// PageDown by the rows the view wholly shows (PageRowCount before the grid is laid out), the view going by
// as many; the cell moved to is brought into view.
// A screen's own input binding of one of these keys on the grid takes the key first. Moves pass over
// hidden rows (those the filter hides too) and columns and stay inside the grid; with no active cell they go to the first visible
// cell. Each runs through ActiveCellPosition (its events follow, an open cell edit is committed first)
// and selects the cell entered; a move that would leave the grid commits the open edit where it is.
using System;
using System.Linq;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        /// <summary>The rows the navigation commands' page moves go by; the PageUp and PageDown keys go by the view.</summary>
        internal const int PageRowCount = 10;

        /// <summary>The navigation command that a plain navigation key runs, or null.</summary>
        private ICommand NavigationKeyCommand(Key key, ModifierKeys modifiers)
        {
            if (modifiers == ModifierKeys.Control)
            {
                return key == Key.Home ? NavigationCommands.MoveToFirstCell : key == Key.End ? NavigationCommands.MoveToLastCell : null;
            }
            if (modifiers == ModifierKeys.Shift)
            {
                return key == Key.Tab ? NavigationCommands.MovePrevious : key == Key.Enter ? NavigationCommands.MoveUp : null;
            }
            if (modifiers != ModifierKeys.None) { return null; }
            switch (key)
            {
                case Key.Up: return NavigationCommands.MoveUp;
                case Key.Down: case Key.Enter: return NavigationCommands.MoveDown;
                case Key.Left: return NavigationCommands.MoveLeft;
                case Key.Right: return NavigationCommands.MoveRight;
                case Key.Tab: return NavigationCommands.MoveNext;
                case Key.Home: return NavigationCommands.MoveToFirstInCurrentRow;
                case Key.End: return NavigationCommands.MoveToLastInCurrentRow;
                case Key.PageUp: return new EditCommands.EditCommand(() => MovePage(-1));
                case Key.PageDown: return new EditCommands.EditCommand(() => MovePage(1));
                default: return null;
            }
        }

        /// <summary>Moves the active cell to the visible cell that <paramref name="target"/> gives from the active
        /// cell's place among the visible rows and columns (row, column, row count, column count). A target outside
        /// the grid commits an open cell edit, leaves the active cell where it is and, given <paramref name="otherwise"/>, moves the keyboard
        /// focus on to the control in that direction. With no active cell the first visible cell becomes active.</summary>
        internal void MoveActiveCell(Func<int, int, int, int, (int, int)> target, FocusNavigationDirection? otherwise)
        {
            int[] rows = Rows.Where(row => row.IsVisible).Select(row => row.Index).ToArray();
            int[] columns = Columns.Where(column => column.IsVisible).Select(column => column.Index).ToArray();
            if (rows.Length == 0 || columns.Length == 0) { return; }
            (int r, int c) = IsCell(ActiveCellPosition) ? target(Place(rows, ActiveRowIndex), Place(columns, ActiveColumnIndex), rows.Length, columns.Length) : (0, 0);
            if (r < 0 || r >= rows.Length || c < 0 || c >= columns.Length)
            {
                CommitCellEdit();
                if (otherwise != null) { MoveFocus(new TraversalRequest(otherwise.Value)); }
                return;
            }
            MoveActive(new CellPosition(rows[r], columns[c]), SelectionType.New);
        }

        /// <summary>Scrolls the view a page up (-1) or down (1) and moves the active cell as many visible rows.</summary>
        private void MovePage(int direction)
        {
            int page = ViewPageRows();
            ScrollBy(true, direction * page);
            MoveActiveCell((r, c, rows, columns) => (Math.Max(0, Math.Min(rows - 1, r + direction * page)), c), null);
        }

        /// <summary>The place among the visible indexes of the index itself, or of the next visible one after a hidden one (the last when none follows).</summary>
        private static int Place(int[] visible, int index)
        {
            int place = Array.FindIndex(visible, i => i >= index);
            return place < 0 ? visible.Length - 1 : place;
        }
    }
}
