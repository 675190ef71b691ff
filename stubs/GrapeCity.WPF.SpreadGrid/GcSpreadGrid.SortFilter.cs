// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): sorting and filtering its rows.
// The rows are put in the order of the SortDescriptions (by each described column's cell values, numbers
// as numbers, empty first when ascending; ties keep the source order); with none the rows stand in the
// source order again (a bound grid's: its items' order in ItemsSource; an unbound grid's: the order before
// the first sort). The grid's Rows, row indexes, cells, active cell and selection all follow the order shown:
// the active cell stays on its row, a selection of rows is reduced to the active cell; a change of order
// raises RowCollectionChanged with Sort. The new-entry row stays last.
// While CanUserSortColumns a click on a column header sorts by that column, ascending, then descending.
// While CanUserFilterColumns a column whose CanUserFilter holds has a drop-down glyph at the right of its
// header; a click on it makes the column active, raises FilteringRefreshDataList and opens a popup with an
// AutoFilterPanel (Items: one AutoFilterItem per text the column's cells show in the rows the program shows
// and the other columns' filters leave) and an AutoFilterListBox of check boxes over those items. Checking values keeps only the rows
// whose cell shows one of them, held as a SpreadFilterDescription; with none checked the column filters
// nothing. A row the filters leave out is hidden (not drawn, passed over by navigation) and IsRowFiltered; an
// active cell on it moves to the next row shown, and the view to the active cell. Clearing the descriptions
// shows every row again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid.Presenters;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        private const double MarkSize = 12;

        private static readonly Brush MarkBrush = Freeze(new SolidColorBrush(Color.FromRgb(0x40, 0x40, 0x40)));

        // The popup of a column's filter list; made at the first drop-down.
        private Popup _filterPopup;

        // The unbound rows' places before the first sort, for the source order; null while no sort stands.
        private Dictionary<Row, int> _sourcePlaces;

        // Set while the grid changes its own descriptions, which it then applies once.
        private bool _holdSortFilter;

        // Called from the constructor: a change of the descriptions commits an open cell edit and sorts or filters the rows.
        private void InitSortFilter()
        {
            SortDescriptions.CollectionChanged += (sender, e) => { if (!_holdSortFilter) { CommitCellEdit(); ApplySort(true); InvalidateView(); } };
            FilterDescriptions.CollectionChanged += (sender, e) => { if (!_holdSortFilter) { CommitCellEdit(); ApplyFilter(); InvalidateView(); } };
        }

        protected override IEnumerator LogicalChildren
        {
            get { return _filterPopup == null ? Enumerable.Empty<object>().GetEnumerator() : new object[] { _filterPopup }.GetEnumerator(); }
        }

        /// <summary>The columns the sort descriptions sort by, first key first.</summary>
        internal List<Column> SortedColumns()
        {
            return SortDescriptions.Select(d => DescriptionColumn(d.ColumnName, d.ColumnIndex)).Where(c => c != null).Distinct().ToList();
        }

        // The column a description names: by the column's Name (else the path it is bound to), else by its index.
        private Column DescriptionColumn(string name, int index)
        {
            if (!string.IsNullOrEmpty(name)) { return Columns[name] ?? Columns.FirstOrDefault(c => c.PropertyPath == name); }
            return index >= 0 && index < Columns.Count ? Columns[index] : null;
        }

        // Whether rows may stand out of the source order.
        private bool Sorted
        {
            get { return SortDescriptions.Count > 0; }
        }

        /// <summary>Puts the rows in the sort descriptions' order, or the source order when there are none.
        /// <paramref name="shown"/>: the rows were shown in their old order (not just loaded), so a change of order
        /// raises RowCollectionChanged with Sort and the active cell and selection follow their rows.</summary>
        private void ApplySort(bool shown)
        {
            List<Row> rows = Rows.Where(r => !r.IsNewRow).ToList();
            if (Sorted && _sourcePlaces == null)
            {
                _sourcePlaces = new Dictionary<Row, int>();
                for (int i = 0; i < rows.Count; i++) { _sourcePlaces[rows[i]] = i; }
            }
            List<Row> order = SourceOrder(rows);
            var keys = SortDescriptions.Select(d => new { Column = DescriptionColumn(d.ColumnName, d.ColumnIndex), Sign = d.Direction == ListSortDirection.Descending ? -1 : 1 })
                .Where(k => k.Column != null).ToList();
            if (keys.Count > 0)
            {
                var keyed = order.Select((row, i) => new { Row = row, Place = i, Values = keys.Select(k => row.GetCell(k.Column).Value).ToArray() }).ToList();
                keyed.Sort((x, y) =>
                {
                    for (int k = 0; k < keys.Count; k++)
                    {
                        int c = CompareValues(x.Values[k], y.Values[k]) * keys[k].Sign;
                        if (c != 0) { return c; }
                    }
                    return x.Place.CompareTo(y.Place);
                });
                order = keyed.Select(x => x.Row).ToList();
            }
            if (!Sorted) { _sourcePlaces = null; }
            Reorder(order, shown);
        }

        // The rows in the source order: a bound row at its item's place in ItemsSource; an unbound row at its
        // place before the first sort; rows of neither after them, as they stand.
        private List<Row> SourceOrder(List<Row> rows)
        {
            var places = new Dictionary<object, int>();
            if (ItemsSource != null)
            {
                int i = 0;
                foreach (object item in ItemsSource)
                {
                    if (item != null && !places.ContainsKey(item)) { places.Add(item, i); }
                    i++;
                }
            }
            Func<Row, int> place = row =>
            {
                int p;
                if (row.DataContext != null && places.TryGetValue(row.DataContext, out p)) { return p; }
                return _sourcePlaces != null && _sourcePlaces.TryGetValue(row, out p) ? p : int.MaxValue;
            };
            return rows.Select((row, i) => new { Row = row, Place = place(row), Now = i }).OrderBy(x => x.Place).ThenBy(x => x.Now).Select(x => x.Row).ToList();
        }

        // Two cell values in sort order: empty first, numbers as numbers, values of one kind as they compare,
        // others as their texts.
        private static int CompareValues(object a, object b)
        {
            if (a is DBNull) { a = null; }
            if (b is DBNull) { b = null; }
            if (a == null || b == null) { return a == null ? (b == null ? 0 : -1) : 1; }
            if (IsNumber(a) && IsNumber(b))
            {
                if (a is double || a is float || b is double || b is float) { return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture)); }
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            }
            if (a.GetType() == b.GetType() && a is IComparable) { return ((IComparable)a).CompareTo(b); }
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long || value is short
                || value is byte || value is uint || value is ulong || value is ushort || value is sbyte;
        }

        // Puts the rows (the new-entry row left last) in the order given. Rows shown before: the active cell stays on
        // its row, a selection of rows becomes the active cell, SelectionChanged follows a move and RowCollectionChanged
        // tells Sort; rows just loaded keep the active cell's index.
        private void Reorder(List<Row> order, bool shown)
        {
            int newRow = NewRowIndex;
            if (newRow >= 0) { order.Add(Rows[newRow]); }
            if (order.SequenceEqual(Rows)) { return; }
            if (!shown) { Rows.Reorder(order); return; }
            Row active = ActiveRow;
            string old = SelectionText() + ";" + ActiveRowIndex;
            Rows.Reorder(order);
            if (_selectedRanges.Any(r => r.Row >= 0))
            {
                _selectedRanges.RemoveAll(r => r.Row >= 0);
                if (active != null) { _selectedRanges.Add(new CellRange(active.Index, ActiveColumnIndex, 1, 1)); }
            }
            if (active != null) { _activeCellPosition = new CellPosition(active.Index, ActiveColumnIndex) { ColumnName = _activeCellPosition.ColumnName }; }
            Rows.RaiseSorted();
            if (SelectionText() + ";" + ActiveRowIndex != old && ActiveCell != null) { SelectionChanged?.Invoke(this, EventArgs.Empty); }
            InvalidateView();
        }

        /// <summary>Sorts and filters the rows as the descriptions say, after the rows were loaded or added;
        /// a reload raises no Sort.</summary>
        private void ApplySortFilter(bool reloaded)
        {
            if (reloaded) { _sourcePlaces = null; }
            if (Sorted) { ApplySort(!reloaded); }
            if (FilterDescriptions.Count > 0) { ApplyFilter(); }
        }

        /// <summary>Hides the rows that the filter descriptions leave out and shows the others again.</summary>
        private void ApplyFilter()
        {
            var filters = Filters(null);
            bool changed = false;
            foreach (Row row in Rows)
            {
                if (row.IsNewRow) { continue; }
                changed |= row.SetFiltered(!Passes(row, filters));
            }
            if (!changed) { return; }
            Row active = ActiveRow;
            if (active != null && active.IsFiltered)
            {
                int[] shown = Rows.Select((r, i) => r.IsVisible ? i : -1).Where(i => i >= 0).ToArray();
                if (shown.Length > 0)
                {
                    int to = shown[Place(shown, active.Index)];
                    if (_selectedRanges.Count == 1 && IsOneCell(_selectedRanges[0], _activeCellPosition)) { _selectedRanges[0] = new CellRange(to, ActiveColumnIndex, 1, 1); }
                    _activeCellPosition = new CellPosition(to, ActiveColumnIndex) { ColumnName = _activeCellPosition.ColumnName };
                    SelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            // The view goes to the active cell's row (to the top without one), so rows hidden above do not leave it empty.
            if (ActiveCell != null) { ShowRow(ActiveRowIndex, VerticalPosition.Nearest); } else { SetFirst(true, 0); }
            InvalidateView();
        }

        // The filters of the descriptions, each a column and the texts it keeps; but those of the column left out.
        private List<KeyValuePair<Column, HashSet<string>>> Filters(Column leftOut)
        {
            return FilterDescriptions.Where(d => d.Values != null)
                .Select(d => new KeyValuePair<Column, HashSet<string>>(DescriptionColumn(d.ColumnName, d.ColumnIndex), new HashSet<string>(d.Values)))
                .Where(f => f.Key != null && f.Key != leftOut).ToList();
        }

        private static bool Passes(Row row, List<KeyValuePair<Column, HashSet<string>>> filters)
        {
            return filters.All(f => f.Value.Contains(FilterText(row.GetCell(f.Key))));
        }

        // The text a cell shows, as a filter lists and keeps it: a combo box cell's item text, else the cell's text.
        private static string FilterText(Cell cell)
        {
            var combo = cell.InheritedCellType as ComboBoxCellType;
            object value = cell.Value is DBNull ? null : cell.Value;
            return (combo != null ? Convert.ToString(combo.GetText(value), CultureInfo.CurrentCulture) : cell.Text) ?? string.Empty;
        }

        /// <summary>A press on a column header: on a filter glyph it opens the column's filter list; else, while
        /// CanUserSortColumns, it sorts by the column. False when it did neither.</summary>
        private bool ColumnHeaderPressed(CellHitTestInfo hit)
        {
            Column column = Columns[hit.ColumnIndex];
            Rect glyph = FilterGlyphRect(hit.ColumnIndex);
            Point p = _cellsPanel.IsDescendantOf(this) ? TranslatePoint(hit.Point, _cellsPanel) : hit.Point;
            if (!glyph.IsEmpty && glyph.Contains(p))
            {
                OpenFilterList(column);
                return true;
            }
            if (!CanUserSortColumns) { return false; }
            if (!CommitCellEdit()) { return true; }
            SpreadSortDescription first = SortDescriptions.FirstOrDefault();
            bool wasAscending = first != null && DescriptionColumn(first.ColumnName, first.ColumnIndex) == column && first.Direction == ListSortDirection.Ascending;
            _holdSortFilter = true;
            try
            {
                SortDescriptions.Clear();
                SortDescriptions.Add(new SpreadSortDescription { ColumnName = column.Name, ColumnIndex = column.Index, Direction = wasAscending ? ListSortDirection.Descending : ListSortDirection.Ascending });
            }
            finally { _holdSortFilter = false; }
            ApplySort(true);
            InvalidateView();
            return true;
        }

        // The place of the column's filter glyph in the cells panel: at the right of its header's last row, left
        // of the resize grip; empty where the column shows none.
        private Rect FilterGlyphRect(int column)
        {
            if (!CanUserFilterColumns || !Columns[column].CanUserFilter || !ColumnHeader.IsVisible || ColumnHeader.Rows.Count == 0) { return Rect.Empty; }
            Rect cell = CellRect(ColumnHeader.Rows.Count - 1, column, SpreadArea.ColumnHeader);
            return MarkRect(cell, cell.Right - ResizeGrip);
        }

        // A mark's square in the header cell, ending at <paramref name="right"/>; empty where the cell is too small.
        private static Rect MarkRect(Rect cell, double right)
        {
            if (cell.IsEmpty) { return Rect.Empty; }
            double size = Math.Min(MarkSize, cell.Height - 2);
            return size < 4 || right - size < cell.Left + 2 ? Rect.Empty : new Rect(right - size - 1, cell.Top + (cell.Height - size) / 2, size, size);
        }

        /// <summary>Draws in the last column header row the filter glyph of each column that offers one and the
        /// arrow of each sorted column (while CanUserSortColumns or its ShowSortIndicator).</summary>
        private void DrawHeaderMarks(DrawingContext dc, List<(int Index, double Start, double Size)> columns)
        {
            if (!ColumnHeader.IsVisible || ColumnHeader.Rows.Count == 0) { return; }
            List<Column> sorted = SortedColumns();
            foreach (var c in columns)
            {
                Rect cell = CellRect(ColumnHeader.Rows.Count - 1, c.Index, SpreadArea.ColumnHeader);
                if (cell.IsEmpty) { continue; }
                double right = cell.Right - ResizeGrip;
                Rect glyph = FilterGlyphRect(c.Index);
                if (!glyph.IsEmpty)
                {
                    bool filtered = FilterDescriptions.Any(d => d.Values != null && DescriptionColumn(d.ColumnName, d.ColumnIndex) == Columns[c.Index]);
                    dc.DrawRectangle(filtered ? SelectionBrush : Brushes.White, HeaderPen, glyph);
                    dc.DrawGeometry(MarkBrush, null, Triangle(glyph, false));
                    right = glyph.Left - 1;
                }
                int key = sorted.IndexOf(Columns[c.Index]);
                if (key < 0 || !(CanUserSortColumns || Columns[c.Index].ShowSortIndicator)) { continue; }
                SpreadSortDescription d0 = SortDescriptions.First(d => DescriptionColumn(d.ColumnName, d.ColumnIndex) == Columns[c.Index]);
                Rect arrow = MarkRect(cell, right);
                if (!arrow.IsEmpty) { dc.DrawGeometry(MarkBrush, null, Triangle(arrow, d0.Direction == ListSortDirection.Ascending)); }
            }
        }

        // A small triangle in the square, pointing up or down.
        private static Geometry Triangle(Rect square, bool up)
        {
            double w = square.Width * 0.6, h = square.Height * 0.35;
            double x = square.Left + (square.Width - w) / 2, top = square.Top + (square.Height - h) / 2;
            var figure = up
                ? new PathFigure(new Point(x, top + h), new[] { new LineSegment(new Point(x + w, top + h), false), new LineSegment(new Point(x + w / 2, top), false) }, true)
                : new PathFigure(new Point(x, top), new[] { new LineSegment(new Point(x + w, top), false), new LineSegment(new Point(x + w / 2, top + h), false) }, true);
            return new PathGeometry(new[] { figure });
        }

        /// <summary>Opens the column's filter list under its header: the column becomes the active one,
        /// FilteringRefreshDataList is raised, then the list shows the texts of the column's cells in the rows the
        /// program shows and the other filters leave, the ones the column's filter keeps checked.</summary>
        private void OpenFilterList(Column column)
        {
            if (!CommitCellEdit()) { return; }
            int row = ActiveRowIndex >= 0 ? ActiveRowIndex : Rows.Where(r => r.IsVisible).Select(r => r.Index).DefaultIfEmpty(-1).First();
            if (row >= 0 && ActiveColumnIndex != column.Index) { ActiveCellPosition = new CellPosition(row, column.Index); }
            FilteringRefreshDataList?.Invoke(this, EventArgs.Empty);
            if (column.Owner != Columns) { return; }
            var others = Filters(column);
            HashSet<string> kept = Filters(null).Where(f => f.Key == column).Select(f => f.Value).LastOrDefault();
            var panel = new AutoFilterPanel();
            var texts = new HashSet<string>();
            foreach (Row r in Rows)
            {
                if (r.IsNewRow || !r.IsShownByProgram || !Passes(r, others)) { continue; }
                Cell cell = r.GetCell(column);
                string text = FilterText(cell);
                if (!texts.Add(text)) { continue; }
                object value = cell.Value is DBNull ? null : cell.Value;
                panel.Items.Add(new AutoFilterItem { Value = value, DisplayValue = value, DisplayText = text, StringValue = text, IsApplied = kept != null && kept.Contains(text) });
            }
            if (panel.Items.Count == 0) { return; }
            var box = new FrameworkElementFactory(typeof(CheckBox));
            box.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsApplied") { Mode = BindingMode.OneWay });
            box.SetBinding(ContentControl.ContentProperty, new Binding("DisplayText"));
            var list = new AutoFilterListBox
            {
                ItemsSource = panel.Items,
                ItemTemplate = new DataTemplate { VisualTree = box },
                MaxHeight = 300,
                MinWidth = Math.Max(120, ColumnSize(column.Index)),
            };
            RoutedEventHandler choose = (sender, e) => ChooseFilterValue(column, panel, e.OriginalSource as CheckBox);
            list.AddHandler(ToggleButton.CheckedEvent, choose);
            list.AddHandler(ToggleButton.UncheckedEvent, choose);
            if (_filterPopup == null)
            {
                _filterPopup = new Popup { StaysOpen = false, Placement = PlacementMode.Relative, PlacementTarget = _cellsPanel };
                AddLogicalChild(_filterPopup);
            }
            _filterPopup.IsOpen = false;
            Rect cellRect = CellRect(ColumnHeader.Rows.Count - 1, column.Index, SpreadArea.ColumnHeader);
            _filterPopup.HorizontalOffset = cellRect.IsEmpty ? 0 : cellRect.Left;
            _filterPopup.VerticalOffset = cellRect.IsEmpty ? HeaderHeight : cellRect.Bottom;
            _filterPopup.Child = new Border
            {
                Background = Brushes.White,
                BorderBrush = Brushes.DarkGray,
                BorderThickness = new Thickness(1),
                Child = new StackPanel { Children = { panel, list } },
            };
            _filterPopup.IsOpen = true;
        }

        // A check box of the filter list turned: the column's filter keeps the checked texts (none: no filter).
        private void ChooseFilterValue(Column column, AutoFilterPanel panel, CheckBox box)
        {
            var item = box?.DataContext as AutoFilterItem;
            if (item == null || item.IsApplied == (box.IsChecked == true)) { return; }
            item.IsApplied = box.IsChecked == true;
            List<string> chosen = panel.Items.Where(i => i.IsApplied).Select(i => i.StringValue ?? string.Empty).Distinct().ToList();
            _holdSortFilter = true;
            try
            {
                foreach (SpreadFilterDescription d in FilterDescriptions.Where(d => DescriptionColumn(d.ColumnName, d.ColumnIndex) == column).ToList()) { FilterDescriptions.Remove(d); }
                if (chosen.Count > 0) { FilterDescriptions.Add(new SpreadFilterDescription { ColumnName = column.Name, ColumnIndex = column.Index, Values = chosen }); }
            }
            finally { _holdSortFilter = false; }
            ApplyFilter();
            InvalidateView();
        }
    }
}
