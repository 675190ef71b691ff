// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): the keys that edit its cells and
// widen its selection. Text typed on the grid while no cell is edited starts an edit of the active cell
// (not of a locked cell, nor on a read-only grid, nor of a check box or combo box cell) whose text the
// typed text replaces; while a text or number edit is open, typed text replaces its selected text at its
// caret and Backspace takes off the selection or the character before the caret. F2 starts an edit that keeps the cell's text, Escape cancels the open
// edit, and Space on a check box cell toggles it and commits. Edits start through BeginEdit's steps, so
// CellBeginEdit and EditElementShowing come first; moving off the cell (Enter, Tab, an arrow key)
// commits the edit. Shift with an arrow key, Home or End widens the selection from the active cell,
// which stays where it is, to the cell moved to. A screen's own input binding of a key on the grid, and
// a PreviewKeyDown or PreviewTextInput handler that sets Handled, takes the key first.
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        // The block that Shift with a move key last selected from the active cell, and its far corner.
        private CellRange _extendedBlock;

        private CellPosition _selectionEnd;

        /// <summary>Typed text starts an edit of the active cell with that text, or replaces the selected text at the
        /// caret of the open text or number edit. Text of control characters (Backspace, Escape) is left to the keys.</summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            if (e.Handled || string.IsNullOrEmpty(e.Text) || e.Text.Any(char.IsControl)) { return; }
            if (EditElement == null)
            {
                CellTypeBase cellType = ActiveCell?.InheritedCellType;
                if (!CanStartEdit() || cellType is CheckBoxCellType || cellType is ComboBoxCellType) { return; }
                StartEdit(e.Text);
                e.Handled = EditElement != null;
                return;
            }
            var box = EditElement as TextBox;
            if (box == null) { return; }
            int start = box.SelectionStart;
            box.Text = box.Text.Remove(start, box.SelectionLength).Insert(start, e.Text);
            box.Select(start + e.Text.Length, 0);
            e.Handled = true;
        }

        /// <summary>The edit or selection step that F2, Escape, Backspace, Space or Shift with a move key runs, or null
        /// when the key has nothing to do.</summary>
        private ICommand TypingKeyCommand(Key key, ModifierKeys modifiers)
        {
            if (modifiers == ModifierKeys.Shift) { return ExtendKeyCommand(key); }
            if (modifiers != ModifierKeys.None) { return null; }
            Action step = null;
            if (key == Key.F2 && EditElement == null && CanStartEdit()) { step = BeginEdit; }
            else if (key == Key.Escape && EditElement != null) { step = CancelEdit; }
            else if (key == Key.Back && EditElement is TextBox) { step = RemoveCharacterBeforeCaret; }
            else if (key == Key.Space && EditElement == null && CanStartEdit() && ActiveCell.InheritedCellType is CheckBoxCellType) { step = ToggleCheckBox; }
            return step == null ? null : new EditCommands.EditCommand(step);
        }

        // Whether the active cell may be edited: there is one, it is not locked, and the grid is not read-only.
        private bool CanStartEdit()
        {
            return ActiveCell != null && !IsLocked(ActiveCell) && !IsReadOnly && OperationMode != OperationMode.ReadOnly;
        }

        // Takes off the open edit's selected text, or the character before its caret.
        private void RemoveCharacterBeforeCaret()
        {
            var box = (TextBox)EditElement;
            int start = box.SelectionStart, length = box.SelectionLength;
            if (length == 0 && start > 0) { start--; length = 1; }
            if (length > 0) { box.Text = box.Text.Remove(start, length); box.Select(start, 0); }
        }

        // Begins the check box cell's edit, turns its check over and commits it.
        private void ToggleCheckBox()
        {
            BeginEdit();
            var checkBox = EditElement as CheckBox;
            if (checkBox == null) { return; }
            checkBox.IsChecked = checkBox.IsChecked != true;
            CommitCellEdit();
        }

        // Shift with an arrow key, Home or End: the step that moves the selection's far corner that way.
        private ICommand ExtendKeyCommand(Key key)
        {
            Func<int, int, int, int, (int, int)> target;
            switch (key)
            {
                case Key.Up: target = (r, c, rows, columns) => (r - 1, c); break;
                case Key.Down: target = (r, c, rows, columns) => (r + 1, c); break;
                case Key.Left: target = (r, c, rows, columns) => (r, c - 1); break;
                case Key.Right: target = (r, c, rows, columns) => (r, c + 1); break;
                case Key.Home: target = (r, c, rows, columns) => (r, 0); break;
                case Key.End: target = (r, c, rows, columns) => (r, columns - 1); break;
                default: return null;
            }
            return new EditCommands.EditCommand(() => ExtendSelection(target));
        }

        /// <summary>Commits an open edit, moves the far corner of the block last selected from the active cell (the active
        /// cell itself when the selection is no longer that block) to the visible cell that <paramref name="target"/>
        /// gives, and selects the block from the active cell to it; the active cell stays. A corner outside the grid
        /// leaves the selection as it is.</summary>
        private void ExtendSelection(Func<int, int, int, int, (int, int)> target)
        {
            if (ActiveCell == null || !CommitCellEdit()) { return; }
            CellPosition end = _selectedRanges.Count == 1 && _selectedRanges[0] == _extendedBlock ? _selectionEnd : ActiveCellPosition;
            int[] rows = Rows.Where(row => row.IsVisible).Select(row => row.Index).ToArray();
            int[] columns = Columns.Where(column => column.IsVisible).Select(column => column.Index).ToArray();
            (int r, int c) = target(Place(rows, end.Row), Place(columns, end.Column), rows.Length, columns.Length);
            if (r < 0 || r >= rows.Length || c < 0 || c >= columns.Length) { return; }
            CellPosition a = ActiveCellPosition;
            _selectionEnd = new CellPosition(rows[r], columns[c]);
            _extendedBlock = new CellRange(Math.Min(a.Row, rows[r]), Math.Min(a.Column, columns[c]), Math.Abs(a.Row - rows[r]) + 1, Math.Abs(a.Column - columns[c]) + 1);
            Select(_extendedBlock);
        }
    }
}
