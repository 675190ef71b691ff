// Stand-in for the spread grid's cell areas (GrapeCity.WPF.SpreadGrid): the cells of the grid and of
// its column and row headers, addressed by row and column.
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid.Data;

namespace GrapeCity.Windows.SpreadGrid
{
    /// <summary>The cells of an area by row and column, or the cells of one row by column.</summary>
    public class CellCollection : SpreadGridArea, IEnumerable<Cell>
    {
        private readonly RowCollection _rows;
        private readonly ColumnCollection _columns;
        private readonly Row _row;

        internal CellCollection(RowCollection rows, ColumnCollection columns)
        {
            _rows = rows;
            _columns = columns;
        }

        internal CellCollection(Row row)
        {
            _row = row;
        }

        // The cells of one row in the given columns (a row header's columns).
        internal CellCollection(Row row, ColumnCollection columns)
        {
            _row = row;
            _columns = columns;
        }

        private IEnumerable<Row> AreaRows
        {
            get { return _row != null ? new[] { _row } : (IEnumerable<Row>)_rows; }
        }

        private ColumnCollection AreaColumns
        {
            get { return _columns ?? _row.Columns; }
        }

        public Cell this[int column]
        {
            get { return _row.GetCell(AreaColumns[column]); }
        }

        public Cell this[string columnName]
        {
            get { return _row.GetCell(AreaColumns[columnName]); }
        }

        public int Count
        {
            get { return AreaColumns == null ? 0 : AreaRows.Count() * AreaColumns.Count; }
        }

        public override Cell this[int row, int column]
        {
            get { return _rows[row].GetCell(_columns[column]); }
        }

        public override Cell this[int row, string columnName]
        {
            get { return _rows[row].GetCell(_columns[columnName]); }
        }

        public Cell this[CellPosition position]
        {
            get { return this[position.Row, position.Column]; }
        }

        public ColumnCollection Columns
        {
            get { return AreaColumns; }
        }

        /// <summary>The area's row count; the cells of one row have one row.</summary>
        public override int RowCount
        {
            get { return _row != null ? 1 : _rows.Count; }
            set { _rows.SetCount(value); }
        }

        public IEnumerator<Cell> GetEnumerator()
        {
            if (AreaColumns == null) { yield break; }
            foreach (Row row in AreaRows)
            {
                foreach (Column column in AreaColumns)
                {
                    yield return row.GetCell(column);
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>An area of cells (the grid's cells or a header's), addressed by row and column
    /// index or by row and column name.</summary>
    public abstract class SpreadGridArea
    {
        public abstract Cell this[int row, int column] { get; }

        public abstract Cell this[int row, string columnName] { get; }

        public abstract int RowCount { get; set; }
    }

    /// <summary>A header area: its own rows or columns crossed with the grid's.</summary>
    public abstract class HeaderArea : SpreadGridArea
    {
        internal HeaderArea(RowCollection rows, ColumnCollection columns)
        {
            Rows = rows;
            Columns = columns;
            Cells = new CellCollection(rows, columns);
            IsVisible = true;
        }

        public RowCollection Rows { get; private set; }

        public ColumnCollection Columns { get; private set; }

        public CellCollection Cells { get; private set; }

        public override Cell this[int row, int column]
        {
            get { return Cells[row, column]; }
        }

        public override Cell this[int row, string columnName]
        {
            get { return Cells[row, columnName]; }
        }

        public bool IsVisible { get; set; }

        public override int RowCount
        {
            get { return Rows.Count; }
            set { Rows.SetCount(value); }
        }

        public int ColumnCount
        {
            get { return Columns.Count; }
            set { Columns.SetCount(value); }
        }

        public void SetBorder(CellRange range, BorderLine line, SetBorderOptions options)
        {
            SetBorder(Cells, Rows.Count, Columns.Count, range, line, options);
        }

        /// <summary>Sets the line on the range's outer edge named by the options, or on every edge.</summary>
        internal static void SetBorder(CellCollection cells, int rowCount, int columnCount, CellRange range, BorderLine line, SetBorderOptions options)
        {
            int rowFrom = range.Row < 0 ? 0 : range.Row;
            int rowTo = range.Row < 0 || range.RowCount < 0 ? rowCount : Math.Min(rowCount, range.Row + range.RowCount);
            int colFrom = range.Column < 0 ? 0 : range.Column;
            int colTo = range.Column < 0 || range.ColumnCount < 0 ? columnCount : Math.Min(columnCount, range.Column + range.ColumnCount);
            for (int r = rowFrom; r < rowTo; r++)
            {
                for (int c = colFrom; c < colTo; c++)
                {
                    Cell cell = cells[r, c];
                    switch (options)
                    {
                        case SetBorderOptions.Left: if (c == colFrom) { cell.BorderLeft = line; } break;
                        case SetBorderOptions.Right: if (c == colTo - 1) { cell.BorderRight = line; } break;
                        case SetBorderOptions.Top: if (r == rowFrom) { cell.BorderTop = line; } break;
                        case SetBorderOptions.Bottom: if (r == rowTo - 1) { cell.BorderBottom = line; } break;
                        default:
                            cell.BorderLeft = cell.BorderRight = cell.BorderTop = cell.BorderBottom = line;
                            break;
                    }
                }
            }
        }
    }

    public class ColumnHeader : HeaderArea
    {
        internal ColumnHeader(ColumnCollection columns) : base(new RowCollection(columns), columns)
        {
            Rows.Add(new Row());
        }
    }

    /// <summary>The group header or footer row of a column.</summary>
    public class GroupArea : HeaderArea
    {
        internal GroupArea(ColumnCollection columns) : base(new RowCollection(columns ?? new ColumnCollection()), columns ?? new ColumnCollection())
        {
            Rows.Add(new Row());
        }
    }

    public class RowHeader : HeaderArea
    {
        internal RowHeader(RowCollection rows) : base(rows, new ColumnCollection())
        {
            Columns.Add(new Column());
        }

        /// <summary>What the row header shows in rows whose header cell has no text of its own.</summary>
        public HeaderAutoText AutoText { get; set; }

        /// <summary>The row header's rows, one per grid row: a row's Cells are its header cells, not the grid's.</summary>
        public new IList<HeaderRow> Rows
        {
            get { return base.Rows.Select(row => new HeaderRow(row, Columns)).ToList(); }
        }
    }

    /// <summary>A grid row as the row header shows it.</summary>
    public class HeaderRow
    {
        private readonly Row _row;

        internal HeaderRow(Row row, ColumnCollection columns)
        {
            _row = row;
            Cells = new CellCollection(row, columns);
        }

        public int Index
        {
            get { return _row.Index; }
        }

        public CellCollection Cells { get; private set; }
    }
}

namespace GrapeCity.Windows.SpreadGrid
{
    /// <summary>The corner above the row header: one cell.</summary>
    public class CornerHeader
    {
        private readonly HeaderArea _area = new ColumnHeader(new ColumnCollection { new Column() });

        public Cell this[int row, int column]
        {
            get { return _area[row, column]; }
        }
    }

    /// <summary>A set of default cell settings.</summary>
    public class SpreadStyle : SpreadElement
    {
    }
}
