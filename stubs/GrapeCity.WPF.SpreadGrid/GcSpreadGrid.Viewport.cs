// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): its view. The grid shows its frozen
// rows and columns (FrozenRowCount, FrozenColumnCount) and, after them, the rows from TopRow and the
// columns from LeftColumn on, as many as its size holds. A column is its Width wide (64 while unset or NaN, auto; a width set
// to 0 hides it), a row its Height high (else the grid's RowHeight, else 20); hidden rows and columns take no room.
// The column header's rows are HeaderRowHeights (else the header row's Height, DefaultHeaderRowHeight,
// RowHeight or 20) high, the row header's columns their Width (40 while unset) wide; a header that is
// not IsVisible takes no room. Showing a cell moves the view, which raises ScrollChanged with the new
// and old first scrolled row (Vertical) or column (Horizontal). Places are worked out in the cells
// panel's units; HitTest and GetCellDisplayBounds turn them into the grid's own units (Ctrl+wheel zoom).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        internal const double DefaultColumnWidth = 64, DefaultRowHeight = 20, DefaultRowHeaderWidth = 40;

        // The first scrolled row and column asked for; TopRow and LeftColumn fit them to the grid.
        private int _topRow, _leftColumn;

        private int FrozenRows
        {
            get { return Math.Max(0, Math.Min(FrozenRowCount, Rows.Count)); }
        }

        private int FrozenColumns
        {
            get { return Math.Max(0, Math.Min(FrozenColumnCount, Columns.Count)); }
        }

        /// <summary>The first row shown after the frozen rows.</summary>
        internal int TopRow
        {
            get { return Math.Max(FrozenRows, Math.Min(_topRow, Rows.Count - 1)); }
        }

        /// <summary>The first column shown after the frozen columns.</summary>
        internal int LeftColumn
        {
            get { return Math.Max(FrozenColumns, Math.Min(_leftColumn, Columns.Count - 1)); }
        }

        // A width of NaN (auto) is drawn as an unset one.
        internal double ColumnSize(int column)
        {
            Column c = Columns[column];
            return !c.IsVisible ? 0 : double.IsNaN(c.Width) ? DefaultColumnWidth : Math.Max(0, c.Width);
        }

        internal double RowSize(int row)
        {
            Row r = Rows[row];
            return !r.IsVisible ? 0 : r.Height > 0 ? r.Height : RowHeight > 0 ? RowHeight : DefaultRowHeight;
        }

        private double HeaderRowSize(int row)
        {
            Row r = ColumnHeader.Rows[row];
            if (!r.IsVisible) { return 0; }
            if (row < HeaderRowHeights.Count && HeaderRowHeights[row] > 0) { return HeaderRowHeights[row]; }
            return r.Height > 0 ? r.Height : DefaultHeaderRowHeight > 0 ? DefaultHeaderRowHeight : RowHeight > 0 ? RowHeight : DefaultRowHeight;
        }

        private double HeaderColumnSize(int column)
        {
            Column c = RowHeader.Columns[column];
            return !c.IsVisible ? 0 : c.Width > 0 ? c.Width : DefaultRowHeaderWidth;
        }

        /// <summary>The height of the column header.</summary>
        internal double HeaderHeight
        {
            get { return ColumnHeader.IsVisible ? Enumerable.Range(0, ColumnHeader.Rows.Count).Sum(HeaderRowSize) : 0; }
        }

        /// <summary>The width of the row header.</summary>
        internal double HeaderWidth
        {
            get { return RowHeader.IsVisible ? Enumerable.Range(0, RowHeader.Columns.Count).Sum(HeaderColumnSize) : 0; }
        }

        // The size of the cells panel, where the grid lays out what it shows.
        private Size ViewSize
        {
            get { return _cellsPanel.RenderSize; }
        }

        /// <summary>The bands (rows or columns) shown from <paramref name="start"/> to <paramref name="end"/>: the
        /// frozen ones, then those from <paramref name="first"/> on; each with its index, start and size.</summary>
        private static List<(int Index, double Start, double Size)> Lay(int count, int frozen, int first, Func<int, double> size, double start, double end)
        {
            var bands = new List<(int, double, double)>();
            double x = start;
            foreach (int i in Enumerable.Range(0, frozen).Concat(Enumerable.Range(first, Math.Max(0, count - first))))
            {
                if (x >= end) { break; }
                double s = size(i);
                if (s > 0) { bands.Add((i, x, s)); }
                x += s;
            }
            return bands;
        }

        internal List<(int Index, double Start, double Size)> ViewRows(Size view)
        {
            return Lay(Rows.Count, FrozenRows, TopRow, RowSize, HeaderHeight, view.Height);
        }

        internal List<(int Index, double Start, double Size)> ViewColumns(Size view)
        {
            return Lay(Columns.Count, FrozenColumns, LeftColumn, ColumnSize, HeaderWidth, view.Width);
        }

        internal List<(int Index, double Start, double Size)> HeaderRows()
        {
            return ColumnHeader.IsVisible ? Lay(ColumnHeader.Rows.Count, 0, 0, HeaderRowSize, 0, double.MaxValue) : new List<(int, double, double)>();
        }

        internal List<(int Index, double Start, double Size)> HeaderColumns()
        {
            return RowHeader.IsVisible ? Lay(RowHeader.Columns.Count, 0, 0, HeaderColumnSize, 0, double.MaxValue) : new List<(int, double, double)>();
        }

        /// <summary>Where band <paramref name="i"/> starts, from the start of the bands: the frozen ones first, then
        /// those from <paramref name="first"/> on; a band scrolled out before <paramref name="first"/> starts before them.</summary>
        private static double Offset(int i, int frozen, int first, Func<int, double> size)
        {
            double x = 0;
            for (int k = 0; k < Math.Min(i, frozen); k++) { x += size(k); }
            if (i < frozen) { return x; }
            for (int k = first; k < i; k++) { x += size(k); }
            for (int k = i; k < first; k++) { x -= size(k); }
            return x;
        }

        /// <summary>The first scrolled band that shows band <paramref name="last"/> at the end of the
        /// <paramref name="length"/> the scrolled bands have.</summary>
        private static int FirstFor(int last, int frozen, Func<int, double> size, double length)
        {
            int k = last;
            double sum = size(last);
            while (k - 1 >= frozen && sum + size(k - 1) <= length) { k--; sum += size(k); }
            return k;
        }

        /// <summary>The cell's (or a header cell's) place in the cells panel, the view taken into account.</summary>
        private Rect CellRect(int row, int column, SpreadArea area)
        {
            bool headerRow = area == SpreadArea.ColumnHeader || area == SpreadArea.CornerHeader;
            bool headerColumn = area == SpreadArea.RowHeader || area == SpreadArea.CornerHeader;
            if (row < 0 || row >= (headerRow ? ColumnHeader.Rows.Count : Rows.Count)
                || column < 0 || column >= (headerColumn ? RowHeader.Columns.Count : Columns.Count)) { return Rect.Empty; }
            double y = headerRow ? Offset(row, 0, 0, HeaderRowSize) : HeaderHeight + Offset(row, FrozenRows, TopRow, RowSize);
            double x = headerColumn ? Offset(column, 0, 0, HeaderColumnSize) : HeaderWidth + Offset(column, FrozenColumns, LeftColumn, ColumnSize);
            return new Rect(x, y, headerColumn ? HeaderColumnSize(column) : ColumnSize(column), headerRow ? HeaderRowSize(row) : RowSize(row));
        }

        /// <summary>Moves the view so that row <paramref name="row"/> or column shows where <paramref name="where"/> says:
        /// -1 first, 1 last, 2 in the middle, 0 nearest (only when it is not wholly shown). Frozen ones are always shown.</summary>
        private void Show(bool vertical, int index, int where)
        {
            int count = vertical ? Rows.Count : Columns.Count;
            int frozen = vertical ? FrozenRows : FrozenColumns;
            if (index < frozen || index >= count) { return; }
            Func<int, double> size = vertical ? (Func<int, double>)RowSize : ColumnSize;
            double length = (vertical ? ViewSize.Height - HeaderHeight : ViewSize.Width - HeaderWidth) - Enumerable.Range(0, frozen).Sum(size);
            int first = vertical ? TopRow : LeftColumn;
            int to = where == -1 ? index
                : where == 1 ? FirstFor(index, frozen, size, length)
                : where == 2 ? FirstFor(index, frozen, size, (length + size(index)) / 2)
                : index < first ? index : length > 0 ? Math.Max(first, FirstFor(index, frozen, size, length)) : first;
            SetFirst(vertical, to);
        }

        /// <summary>Scrolls the view by <paramref name="steps"/> shown rows or columns, no further than shows the last one at the end.</summary>
        internal void ScrollBy(bool vertical, int steps)
        {
            int count = vertical ? Rows.Count : Columns.Count;
            int frozen = vertical ? FrozenRows : FrozenColumns;
            Func<int, double> size = vertical ? (Func<int, double>)RowSize : ColumnSize;
            int[] shown = Enumerable.Range(frozen, Math.Max(0, count - frozen)).Where(i => size(i) > 0).ToArray();
            if (shown.Length == 0) { return; }
            double length = (vertical ? ViewSize.Height - HeaderHeight : ViewSize.Width - HeaderWidth) - Enumerable.Range(0, frozen).Sum(size);
            int last = Place(shown, FirstFor(shown[shown.Length - 1], frozen, size, length));
            int place = Place(shown, vertical ? TopRow : LeftColumn);
            int to = Math.Max(0, Math.Min(place + steps, Math.Max(place, last)));
            if (steps > 0 && place >= last) { return; }
            SetFirst(vertical, shown[to]);
        }

        // Sets the first scrolled row or column; a change redraws the grid and raises ScrollChanged.
        private void SetFirst(bool vertical, int first)
        {
            int old = vertical ? TopRow : LeftColumn;
            if (vertical) { _topRow = first; } else { _leftColumn = first; }
            int now = vertical ? TopRow : LeftColumn;
            if (vertical) { _topRow = now; } else { _leftColumn = now; }
            if (now == old) { return; }
            InvalidateView();
            ScrollChanged?.Invoke(this, new SpreadScrollChangedEventArgs { ScrollOrientation = vertical ? Orientation.Vertical : Orientation.Horizontal, NewValue = now, OldValue = old });
        }

        private static int Where(VerticalPosition position)
        {
            switch (position)
            {
                case VerticalPosition.Top: case VerticalPosition.Topmost: case VerticalPosition.Near: return -1;
                case VerticalPosition.Bottom: return 1;
                case VerticalPosition.Center: case VerticalPosition.Middle: return 2;
                default: return 0;
            }
        }

        private static int Where(HorizontalPosition position)
        {
            switch (position)
            {
                case HorizontalPosition.Left: return -1;
                case HorizontalPosition.Right: return 1;
                case HorizontalPosition.Center: return 2;
                default: return 0;
            }
        }

        /// <summary>The rows a page moves: those wholly shown after the frozen rows, at least one; PageRowCount
        /// before the grid is laid out.</summary>
        internal int ViewPageRows()
        {
            if (ViewSize.Height <= 0) { return PageRowCount; }
            return Math.Max(1, ViewRows(ViewSize).Count(b => b.Index >= FrozenRows && b.Start + b.Size <= ViewSize.Height));
        }
    }
}
