// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): its clipboard and clearing steps
// and the keys that run them. Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste (while
// CanUserCutCopyPaste), Delete clears the selected cells that are not locked (while no cell is
// edited); every cell of a read-only grid (IsReadOnly, or OperationMode ReadOnly) is locked, and such a grid takes no
// paste at all (no event, no selection); while a text or number edit (or an editable combo's text) is open, these four keys act on the
// edit's text at its caret and selection instead, as an edit box does. A screen's own input binding of one of these keys on the grid takes the key first. A paste raises
// ClipboardPasting before it writes the cells and ClipboardPasted after, with the pasted block
// selected. The clipboard holds the visible cells' texts, tab-separated, one line per row (a text holding a line
// break, a tab or a quote in double quotes); a pasted
// cell that starts with a double quote runs to its closing quote, as a spreadsheet quotes a cell
// holding line breaks, tabs or quotes (a doubled quote inside stands for one). A paste into one selected
// range larger than the copied block fills it, the block repeated. Copying, pasting and
// clearing pass over hidden rows and columns. The keys that move the active cell, edit a cell or widen
// the selection are taken here too (see GcSpreadGrid.Navigation.cs and GcSpreadGrid.Typing.cs); a combo
// cell's keys come before the navigation keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        /// <summary>A combo box cell's keys run their steps first (see GcSpreadGrid.Typing.cs); while an edit with a text is
        /// open, Ctrl+C, Ctrl+X, Ctrl+V and Delete act on that text; else Ctrl+C, Ctrl+X and Ctrl+V run the Copy, Cut and
        /// Paste edit commands while CanUserCutCopyPaste is true, Delete runs Clear while no cell is edited, the navigation
        /// keys run their navigation commands, and the edit and selection keys their steps (see GcSpreadGrid.Typing.cs).
        /// Input bindings are matched before this runs, so a key that one of the grid's input bindings takes never comes here.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) { return; }
            ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
            ICommand command = ComboKeyCommand(e.Key == Key.System ? e.SystemKey : e.Key, modifiers) ?? EditTextKeyCommand(e.Key, modifiers);
            if (command == null && modifiers == ModifierKeys.None && e.Key == Key.Delete && EditElement == null) { command = EditCommands.Clear; }
            else if (command == null && modifiers == ModifierKeys.Control && CanUserCutCopyPaste)
            {
                switch (e.Key)
                {
                    case Key.C: command = EditCommands.Copy; break;
                    case Key.X: command = EditCommands.Cut; break;
                    case Key.V: command = EditCommands.Paste; break;
                }
            }
            command = command ?? NavigationKeyCommand(e.Key, modifiers) ?? TypingKeyCommand(e.Key, modifiers);
            if (command == null) { return; }
            command.Execute(null);
            e.Handled = true;
        }

        /// <summary>While an edit with a text is open: Ctrl+V pastes the clipboard's text at its caret in place of its
        /// selection, Ctrl+C copies its selection, Ctrl+X cuts it, and Delete takes off the selection or the character
        /// after the caret (an editable combo not shown yet copies and cuts its whole text). Null otherwise.</summary>
        private ICommand EditTextKeyCommand(Key key, ModifierKeys modifiers)
        {
            if (!HasEditText()) { return null; }
            TextBox box = EditTextBox();
            var comboBox = EditElement as ComboBox;
            Action step = null;
            if (modifiers == ModifierKeys.None && key == Key.Delete) { step = () => ChangeEditText(string.Empty, 0, 1); }
            else if (modifiers != ModifierKeys.Control) { return null; }
            else if (key == Key.V) { step = box != null ? (Action)box.Paste : () => ChangeEditText(Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty, 0, 0); }
            else if (key == Key.C) { step = box != null ? (Action)box.Copy : () => { if (!string.IsNullOrEmpty(comboBox.Text)) { Clipboard.SetText(comboBox.Text); } }; }
            else if (key == Key.X) { step = box != null ? (Action)box.Cut : () => { if (!string.IsNullOrEmpty(comboBox.Text)) { Clipboard.SetText(comboBox.Text); comboBox.Text = string.Empty; } }; }
            return step == null ? null : new EditCommands.EditCommand(step);
        }

        /// <summary>Puts the texts of the one selected range (the active cell when none is selected) on the
        /// clipboard, as GetClip gives them; with several ranges selected it copies nothing.</summary>
        internal void Copy()
        {
            IList<CellRange> ranges = EditRanges();
            if (ranges.Count != 1) { return; }
            CellRange r = ranges[0];
            Clipboard.SetText(GetClip(r.Row, r.Column, r.RowCount, r.ColumnCount));
        }

        /// <summary>Copies the one selected range, then clears its visible cells that are not locked; with several
        /// ranges selected it does nothing.</summary>
        internal void Cut()
        {
            IList<CellRange> ranges = EditRanges();
            if (ranges.Count != 1) { return; }
            Copy();
            ClearCells(ranges);
        }

        /// <summary>Clears the visible cells of the selected ranges (the active cell when none is selected) that are not locked.</summary>
        internal void Clear()
        {
            ClearCells(EditRanges());
        }

        /// <summary>Pastes the clipboard's text as the Paste edit command does: ClipboardPasting comes first with the
        /// target block (PasteRange); unless a handler sets Handled, the block's visible cells that are not locked take
        /// the values, the block is selected and ClipboardPasted follows. A paste that a handler runs through the edit
        /// command raises both events again. A read-only grid takes no paste.</summary>
        internal void PasteClipboard()
        {
            string[][] values = ClipboardValues();
            CellRange range = PasteRange(values);
            if (range == null || IsReadOnly || OperationMode == OperationMode.ReadOnly) { return; }
            var pasting = new ClipboardPastingEventArgs { CellRange = range };
            ClipboardPasting?.Invoke(this, pasting);
            if (pasting.Handled) { return; }
            WritePaste(range, values, null);
            Select(range);
            ClipboardPasted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The clipboard's text as lines of tab-separated values (ClipboardText.Split); null when it holds no text.</summary>
        protected static string[][] ClipboardValues()
        {
            return ClipboardText.Split(Clipboard.ContainsText() ? Clipboard.GetText() : null);
        }

        /// <summary>The block the values take: as many visible rows and columns as they have (or as the one selected range
        /// has, when it is larger), from the top-left cell of the one selected range (the active cell when none or several
        /// are selected), cut at the grid's edges; hidden rows and columns between them fall inside the block. Null when
        /// there are no values or no such cell.</summary>
        protected CellRange PasteRange(string[][] values)
        {
            if (values == null) { return null; }
            int row = ActiveRowIndex;
            int column = ActiveColumnIndex;
            int rowCount = values.Length, columnCount = values.Max(line => line.Length);
            if (_selectedRanges.Count == 1)
            {
                row = Math.Max(0, _selectedRanges[0].Row);
                column = Math.Max(0, _selectedRanges[0].Column);
                rowCount = Math.Max(rowCount, _selectedRanges[0].RowCount);
                columnCount = Math.Max(columnCount, _selectedRanges[0].ColumnCount);
            }
            if (row < 0 || column < 0) { return null; }
            List<int> rows = VisibleRows(row, -1).Take(rowCount).ToList();
            List<int> columns = VisibleColumns(column, -1).Take(columnCount).ToList();
            if (rows.Count == 0 || columns.Count == 0) { return null; }
            return new CellRange(rows[0], columns[0], rows[rows.Count - 1] - rows[0] + 1, columns[columns.Count - 1] - columns[0] + 1);
        }

        /// <summary>Writes the values, line after line, into the block's visible cells that are not locked, in the
        /// columns that <paramref name="pasteColumn"/> (asked once per column) lets through; a block larger than the
        /// values takes them over again from its start, and a line shorter than the others leaves its last cells empty.</summary>
        protected void WritePaste(CellRange range, string[][] values, Func<int, bool> pasteColumn)
        {
            List<int> rows = VisibleRows(range.Row, range.RowCount);
            List<int> columns = VisibleColumns(range.Column, range.ColumnCount);
            int width = values.Max(line => line.Length);
            for (int c = 0; c < columns.Count; c++)
            {
                if (pasteColumn != null && !pasteColumn(columns[c])) { continue; }
                for (int r = 0; r < rows.Count; r++)
                {
                    Cell cell = Cells[rows[r], columns[c]];
                    string[] line = values[r % values.Length];
                    if (!IsLocked(cell)) { cell.Value = c % width < line.Length ? line[c % width] : null; }
                }
            }
        }

        // The visible rows a range covers: from its row (the first when negative), as many as its count (to the end when negative).
        private List<int> VisibleRows(int row, int rowCount)
        {
            return BandIndexes(row, rowCount, Rows.Count).Where(i => Rows[i].IsVisible).ToList();
        }

        // The visible columns a range covers, as VisibleRows counts rows.
        private List<int> VisibleColumns(int column, int columnCount)
        {
            return BandIndexes(column, columnCount, Columns.Count).Where(i => Columns[i].IsVisible).ToList();
        }

        private static IEnumerable<int> BandIndexes(int first, int count, int total)
        {
            int from = Math.Max(0, first);
            int to = first < 0 || count < 0 ? total : Math.Min(total, first + count);
            return Enumerable.Range(from, Math.Max(0, to - from));
        }

        // The selected ranges, or the active cell's when none is selected.
        private IList<CellRange> EditRanges()
        {
            if (_selectedRanges.Count > 0 || ActiveCell == null) { return SelectedRanges; }
            return new[] { new CellRange(ActiveCellPosition) };
        }

        // Empties the ranges' visible cells that are not locked.
        private void ClearCells(IList<CellRange> ranges)
        {
            var cells = new List<Cell>();
            foreach (CellRange r in ranges)
            {
                List<int> columns = VisibleColumns(r.Column, r.ColumnCount);
                cells.AddRange(VisibleRows(r.Row, r.RowCount).SelectMany(row => columns.Select(c => Cells[row, c])));
            }
            foreach (Cell cell in cells.Distinct().Where(c => !IsLocked(c))) { cell.Value = null; }
        }

        // Every cell of a read-only grid is locked; else a cell is locked by its own setting, else its row's, else its
        // column's, else the grid's.
        private bool IsLocked(Cell cell)
        {
            if (IsReadOnly || OperationMode == OperationMode.ReadOnly) { return true; }
            return cell.LockedValue ?? cell.Row.LockedValue ?? cell.Column.LockedValue ?? Locked;
        }
    }

    /// <summary>Reads pasted text into cells as a spreadsheet writes it: tabs part the cells, a line break (CR LF or
    /// LF) ends the line, and a cell that starts with a double quote closed before a tab, a line break or the end runs
    /// to that quote, keeping the tabs and line breaks inside and taking a doubled quote for one.</summary>
    internal static class ClipboardText
    {
        /// <summary>The lines of cell values; null for no text. The line break that ends the text starts no line.</summary>
        internal static string[][] Split(string text)
        {
            if (string.IsNullOrEmpty(text)) { return null; }
            var lines = new List<string[]>();
            var line = new List<string>();
            var cell = new StringBuilder();
            bool cellStart = true;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int close = cellStart && c == '"' ? QuoteEnd(text, i) : -1;
                cellStart = false;
                if (close > 0)
                {
                    cell.Append(text.Substring(i + 1, close - i - 1).Replace("\"\"", "\""));
                    i = close;
                }
                else if (c == '\t')
                {
                    line.Add(cell.ToString());
                    cell.Clear();
                    cellStart = true;
                }
                else if (c == '\n' || (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n'))
                {
                    if (c == '\r') { i++; }
                    line.Add(cell.ToString());
                    lines.Add(line.ToArray());
                    line.Clear();
                    cell.Clear();
                    cellStart = true;
                }
                else
                {
                    cell.Append(c);
                }
            }
            if (!cellStart || line.Count > 0)
            {
                line.Add(cell.ToString());
                lines.Add(line.ToArray());
            }
            return lines.ToArray();
        }

        // The quote that closes the cell opened by the quote at start: the first lone quote (a doubled one stands for
        // a quote) followed by a tab, a line break or the end; -1 when there is none, and the cell is read as it stands.
        private static int QuoteEnd(string text, int start)
        {
            for (int i = start + 1; i < text.Length; i++)
            {
                if (text[i] != '"') { continue; }
                if (i + 1 < text.Length && text[i + 1] == '"') { i++; continue; }
                return i + 1 == text.Length || text[i + 1] == '\t' || text[i + 1] == '\r' || text[i + 1] == '\n' ? i : -1;
            }
            return -1;
        }
    }
}
