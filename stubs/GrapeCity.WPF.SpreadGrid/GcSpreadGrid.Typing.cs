// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): the keys that edit its cells and
// widen its selection. Text typed on the grid while no cell is edited starts an edit of the active cell
// (not of a locked cell, nor on a read-only grid, nor of a check box cell) whose text the typed text
// replaces; while a text or number edit (or an editable combo's text) is open, typed text replaces its
// selected text at its caret and Backspace takes off the selection or the character before the caret.
// On a combo box cell, F4 or Alt+Down begins its edit and opens (or closes) its list on the chosen item; the
// list takes the keyboard focus (Up/Down move through it, Enter chooses, Escape closes it, as a combo box
// does); with the list closed, Up
// and Down choose the previous or next item while its edit is open, and typed text chooses the first item whose shown
// text starts with the text typed into that edit (an editable combo's text takes it instead); each
// change of choice comes after EditElementShowing and raises the element's SelectionChanged once.
// F2 starts an edit that keeps the cell's text, Escape cancels the open
// edit, and Space on a check box cell toggles it and commits. Edits start through BeginEdit's steps, so
// CellBeginEdit and EditElementShowing come first; moving off the cell (Enter, Tab, an arrow key)
// commits the edit. Shift with an arrow key, Home or End widens the selection from the active cell,
// which stays where it is, to the cell moved to. A screen's own input binding of a key on the grid, and
// a PreviewKeyDown or PreviewTextInput handler that sets Handled, takes the key first; but while the open
// text edit accepts return (AcceptsReturn), Enter and Shift+Enter put a line break at its caret, as the
// edit box does while it has the focus, before the grid's input bindings and before a PreviewKeyDown
// handler attached to the grid itself (a handler on a window or panel around the grid still comes first);
// a text edit that already holds its MaxLineCount lines (when above 0) takes no more, and Enter goes on as
// in any other edit (an edit box that has the focus hands it back to the grid first, so it adds no line itself).
using System;
using System.ComponentModel;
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

        // The text typed so far into the combo edit that it picks an item of.
        private string _comboTyped;

        private ComboBox _comboTypedInto;

        /// <summary>Typed text starts an edit of the active cell with that text, or replaces the selected text at the
        /// caret of the open text or number edit (or editable combo); in a combo edit that is not editable it chooses
        /// an item. Text of control characters (Backspace, Escape) is left to the keys.</summary>
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            base.OnTextInput(e);
            if (e.Handled || string.IsNullOrEmpty(e.Text) || e.Text.Any(char.IsControl)) { return; }
            bool starting = EditElement == null;
            if (starting)
            {
                CellTypeBase cellType = ActiveCell?.InheritedCellType;
                if (!CanStartEdit() || cellType is CheckBoxCellType) { return; }
                bool combo = cellType is ComboBoxCellType;
                StartEdit(combo ? null : e.Text);
                if (!combo || !(EditElement is ComboBox)) { e.Handled = EditElement != null; return; }
            }
            var comboBox = EditElement as ComboBox;
            if (comboBox != null && !comboBox.IsEditable) { PickComboItem(comboBox, e.Text); e.Handled = true; return; }
            e.Handled = ChangeEditText(e.Text, 0, 0, starting);
        }

        /// <summary>While a text edit that accepts return is open, Enter and Shift+Enter put a line break at its caret and
        /// are handled there, as the edit box takes them while it has the focus; not past the edit's MaxLineCount lines
        /// (when above 0), where the key goes on as in any other edit: from the grid, as a focused edit box that accepts
        /// return would add the line itself.</summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
            if (e.Handled || e.Key != Key.Enter || (modifiers != ModifierKeys.None && modifiers != ModifierKeys.Shift)) { return; }
            var box = EditElement as TextBox;
            var limited = box as Editors.TextEditElement;
            if (limited != null && limited.MaxLineCount > 0 && box.Text.Remove(box.SelectionStart, box.SelectionLength).Split('\n').Length >= limited.MaxLineCount) { if (box.IsKeyboardFocusWithin) { Focus(); } return; }
            if (box != null && box.AcceptsReturn) { e.Handled = ChangeEditText(Environment.NewLine, 0, 0); }
        }

        /// <summary>The combo box step a key runs before the navigation keys: F4 or Alt+Down on a combo box cell begins
        /// its edit (when none is open) and opens or closes its list; while a combo edit is open, Up and Down choose the
        /// previous or next item. Null for any other key.</summary>
        private ICommand ComboKeyCommand(Key key, ModifierKeys modifiers)
        {
            Action step = null;
            bool comboCell = ActiveCell?.InheritedCellType is ComboBoxCellType;
            if (((key == Key.F4 && modifiers == ModifierKeys.None) || (key == Key.Down && modifiers == ModifierKeys.Alt))
                && comboCell && (EditElement is ComboBox || (EditElement == null && CanStartEdit())))
            {
                step = ToggleComboList;
            }
            else if ((key == Key.Up || key == Key.Down) && modifiers == ModifierKeys.None && EditElement is ComboBox)
            {
                int by = key == Key.Up ? -1 : 1;
                step = () => ChooseComboItem((ComboBox)EditElement, by);
            }
            return step == null ? null : new EditCommands.EditCommand(step);
        }

        // Begins the combo cell's edit when none is open, then opens its list, or closes it when open. An opened list
        // takes the keyboard focus, so Up/Down move through it, Enter chooses and Escape closes it, as a combo box does. An
        // edit just begun is laid out first, so its list opens at once on the chosen item and Down goes on to the next one.
        private void ToggleComboList()
        {
            BeginEdit();
            var comboBox = EditElement as ComboBox;
            if (comboBox == null) { return; }
            if (!comboBox.IsDropDownOpen) { comboBox.UpdateLayout(); comboBox.Focus(); }
            comboBox.IsDropDownOpen = !comboBox.IsDropDownOpen;
        }

        // Chooses the item that many places after (before, when negative) the chosen one, kept inside the list.
        private static void ChooseComboItem(ComboBox comboBox, int by)
        {
            int index = Math.Max(0, Math.Min(comboBox.Items.Count - 1, comboBox.SelectedIndex + by));
            if (comboBox.Items.Count > 0 && index != comboBox.SelectedIndex) { comboBox.SelectedIndex = index; }
        }

        // Chooses the first item whose shown text starts with the text typed into this combo edit so far and the new
        // text, or else with the new text alone (typing starts again); no item starting so leaves the choice.
        private void PickComboItem(ComboBox comboBox, string typed)
        {
            if (_comboTypedInto != comboBox) { _comboTypedInto = comboBox; _comboTyped = string.Empty; }
            int index = MatchingItem(comboBox, _comboTyped + typed);
            if (index < 0) { _comboTyped = string.Empty; index = MatchingItem(comboBox, typed); }
            if (index < 0) { return; }
            _comboTyped += typed;
            if (index != comboBox.SelectedIndex) { comboBox.SelectedIndex = index; }
        }

        // The index of the first item whose shown text starts with the text; -1 when none.
        private static int MatchingItem(ComboBox comboBox, string text)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (ItemText(comboBox, comboBox.Items[i]).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) { return i; }
            }
            return -1;
        }

        /// <summary>The text a combo shows for an item: its DisplayMemberPath member, else the item itself.</summary>
        internal static string ItemText(ComboBox comboBox, object item)
        {
            PropertyDescriptor member = item == null || string.IsNullOrEmpty(comboBox.DisplayMemberPath) ? null : TypeDescriptor.GetProperties(item)[comboBox.DisplayMemberPath];
            return Convert.ToString(member == null ? item : member.GetValue(item));
        }

        /// <summary>The text box of the open edit: a text or number edit element, or the text box of an editable combo's
        /// template; null for another edit, and for an editable combo that is not shown (it has no template).</summary>
        private TextBox EditTextBox()
        {
            var comboBox = EditElement as ComboBox;
            if (comboBox == null || !comboBox.IsEditable) { return EditElement as TextBox; }
            if (System.Windows.Media.VisualTreeHelper.GetParent(comboBox) == null) { return null; }
            comboBox.ApplyTemplate();
            return comboBox.Template?.FindName("PART_EditableTextBox", comboBox) as TextBox;
        }

        // Whether the open edit has a text: a text or number edit, or an editable combo.
        private bool HasEditText()
        {
            return EditElement is TextBox || (EditElement as ComboBox)?.IsEditable == true;
        }

        /// <summary>Puts <paramref name="insert"/> in place of the open edit's selected text (all of it when
        /// <paramref name="whole"/>; else, with nothing selected, in place of <paramref name="before"/> characters before
        /// the caret and <paramref name="after"/> after it) and the caret after it. An editable combo with no text box
        /// yet has its caret at the end of its text. False when no edit text is open.</summary>
        private bool ChangeEditText(string insert, int before, int after, bool whole = false)
        {
            TextBox box = EditTextBox();
            var comboBox = EditElement as ComboBox;
            if (box == null && (comboBox == null || !comboBox.IsEditable)) { return false; }
            string text = (box != null ? box.Text : comboBox.Text) ?? string.Empty;
            int start = box != null ? box.SelectionStart : text.Length, length = box != null ? box.SelectionLength : 0;
            if (whole) { start = 0; length = text.Length; }
            else if (length == 0)
            {
                int from = Math.Max(0, start - before);
                length = Math.Min(text.Length, start + after) - from;
                start = from;
            }
            text = text.Remove(start, length).Insert(start, insert);
            if (box == null) { comboBox.Text = text; return true; }
            box.Text = text;
            box.Select(start + insert.Length, 0);
            return true;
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
            else if (key == Key.Back && HasEditText()) { step = () => ChangeEditText(string.Empty, 1, 0); }
            else if (key == Key.Space && EditElement == null && CanStartEdit() && ActiveCell.InheritedCellType is CheckBoxCellType) { step = ToggleCheckBox; }
            return step == null ? null : new EditCommands.EditCommand(step);
        }

        // Whether the active cell may be edited: there is one, it is not locked, and the grid is not read-only.
        private bool CanStartEdit()
        {
            return ActiveCell != null && !IsLocked(ActiveCell) && !IsReadOnly && OperationMode != OperationMode.ReadOnly;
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
