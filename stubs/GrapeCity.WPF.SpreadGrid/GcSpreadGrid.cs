// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): a plain control whose
// rows, columns and cells keep what the code sets; ItemsSource gives one row per item, items added
// to or removed from the bound list add or remove their rows, and the active cell stays on its row.
// The rows stand in the order of the SortDescriptions and the FilterDescriptions hide rows (see
// GcSpreadGrid.SortFilter.cs).
// Its one visual child is the ManipulationContainer (it takes no focus) whose layout transform Ctrl+wheel
// zooms; the container's content is the panel that draws the headers and cells in view and holds an open
// edit element (see GcSpreadGrid.Render.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid.Presenters;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(GcSpreadGrid), new PropertyMetadata(null, OnItemsSourceChanged));

        public static readonly DependencyProperty IsCurrentProperty = DependencyProperty.RegisterAttached(
            "IsCurrent", typeof(bool), typeof(GcSpreadGrid), new PropertyMetadata(false));

        private readonly List<CellRange> _selectedRanges = new List<CellRange>();

        private readonly ManipulationContainer _manipulationContainer = new ManipulationContainer
        {
            LayoutTransform = new MatrixTransform(Matrix.Identity),
            Focusable = false,
        };

        private CellPosition _activeCellPosition;

        private bool _canUserAddRows;

        public GcSpreadGrid()
        {
            Columns = new ColumnCollection();
            Rows = new RowCollection(Columns) { Grid = this };
            Columns.Rows = Rows;
            Rows.Changed += (sender, e) => OnRowCollectionChanged(e);
            Cells = new CellCollection(Rows, Columns);
            ColumnHeader = new ColumnHeader(Columns);
            RowHeader = new RowHeader(Rows);
            CornerHeader = new CornerHeader();
            AlternatingRows = new AlternatingRowCollection();
            SortDescriptions = new SpreadSortDescriptionCollection();
            FilterDescriptions = new ObservableCollection<SpreadFilterDescription>();
            GroupDescriptions = new ObservableCollection<SpreadGroupDescription>();
            EditCommands = new EditCommands(this);
            NavigationCommands = new NavigationCommands(this);
            StickyTable = new StickyTable();
            AddVisualChild(_manipulationContainer);
            _cellsPanel = InitView();
            InitSortFilter();
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0) { throw new ArgumentOutOfRangeException("index"); }
            return _manipulationContainer;
        }

        public ColumnCollection Columns { get; }

        public RowCollection Rows { get; }

        public CellCollection Cells { get; }

        public ColumnHeader ColumnHeader { get; }

        public RowHeader RowHeader { get; }

        public CornerHeader CornerHeader { get; }

        public AlternatingRowCollection AlternatingRows { get; }

        /// <summary>The selected ranges as they stand when read, so a loop over them may change the selection.</summary>
        public ReadOnlyCollection<CellRange> SelectedRanges
        {
            get { return new ReadOnlyCollection<CellRange>(_selectedRanges.ToList()); }
        }

        public SpreadSortDescriptionCollection SortDescriptions { get; }

        public ObservableCollection<SpreadFilterDescription> FilterDescriptions { get; }

        public ObservableCollection<SpreadGroupDescription> GroupDescriptions { get; }

        public EditCommands EditCommands { get; }

        public NavigationCommands NavigationCommands { get; }

        public StickyTable StickyTable { get; }

        public Cell this[int row, int column]
        {
            get { return Cells[row, column]; }
        }

        public Cell this[int row, string columnName]
        {
            get { return Cells[row, columnName]; }
        }

        public int RowCount
        {
            get { return Rows.Count; }
            set { Rows.SetCount(value); }
        }

        public int ColumnCount
        {
            get { return Columns.Count; }
            set { Columns.SetCount(value); }
        }

        /// <summary>Moving the active cell to another cell first ends the edit of the cell being
        /// edited (but from a CellEditEnding handler); when the commit is cancelled, the active cell stays.
        /// A move to another cell of the grid raises SelectionChanging first (with the new cell as the active selection),
        /// whose Cancel keeps the active cell where it is. Then a move raises CellLeave for the cell left (with the
        /// new position), RowEditEnded when it leaves the row being edited, CellEnter for the cell entered (the
        /// active cell already there), then SelectionChanged. While nothing else is selected the selection is the active
        /// cell: a selection that is empty or only the cell left becomes the cell set, as the active cell moves.</summary>
        public CellPosition ActiveCellPosition
        {
            get { return _activeCellPosition; }
            set { MoveActive(value, null); }
        }

        /// <summary>Moves the active cell as the ActiveCellPosition setter does; given <paramref name="select"/> (New or Add),
        /// a key or click move then selects the cell set instead of (or besides) the selection, before the one SelectionChanged.</summary>
        internal void MoveActive(CellPosition value, SelectionType? select)
        {
            if (EditElement != null && !_endingEdit && value != _activeCellPosition && !CommitCellEdit()) { return; }
            CellPosition old = _activeCellPosition;
            // A position made from a column index takes that column's name, as a cell's position does.
            CellPosition next = value.ColumnName == null && value.Column >= 0 && value.Column < Columns.Count ? new CellPosition(value.Row, value.Column) { ColumnName = Columns[value.Column].Name } : value;
            if (next != old && IsCell(next) && SelectionChanging != null)
            {
                var changing = new SelectionChangingEventArgs(new[] { new CellRange(next) }, SelectedRanges);
                SelectionChanging(this, changing);
                if (changing.Cancel) { return; }
            }
            if (next != old && IsCell(old)) { CellLeave?.Invoke(this, new SpreadCellLeaveEventArgs { Row = old.Row, Column = old.Column, NewRow = next.Row, NewColumn = next.Column }); }
            if (next.Row != old.Row) { EndRowEdit(); }
            _activeCellPosition = next;
            string selection = SelectionText();
            if (IsCell(next) && (select != null || _selectedRanges.Count == 0 || (_selectedRanges.Count == 1 && IsOneCell(_selectedRanges[0], old) && !IsOneCell(_selectedRanges[0], next))))
            {
                if (select != SelectionType.Add) { _selectedRanges.Clear(); }
                _selectedRanges.Add(new CellRange(next));
            }
            if (next != old && IsCell(next)) { CellEnter?.Invoke(this, new SpreadCellEnterEventArgs { CellPosition = next }); }
            if ((_activeCellPosition != old || (select != null && SelectionText() != selection)) && ActiveCell != null) { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        public Cell ActiveCell
        {
            get { return IsCell(ActiveCellPosition) ? Cells[ActiveCellPosition] : null; }
            set { ActiveCellPosition = value == null ? CellPosition.Empty : value.Position; }
        }

        public int ActiveRowIndex
        {
            get { return ActiveCellPosition.Row; }
        }

        public int ActiveColumnIndex
        {
            get { return ActiveCellPosition.Column; }
        }

        /// <summary>The active cell's row; setting a row moves the active cell to it, in the same column.</summary>
        public Row ActiveRow
        {
            get { return ActiveRowIndex >= 0 && ActiveRowIndex < Rows.Count ? Rows[ActiveRowIndex] : null; }
            set { ActiveCellPosition = new CellPosition(value == null ? -1 : value.Index, ActiveColumnIndex); }
        }

        /// <summary>The active cell's column; setting a column moves the active cell to it, in the same row.</summary>
        public Column ActiveColumn
        {
            get { return ActiveColumnIndex >= 0 && ActiveColumnIndex < Columns.Count ? Columns[ActiveColumnIndex] : null; }
            set { ActiveCellPosition = new CellPosition(ActiveRowIndex, value == null ? -1 : value.Index); }
        }

        public GcSpreadGrid ActiveSheet
        {
            get { return this; }
        }

        /// <summary>The active cell; setting a cell or a position moves the active cell there.</summary>
        public object CurrentCell
        {
            get { return ActiveCell; }
            set
            {
                var cell = value as Cell;
                if (cell != null) { ActiveCellPosition = cell.Position; }
                else if (value is CellPosition) { ActiveCellPosition = (CellPosition)value; }
                else if (value == null) { ActiveCellPosition = CellPosition.Empty; }
            }
        }

        public CellPosition CurrentCellPosition
        {
            get { return ActiveCellPosition; }
        }

        public Row CurrentRow
        {
            get { return ActiveRow; }
        }

        public FrameworkElement EditElement { get; protected set; }

        public bool AutoGenerateColumns { get; set; }

        public bool Locked { get; set; }

        public bool Protected { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>On a bound grid whose data's view can add an item, a trailing new-entry row shows while this is true.</summary>
        public bool CanUserAddRows
        {
            get { return _canUserAddRows; }
            set { _canUserAddRows = value; FitNewRow(); }
        }

        /// <summary>Whether Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste; the edit commands work either way.</summary>
        public bool CanUserCutCopyPaste { get; set; } = true;

        private bool _canUserFilterColumns, _canUserSortColumns;

        /// <summary>Whether the column headers offer the filter drop-down (see GcSpreadGrid.SortFilter.cs).</summary>
        public bool CanUserFilterColumns
        {
            get { return _canUserFilterColumns; }
            set { _canUserFilterColumns = value; InvalidateView(); }
        }

        public bool CanUserResizeRows { get; set; }

        /// <summary>Whether a click on a column header sorts the rows by the column (see GcSpreadGrid.SortFilter.cs).</summary>
        public bool CanUserSortColumns
        {
            get { return _canUserSortColumns; }
            set { _canUserSortColumns = value; InvalidateView(); }
        }

        public bool AllowMenuSort { get; set; }

        public bool IsDataCollectionEnabled { get; set; }

        public bool FocusCornersVisible { get; set; }

        public System.Windows.Media.Brush FocusCornersBrush { get; set; }

        public KeyboardNavigationOption KeyboardNavigationOption { get; set; }

        public double RowHeight { get; set; }

        public double DefaultHeaderRowHeight { get; set; }

        public int FrozenColumnCount { get; set; }

        public int FrozenRowCount { get; set; }

        public BorderLine FrozenLine { get; set; }

        /// <summary>The index of the trailing new-entry row, which shows no data item until a value is typed into it; -1 when none shows.</summary>
        public int NewRowIndex
        {
            get { return Rows.NewRowIndex; }
        }

        public LayoutMode LayoutMode { get; set; }

        public LayoutTemplate LayoutTemplate { get; set; }

        public OperationMode OperationMode { get; set; }

        public SelectionType SelectionType { get; set; }

        public SelectionPolicy SelectionPolicy { get; set; }

        public SelectionUnit SelectionUnit { get; set; }

        public AutoFitType AutoFitType { get; set; }

        public ClipboardPasteOptions ClipboardPasteOptions { get; set; }

        public DragMode ColumnDragMode { get; set; }

        public object ItemTheme { get; set; }

        public SpreadStyle DefaultStyle { get; } = new SpreadStyle();

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>The table or list the rows show; the same as ItemsSource.</summary>
        public object DataSource
        {
            get { return ItemsSource; }
            set
            {
                var table = value as System.Data.DataTable;
                ItemsSource = table != null ? table.DefaultView : value as IEnumerable;
            }
        }

        public object SpreadSource
        {
            get { return ItemsSource; }
        }

        public IList<object> Items
        {
            get { return Rows.Where(r => r.DataContext != null).Select(r => r.DataContext).ToList(); }
        }

        public object SelectedItem
        {
            get
            {
                Row row = ActiveRow;
                return row == null ? null : row.DataContext;
            }
            set
            {
                Row row = Rows.FirstOrDefault(r => r.DataContext != null && r.DataContext.Equals(value));
                if (row != null) { ActiveCellPosition = new CellPosition(row.Index, Math.Max(0, ActiveColumnIndex)); }
            }
        }

        public int SelectedIndex
        {
            get { return ActiveRowIndex; }
            set { ActiveCellPosition = new CellPosition(value, Math.Max(0, ActiveColumnIndex)); }
        }

        /// <summary>The data items of the selected rows.</summary>
        public IList SelectedItems
        {
            get { return Selection.RowSelections.Select(i => Rows[i].DataContext).Where(item => item != null).ToList(); }
        }

        public SpreadSelection Selection
        {
            get { return new SpreadSelection(this); }
        }

        public IList<Row> ModifiedRows
        {
            get { return Rows.Where(r => r.IsModified).ToList(); }
        }

        /// <summary>Writes the grid's edits back to its data items; the stand-in's cells already
        /// write a bound row's item as they are set.</summary>
        public void SaveObjData()
        {
            CommitEdit();
        }

        public int GetDataItemCount()
        {
            return Rows.Count(r => r.DataContext != null);
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GcSpreadGrid)d;
            var oldNotify = e.OldValue as INotifyCollectionChanged;
            if (oldNotify != null) { oldNotify.CollectionChanged -= grid.OnItemsChanged; }
            var newNotify = e.NewValue as INotifyCollectionChanged;
            if (newNotify != null) { newNotify.CollectionChanged += grid.OnItemsChanged; }
            grid.LoadItems();
        }

        // A change the rows made themselves (adding or removing a row's item) leaves the other rows as they are. Items
        // added to or removed from the bound list add or remove their own rows, so the other rows keep their cells'
        // settings; any other change reloads the rows. The active cell stays on its row (after a reload, the row of the
        // same data item or the new-entry row), wherever rows added or removed before it move it, and a selection that was
        // only the active cell moves with it; a move raises SelectionChanged.
        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Rows.ChangingData) { return; }
            Row active = ActiveRow;
            int items = GetDataItemCount();
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0 && e.NewStartingIndex <= items)
            {
                for (int i = 0; i < e.NewItems.Count; i++) { Rows.Insert(e.NewStartingIndex + i, new Row { DataContext = e.NewItems[i] }); }
                ApplySortFilter(false);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0 && e.OldStartingIndex + e.OldItems.Count <= items)
            {
                // While sorted, an item's row is found by the item.
                for (int i = 0; i < e.OldItems.Count; i++)
                {
                    int at = Sorted ? Rows.FirstOrDefault(r => r.DataContext != null && r.DataContext.Equals(e.OldItems[i]))?.Index ?? -1 : e.OldStartingIndex;
                    if (at >= 0) { Rows.RemoveAt(at); }
                }
                FitSelectionToRows();
            }
            else { LoadItems(); }
            if (active == null) { return; }
            int index = active.Index >= 0 ? active.Index : active.IsNewRow ? NewRowIndex
                : Rows.FirstOrDefault(r => r.DataContext != null && r.DataContext.Equals(active.DataContext))?.Index ?? -1;
            if (index < 0 || index == ActiveRowIndex) { return; }
            if (_selectedRanges.Count == 1 && IsOneCell(_selectedRanges[0], _activeCellPosition)) { _selectedRanges[0] = new CellRange(index, ActiveColumnIndex, 1, 1); }
            _activeCellPosition = new CellPosition(index, ActiveColumnIndex) { ColumnName = _activeCellPosition.ColumnName };
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void LoadItems()
        {
            Rows.Clear();
            if (ItemsSource == null) { return; }
            foreach (object item in ItemsSource)
            {
                Rows.Add(new Row { DataContext = item });
            }
            FitNewRow();
            ApplySortFilter(true);
            FitSelectionToRows();
            // At open the active cell (the first cell unless one was set) is the selection while nothing else is selected.
            if (_selectedRanges.Count == 0 && ActiveCell != null) { _selectedRanges.Add(new CellRange(ActiveCellPosition)); }
        }

        // A bound grid whose CanUserAddRows is true and whose data's view can add an item ends with one new-entry row.
        internal void FitNewRow()
        {
            IEditableCollectionView view = ItemsSource == null ? null : Rows.View;
            bool show = CanUserAddRows && view != null && view.CanAddNew;
            if (show && NewRowIndex < 0) { Rows.Add(new Row { IsNewRow = true }); }
            else if (!show && NewRowIndex >= 0) { Rows.RemoveAt(NewRowIndex); FitSelectionToRows(); }
        }

        public object GetCellValue(int row, int column)
        {
            return Cells[row, column].Value;
        }

        public void SetCellValue(int row, int column, object value)
        {
            Cells[row, column].Value = value;
        }

        public void SetActiveCell(int row, int column, bool select = false)
        {
            MoveActive(new CellPosition(row, column), select ? SelectionType.New : (SelectionType?)null);
        }

        /// <summary>Makes the cell of row <paramref name="row"/> in the column named <paramref name="columnName"/> active.</summary>
        public void SetActiveCell(int row, string columnName, bool select = false)
        {
            Column column = Columns[columnName];
            SetActiveCell(row, column == null ? -1 : column.Index, select);
        }

        public void SetActivePosition(CellPosition position, bool select)
        {
            SetActiveCell(position.Row, position.Column, select);
        }

        /// <summary>Add, Append, AddRange and AddToSelection add the range to the selection; the other types replace it.
        /// A Row selection, or a Cell selection of cells, whose range leaves out the active cell first moves the active cell
        /// to the range's first cell (in the active column for whole rows), so SelectedItem is that row's item and a cursor
        /// move lands there; a refused move leaves the selection.
        /// A selection that comes out other than it was raises SelectionChanged.</summary>
        public void Select(CellRange range, SelectionType type = SelectionType.New)
        {
            if ((type == SelectionType.Row || (type == SelectionType.Cell && range.Column >= 0)) && range.Row >= 0 && range.Row < Rows.Count && !range.Contains(ActiveRowIndex, ActiveColumnIndex))
            {
                ActiveCellPosition = new CellPosition(range.Row, range.Column >= 0 ? range.Column : Math.Max(0, ActiveColumnIndex));
                if (ActiveRowIndex != range.Row) { return; }
            }
            string old = SelectionText();
            if (type != SelectionType.Add && type != SelectionType.Append && type != SelectionType.AddRange
                && type != SelectionType.AddToSelection)
            {
                _selectedRanges.Clear();
            }
            _selectedRanges.Add(range);
            if (SelectionText() != old) { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>After rows are removed: an active cell below the last row moves to the last row (none when no
        /// rows remain) and the selected ranges are cut to the remaining rows, those wholly past the end dropped; a
        /// selection left empty takes the active cell. A change raises SelectionChanged while an active cell remains.</summary>
        internal void FitSelectionToRows()
        {
            string old = SelectionText() + ";" + ActiveRowIndex;
            bool selected = _selectedRanges.Count > 0;
            _selectedRanges.RemoveAll(r => r.Row >= Rows.Count);
            for (int i = 0; i < _selectedRanges.Count; i++)
            {
                CellRange r = _selectedRanges[i];
                if (r.Row >= 0 && r.Row + r.RowCount > Rows.Count) { _selectedRanges[i] = new CellRange(r.Row, r.Column, Rows.Count - r.Row, r.ColumnCount); }
            }
            if (ActiveRowIndex >= Rows.Count) { _activeCellPosition = Rows.Count == 0 ? CellPosition.Empty : new CellPosition(Rows.Count - 1, ActiveColumnIndex) { ColumnName = _activeCellPosition.ColumnName }; }
            if (selected && _selectedRanges.Count == 0 && ActiveCell != null) { _selectedRanges.Add(new CellRange(ActiveCellPosition)); }
            if (SelectionText() + ";" + ActiveRowIndex != old && ActiveCell != null) { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        // Whether the range is the one cell at the position.
        private static bool IsOneCell(CellRange range, CellPosition p)
        {
            return range.Row == p.Row && range.Column == p.Column && range.RowCount == 1 && range.ColumnCount == 1;
        }

        // Whether the position is one of the grid's cells.
        private bool IsCell(CellPosition p)
        {
            return p.Row >= 0 && p.Row < Rows.Count && p.Column >= 0 && p.Column < Columns.Count;
        }

        // The selected ranges as text, to tell whether a selection changed.
        private string SelectionText()
        {
            return string.Join(";", _selectedRanges.Select(r => r.Row + "," + r.Column + "," + r.RowCount + "," + r.ColumnCount));
        }

        public void ClearRange(int row, int column, int rowCount, int columnCount, ClipboardCopyOptions options)
        {
            foreach (Cell cell in RangeCells(row, column, rowCount, columnCount))
            {
                cell.Value = null;
            }
        }

        /// <summary>The texts of the range's visible cells, tab-separated, one line per visible row: hidden rows and
        /// columns are left out, as a copy leaves them out. A text holding a line break, a tab or a double quote is put in
        /// double quotes (one inside doubled), as a spreadsheet copies it and a paste reads it.</summary>
        public string GetClip(int row, int column, int rowCount, int columnCount)
        {
            var text = new StringBuilder();
            List<int> columns = VisibleColumns(column, columnCount);
            Func<string, string> quoted = t => t == null || t.IndexOfAny(new[] { '\r', '\n', '\t', '"' }) < 0 ? t : "\"" + t.Replace("\"", "\"\"") + "\"";
            foreach (int r in VisibleRows(row, rowCount))
            {
                text.Append(string.Join("\t", columns.Select(c => quoted(Cells[r, c].Text)))).Append("\r\n");
            }
            return text.ToString();
        }

        /// <summary>The cells' values, tab-separated, one line per row.</summary>
        public string GetClipValue(int row, int column, int rowCount, int columnCount)
        {
            var text = new StringBuilder();
            foreach (IList<Cell> line in RangeRows(row, column, rowCount, columnCount))
            {
                text.Append(string.Join("\t", line.Select(c => c.Value == null ? string.Empty : c.Value.ToString()))).Append("\r\n");
            }
            return text.ToString();
        }

        public IEnumerable<Cell> GetCells(int row, int column, int rowCount, int columnCount)
        {
            return RangeCells(row, column, rowCount, columnCount);
        }

        /// <summary>The range of the merged cell that holds the given cell.</summary>
        public CellRange GetSpanInfo(int row, int column)
        {
            Cell cell = Cells[row, column];
            return new CellRange(row, column, cell.RowSpan, cell.ColumnSpan);
        }

        public Column GetFocusedColumn()
        {
            return ActiveColumn;
        }

        /// <summary>Whether the grid's filter leaves the row out (and hides it).</summary>
        public bool IsRowFiltered(int row)
        {
            return Rows[row].IsFiltered;
        }

        public void SetCellType(int row, int column, CellTypeBase cellType)
        {
            Cells[row, column].CellType = cellType;
        }

        /// <summary>Sets the cell type of a cell of the grid's cells or of its column or row header.</summary>
        public void SetCellType(int row, int column, CellTypeBase cellType, SpreadArea area)
        {
            switch (area)
            {
                case SpreadArea.ColumnHeader: ColumnHeader[row, column].CellType = cellType; break;
                case SpreadArea.RowHeader: RowHeader[row, column].CellType = cellType; break;
                default: SetCellType(row, column, cellType); break;
            }
        }

        public void SetBorder(CellRange range, BorderLine line, SetBorderOptions options)
        {
            HeaderArea.SetBorder(Cells, Rows.Count, Columns.Count, range, line, options);
        }

        private IEnumerable<IList<Cell>> RangeRows(int row, int column, int rowCount, int columnCount)
        {
            int rowFrom = row < 0 ? 0 : row;
            int rowTo = row < 0 || rowCount < 0 ? Rows.Count : Math.Min(Rows.Count, row + rowCount);
            int colFrom = column < 0 ? 0 : column;
            int colTo = column < 0 || columnCount < 0 ? Columns.Count : Math.Min(Columns.Count, column + columnCount);
            for (int r = rowFrom; r < rowTo; r++)
            {
                var line = new List<Cell>();
                for (int c = colFrom; c < colTo; c++)
                {
                    line.Add(Cells[r, c]);
                }
                yield return line;
            }
        }

        private IEnumerable<Cell> RangeCells(int row, int column, int rowCount, int columnCount)
        {
            return RangeRows(row, column, rowCount, columnCount).SelectMany(line => line);
        }
    }
}

namespace GrapeCity.Windows.SpreadGrid
{
    /// <summary>The grid's selection seen by rows.</summary>
    public class SpreadSelection
    {
        private readonly GcSpreadGrid _grid;

        internal SpreadSelection(GcSpreadGrid grid)
        {
            _grid = grid;
        }

        /// <summary>The indexes of the rows that a selected range covers.</summary>
        public IEnumerable<int> RowSelections
        {
            get
            {
                return Enumerable.Range(0, _grid.Rows.Count)
                    .Where(i => _grid.SelectedRanges.Any(r => r.Contains(i, r.Column)));
            }
        }
    }
}
