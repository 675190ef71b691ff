// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): the mouse. A left click on a cell takes
// the keyboard focus, makes the cell active and selects it, through ActiveCellPosition and Select as a key
// move does (so its events follow); Shift widens the selection from the active cell to the cell clicked,
// Ctrl adds the cell to the selection; a click on an editable check box cell also turns its check over, and a
// click on the active editable combo box cell opens its list; a click on a button cell runs its command with the
// cell and its CustomCommandParameter, and the press is marked handled, as a button takes it.
// A click on a row header selects the row (Shift: the rows from the active row to it; Ctrl: adds it), on a column header the column (but a click on its filter glyph opens
// the filter list, and while CanUserSortColumns a click sorts by the column: GcSpreadGrid.SortFilter.cs), on the corner every cell. The
// screens' mouse handlers see the event after this (it is not marked handled but on a button cell); while the left button is
// down on the grid, a move of the active cell (the click's or a screen handler's) leaves the view where it
// is. A double-click raises MouseDoubleClick as WPF does; unless a handler marks it handled, it then begins
// the edit of the editable cell clicked. A double-click whose handlers took the keyboard focus from the grid (a
// dialog they opened) is spent: the grid neither clicks nor begins an edit where the pointer is once they end. Dragging
// the right edge of a column header (a 4-pixel grip) resizes the column once the pointer has moved a drag's distance,
// and a drag that changed the width raises ResizeEnded with it (a click on the edge raises nothing); the button's
// release that ends the drag is marked handled, after the Preview handlers saw it (one that takes it ends the drag
// at the next move). The wheel scrolls three rows a notch (with Shift,
// three columns); with Ctrl it is left to the zoom.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        private const double ResizeGrip = 4;

        // Whether the left button is down on the grid: while its click and the screens' handlers of the press run, a
        // move of the active cell leaves the view where the user clicked, so the press keeps hitting what it hit.
        private bool Pressing
        {
            get { return IsMouseOver && Mouse.LeftButton == MouseButtonState.Pressed; }
        }

        // The column whose width a drag of its header's edge changes, -1 when none; where the drag began and the width then.
        private int _resizeColumn = -1;
        private double _resizeFrom, _resizeWidth;
        private bool _resizeDragged;

        // How often the keyboard focus has left the grid, and how often once the last single press was handled: the presses
        // that follow it in a double-click are spent when the focus left in between (a dialog the double-click's handlers opened).
        private int _focusLeft, _pressFocusLeft;

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!(bool)e.NewValue) { _focusLeft++; }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.ClickCount < 2) { _pressFocusLeft = _focusLeft; }
            else if (_focusLeft != _pressFocusLeft) { return; }
            if (e.Handled) { return; }
            Focus();
            CellHitTestInfo hit = HitTest(e.GetPosition(this));
            if (hit is ResizeEdgeHitTestInfo)
            {
                _resizeColumn = hit.ColumnIndex;
                _resizeFrom = e.GetPosition(_cellsPanel).X;
                _resizeWidth = ColumnSize(_resizeColumn);
                _resizeDragged = false;
                CaptureMouse();
                return;
            }
            // A press on a button cell with a command is the button's, as a button takes it: the screens' handlers of the
            // press do not see it (the building list's up and down buttons move the selection without opening the building).
            bool button = hit.Area == SpreadArea.Cells && (Cells[hit.RowIndex, hit.ColumnIndex].InheritedCellType as ButtonCellType)?.Command != null;
            Click(hit, Keyboard.Modifiers);
            // The focus the click itself moves (an edit it ends hands the focus back to the grid) does not spend the press.
            if (e.ClickCount < 2) { _pressFocusLeft = _focusLeft; }
            e.Handled = button;
        }

        private void Click(CellHitTestInfo hit, ModifierKeys modifiers)
        {
            switch (hit.Area)
            {
                case SpreadArea.Cells:
                    var cell = new CellPosition(hit.RowIndex, hit.ColumnIndex);
                    if (modifiers == ModifierKeys.Shift && ActiveCell != null)
                    {
                        CellPosition a = ActiveCellPosition;
                        Select(new CellRange(Math.Min(a.Row, cell.Row), Math.Min(a.Column, cell.Column), Math.Abs(a.Row - cell.Row) + 1, Math.Abs(a.Column - cell.Column) + 1));
                        return;
                    }
                    bool wasActive = ActiveRowIndex == cell.Row && ActiveColumnIndex == cell.Column;
                    MoveActive(cell, modifiers == ModifierKeys.Control ? SelectionType.Add : SelectionType.New);
                    if (ActiveRowIndex != cell.Row || ActiveColumnIndex != cell.Column) { return; }
                    var button = ActiveCell.InheritedCellType as ButtonCellType;
                    var parameter = new CellCommandParameter { Area = SpreadArea.Cells, CellPosition = ActiveCellPosition, CustomCommandParameter = button?.CustomCommandParameter };
                    if (button?.Command != null && button.Command.CanExecute(parameter)) { button.Command.Execute(parameter); }
                    if (EditElement != null || !CanStartEdit()) { break; }
                    if (ActiveCell.InheritedCellType is CheckBoxCellType) { ToggleCheckBox(); }
                    else if (wasActive && ActiveCell.InheritedCellType is ComboBoxCellType) { ToggleComboList(); }
                    break;
                case SpreadArea.RowHeader:
                    // Shift+click selects the rows from the active row to the clicked one, Ctrl+click adds the row
                    if (modifiers == ModifierKeys.Shift && ActiveRowIndex >= 0)
                    {
                        Select(new CellRange(Math.Min(ActiveRowIndex, hit.RowIndex), -1, Math.Abs(ActiveRowIndex - hit.RowIndex) + 1, -1));
                        break;
                    }
                    Select(new CellRange(hit.RowIndex), modifiers == ModifierKeys.Control ? SelectionType.Add : SelectionType.Row);
                    break;
                case SpreadArea.ColumnHeader:
                    if (ColumnHeaderPressed(hit)) { break; }
                    int row = ActiveRowIndex >= 0 ? ActiveRowIndex : Rows.Where(r => r.IsVisible).Select(r => r.Index).DefaultIfEmpty(-1).First();
                    if (row < 0) { return; }
                    ActiveCellPosition = new CellPosition(row, hit.ColumnIndex);
                    if (ActiveColumnIndex == hit.ColumnIndex) { Select(new CellRange(-1, hit.ColumnIndex, -1, 1)); }
                    break;
                case SpreadArea.CornerHeader:
                    Select(new CellRange(-1, -1, -1, -1));
                    break;
            }
        }

        /// <summary>Raises MouseDoubleClick; a left double-click on the active cell that no handler marked handled begins its edit.</summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Handled || e.ChangedButton != MouseButton.Left || _focusLeft != _pressFocusLeft || EditElement != null || !CanStartEdit()) { return; }
            CellHitTestInfo hit = HitTest(e.GetPosition(this));
            if (hit.Area == SpreadArea.Cells && hit.RowIndex == ActiveRowIndex && hit.ColumnIndex == ActiveColumnIndex
                && !(ActiveCell.InheritedCellType is CheckBoxCellType)) { BeginEdit(); }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizeColumn < 0 || !IsMouseCaptured) { return; }
            if (e.LeftButton != MouseButtonState.Pressed) { EndResize(); return; }
            double moved = e.GetPosition(_cellsPanel).X - _resizeFrom;
            if (!_resizeDragged && Math.Abs(moved) < SystemParameters.MinimumHorizontalDragDistance) { return; }
            _resizeDragged = true;
            Columns[_resizeColumn].Width = Math.Max(ResizeGrip, _resizeWidth + moved);
            InvalidateView();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (_resizeColumn < 0) { return; }
            EndResize();
            e.Handled = true;
        }

        // Ends the drag of a column's edge; only a drag that changed the column's width raises ResizeEnded.
        private void EndResize()
        {
            int column = _resizeColumn;
            bool changed = _resizeDragged && column < Columns.Count && Columns[column].Width != _resizeWidth;
            ReleaseMouseCapture();
            _resizeColumn = -1;
            if (changed) { ResizeEnded?.Invoke(this, new ResizeEventArgs { ResizeDirection = ResizeDirection.Column, ResizeItem = column, Items = new[] { column } }); }
            InvalidateView();
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            _resizeColumn = -1;
        }

        protected override void OnQueryCursor(QueryCursorEventArgs e)
        {
            base.OnQueryCursor(e);
            if (_resizeColumn >= 0 || HitTest(e.GetPosition(this)) is ResizeEdgeHitTestInfo)
            {
                e.Cursor = Cursors.SizeWE;
                e.Handled = true;
            }
        }

        /// <summary>The wheel scrolls three rows a notch, with Shift three columns; Ctrl+wheel is left to the zoom.</summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Handled || (Keyboard.Modifiers & ModifierKeys.Control) != 0 || e.Delta == 0) { return; }
            bool vertical = (Keyboard.Modifiers & ModifierKeys.Shift) == 0;
            int old = vertical ? TopRow : LeftColumn;
            ScrollBy(vertical, -Math.Sign(e.Delta) * Math.Max(1, (int)Math.Round(Math.Abs(e.Delta) / 40.0)));
            e.Handled = old != (vertical ? TopRow : LeftColumn);
        }
    }
}
