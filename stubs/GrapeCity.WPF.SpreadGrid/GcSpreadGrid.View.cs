// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): its view, editing and
// file calls. Showing a cell, row or column moves the grid's view (see GcSpreadGrid.Viewport.cs); a hit
// test and a cell's display bounds are worked out from the header sizes, column widths, row heights and
// the view, in the grid's own units. Editing opens an edit element of the cell's kind, as the grid does,
// and shows it over the cell; the keyboard focus stays on the grid, which takes the typed text (an opened
// combo list takes the focus instead, see GcSpreadGrid.Typing.cs, and so does the edit box when clicked into). A cell edit begun in a row starts that row's edit,
// which ends, raising RowEditEnded, when the active cell leaves the row or CommitRowEdit is called.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid.Editors;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        public event EventHandler<EditElementShowingEventArgs> EditElementShowing;

        public event EventHandler<SpreadCellEditEndingEventArgs> CellEditEnding;

        public event EventHandler<SpreadCellEditEndedEventArgs> CellEditEnded;

        public event EventHandler<SpreadCellBeginEditEventArgs> CellBeginEdit;

        public event EventHandler<SpreadCellEnterEventArgs> CellEnter;

        public event EventHandler<SpreadCellLeaveEventArgs> CellLeave;

        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;

        public event EventHandler ClipboardPasted;

        public event EventHandler<ClipboardPastingEventArgs> ClipboardPasting;

        public event EventHandler FilteringRefreshDataList;

        public event EventHandler<InitializingNewItemEventArgs> InitializingNewItem;

        public event EventHandler<SpreadCollectionChangedEventArgs> RowCollectionChanged;

        // A column moved by the user; the stand-in moves no columns, so it never raises it.
        public event EventHandler<SpreadCollectionChangedEventArgs> ColumnCollectionChanged { add { } remove { } }

        public event EventHandler<SpreadRowEditEndedEventArgs> RowEditEnded;

        public event EventHandler<SpreadScrollChangedEventArgs> ScrollChanged;

        public event EventHandler SelectionChanged;

        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;

        public event EventHandler<ResizeEventArgs> ResizeEnded;

        private object _editStartValue;

        private bool _endingEdit;

        // The row whose edit began with a cell edit in it and has not ended yet; null when none.
        private Row _editRow;

        protected virtual void OnEditElementShowing(EditElementShowingEventArgs e)
        {
            EditElement = e.EditElement;
            _cellsPanel.ShowEditElement(EditElement);
            EditElementShowing?.Invoke(this, e);
        }

        protected virtual void OnCellEditEnding(SpreadCellEditEndingEventArgs e)
        {
            CellEditEnding?.Invoke(this, e);
        }

        internal void OnCellValueChanged(Cell cell)
        {
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs { Row = cell.RowIndex, Column = cell.ColumnIndex });
        }

        internal void OnInitializingNewItem(object item)
        {
            InitializingNewItem?.Invoke(this, new InitializingNewItemEventArgs(item));
        }

        protected virtual void OnRowCollectionChanged(SpreadCollectionChangedEventArgs e)
        {
            RowCollectionChanged?.Invoke(this, e);
        }

        /// <summary>Moves the view so the cell shows where the positions say (Nearest: only when it is not wholly shown).</summary>
        public void ShowCell(int row, int column, VerticalPosition verticalPosition = VerticalPosition.Nearest,
            HorizontalPosition horizontalPosition = HorizontalPosition.Nearest)
        {
            ShowRow(row, verticalPosition);
            ShowColumn(column, horizontalPosition);
        }

        public void ShowRow(int row, VerticalPosition position)
        {
            Show(true, row, Where(position));
        }

        public void ShowColumn(int column, HorizontalPosition position)
        {
            Show(false, column, Where(position));
        }

        public void ScrollIntoView(int row, int column)
        {
            ShowCell(row, column);
        }

        public void ScrollIntoViewWithSelect(int row, int column)
        {
            SetActiveCell(row, column, true);
            ShowCell(row, column);
        }

        public void ScrollRowIntoView(int row)
        {
            ShowRow(row, VerticalPosition.Nearest);
        }

        /// <summary>Whether the cell shows wholly in the grid's view.</summary>
        public bool IsCellInView(int row, int column)
        {
            Size view = ViewSize;
            return ViewRows(view).Any(b => b.Index == row && b.Start + b.Size <= view.Height)
                && ViewColumns(view).Any(b => b.Index == column && b.Start + b.Size <= view.Width);
        }

        /// <summary>What shows at the point, given in the grid's units: a cell (Cells), a column header cell
        /// (ColumnHeader; a ResizeEdgeHitTestInfo on the grip at a resizable column's right edge), a row header cell
        /// (RowHeader, whose column is the header's column), the corner (CornerHeader), or None, row and column -1.</summary>
        public CellHitTestInfo HitTest(Point point)
        {
            Point p = _cellsPanel.IsDescendantOf(this) ? TranslatePoint(point, _cellsPanel) : point;
            Size view = ViewSize;
            if (p.X < 0 || p.Y < 0 || p.X >= view.Width || p.Y >= view.Height) { return new CellHitTestInfo { Area = SpreadArea.None, RowIndex = -1, ColumnIndex = -1, Point = point }; }
            bool headerRow = p.Y < HeaderHeight, headerColumn = p.X < HeaderWidth;
            var row = (headerRow ? HeaderRows() : ViewRows(view)).FirstOrDefault(b => p.Y >= b.Start && p.Y < b.Start + b.Size);
            var column = (headerColumn ? HeaderColumns() : ViewColumns(view)).FirstOrDefault(b => p.X >= b.Start && p.X < b.Start + b.Size);
            if (row.Size <= 0 || column.Size <= 0) { return new CellHitTestInfo { Area = SpreadArea.None, RowIndex = -1, ColumnIndex = -1, Point = point }; }
            SpreadArea area = headerRow ? (headerColumn ? SpreadArea.CornerHeader : SpreadArea.ColumnHeader) : headerColumn ? SpreadArea.RowHeader : SpreadArea.Cells;
            CellHitTestInfo hit = area == SpreadArea.ColumnHeader && column.Start + column.Size - p.X <= ResizeGrip && Columns[column.Index].CanUserResize
                ? new ResizeEdgeHitTestInfo() : new CellHitTestInfo();
            hit.Area = area;
            hit.RowIndex = row.Index;
            hit.ColumnIndex = column.Index;
            hit.ColumnName = headerColumn ? null : Columns[column.Index].Name;
            hit.Point = point;
            hit.CellPoint = hit.Position;
            hit.CellRange = new CellRange(row.Index, column.Index, 1, 1);
            return hit;
        }

        /// <summary>Where the cell shows in the grid's units, the view taken into account (a cell scrolled out lies
        /// outside the grid); for the ColumnHeader or RowHeader area the header's cell. Empty for no such cell.</summary>
        public Rect GetCellDisplayBounds(int row, int column, SpreadArea area)
        {
            Rect rect = CellRect(row, column, area);
            return rect.IsEmpty || !_cellsPanel.IsDescendantOf(this) ? rect : _cellsPanel.TransformToAncestor(this).TransformBounds(rect);
        }

        public void AutoFitColumns(params int[] columns)
        {
        }

        public void RefreshCellValue()
        {
        }

        public void RefreshCellValue(CellRange range)
        {
        }

        public void RefreshContent()
        {
        }

        public void UpdateSpanRowLayouts()
        {
        }

        public void SuspendCalcService()
        {
        }

        public void ResumeCalcService(bool recalculate)
        {
        }

        /// <summary>Starts editing the active cell: an edit element of the cell's kind (a check box,
        /// a combo box, a number or a text box) shows the cell's value and is the EditElement until
        /// the edit ends.</summary>
        public void BeginEdit()
        {
            StartEdit(null);
        }

        // Starts the active cell's edit as BeginEdit does; a text typed on the grid, when given, replaces a text or
        // number edit element's text before EditElementShowing, so its handlers see the typed text; the caret starts at
        // the end of the text.
        private void StartEdit(string typed)
        {
            Cell cell = ActiveCell;
            if (cell == null || EditElement != null) { return; }
            var beginning = new SpreadCellBeginEditEventArgs { CellPosition = cell.Position };
            CellBeginEdit?.Invoke(this, beginning);
            if (beginning.Cancel) { return; }
            cell.IsEditing = true;
            _editRow = cell.Row;
            FrameworkElement element = CreateEditElement(cell);
            _editStartValue = EditValue(element);
            var box = element as TextBox;
            if (box != null)
            {
                if (typed != null) { box.Text = typed; }
                box.CaretIndex = box.Text.Length;
            }
            OnEditElementShowing(new EditElementShowingEventArgs { EditElement = element, CellPosition = cell.Position });
        }

        public void BeginEdit(CellPosition position)
        {
            ActiveCellPosition = position;
            BeginEdit();
        }

        public void CancelEdit()
        {
            EndEdit(SpreadEditAction.Cancel);
        }

        public bool CommitEdit()
        {
            return EndEdit(SpreadEditAction.Commit);
        }

        public bool CommitCellEdit(bool commitImmediate = false)
        {
            return EndEdit(SpreadEditAction.Commit);
        }

        /// <summary>Commits the cell edit, then ends the row edit, if one is pending, raising RowEditEnded.</summary>
        public bool CommitRowEdit(bool commitImmediate = false)
        {
            if (!EndEdit(SpreadEditAction.Commit)) { return false; }
            EndRowEdit();
            return true;
        }

        // Ends the pending row edit: RowEditEnded tells the row's index; a row that went meanwhile raises nothing.
        private void EndRowEdit()
        {
            Row row = _editRow;
            _editRow = null;
            if (row != null && row.Index >= 0) { RowEditEnded?.Invoke(this, new SpreadRowEditEndedEventArgs { RowIndex = row.Index, EditAction = SpreadEditAction.Commit }); }
        }

        public void FinishEditing()
        {
            EndEdit(SpreadEditAction.Commit);
        }

        // Ends the active cell's edit: CellEditEnding may keep it open; a commit writes the edit
        // element's value to the cell when it changed; then EditElement is cleared and CellEditEnded follows.
        // An end asked for while CellEditEnding runs or the value is written ends nothing more.
        private bool EndEdit(SpreadEditAction action)
        {
            Cell cell = ActiveCell;
            if (EditElement == null || _endingEdit) { return true; }
            // The rows went while the cell was edited: its edit element goes with them.
            if (cell == null) { EditElement = null; _cellsPanel.ShowEditElement(null); return true; }
            var ending = new SpreadCellEditEndingEventArgs { CellPosition = cell.Position, EditAction = action };
            _endingEdit = true;
            try { OnCellEditEnding(ending); }
            finally { _endingEdit = false; }
            if (ending.Cancel) { return false; }
            object value = EditValue(EditElement);
            if (action == SpreadEditAction.Commit && !Equals(value, _editStartValue))
            {
                _endingEdit = true;
                try { cell.Value = value; }
                finally { _endingEdit = false; }
            }
            EditElement = null;
            _cellsPanel.ShowEditElement(null);
            cell.IsEditing = false;
            CellEditEnded?.Invoke(this, new SpreadCellEditEndedEventArgs { CellPosition = cell.Position, EditAction = action });
            return true;
        }

        private static FrameworkElement CreateEditElement(Cell cell)
        {
            CellTypeBase cellType = cell.InheritedCellType;
            object value = cell.Value is DBNull ? null : cell.Value;
            if (cellType is CheckBoxCellType)
            {
                var checkBox = (CheckBoxCellType)cellType;
                return new CheckBoxEditElement { Owner = new Presenters.CellPresenter { Cell = cell }, IsThreeState = checkBox.IsThreeState, IsChecked = value as bool? ?? (checkBox.IsThreeState ? (bool?)null : false) };
            }
            if (cellType is ComboBoxCellType)
            {
                // The shown text is the cell type's display member or content path; an editable combo shows a value no item has as its text.
                var combo = (ComboBoxCellType)cellType;
                var element = new ComboBoxEditElement
                {
                    ItemsSource = combo.ItemsSource ?? combo.Items,
                    DisplayMemberPath = combo.DisplayMember ?? combo.DisplayMemberPath ?? combo.ContentPath,
                    ContentPath = combo.ContentPath,
                    SelectedValuePath = combo.ValueMember ?? combo.SelectedValuePath,
                    IsEditable = combo.IsEditable || combo.Editable,
                    SelectedValue = value,
                };
                if (element.IsEditable && element.SelectedIndex < 0) { element.Text = Convert.ToString(value); }
                return element;
            }
            if (cellType is NumberCellType)
            {
                decimal number;
                return new NumberEditElement { Text = cell.Text, Value = value != null && decimal.TryParse(Convert.ToString(value), out number) ? number : (decimal?)null };
            }
            return new TextEditElement { Text = cell.Text };
        }

        private static object EditValue(FrameworkElement element)
        {
            if (element is CheckBox) { return ((CheckBox)element).IsChecked; }
            var comboBox = element as ComboBox;
            // An editable combo's text that its chosen item does not show is its value.
            if (comboBox != null) { return comboBox.IsEditable && ItemText(comboBox, comboBox.SelectedItem) != (comboBox.Text ?? string.Empty) ? comboBox.Text : comboBox.SelectedValue; }
            if (element is NumberEditElement) { return ((NumberEditElement)element).Value; }
            return ((TextBox)element).Text;
        }

        public bool CommandToCell(CellPosition position, RoutedCommand command)
        {
            return false;
        }

        public bool CommandToCell(Point point, RoutedCommand command)
        {
            return false;
        }

        public SpreadGridCommandResult PerformAction(RoutedCommand command)
        {
            return SpreadGridCommandResult.Failed;
        }
    }
}
