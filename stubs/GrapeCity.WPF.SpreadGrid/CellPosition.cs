// Stand-in for the spread grid's cell position and cell range (GrapeCity.WPF.SpreadGrid).
namespace GrapeCity.Windows.SpreadGrid
{
    public struct CellPosition
    {
        public CellPosition(int row, int column) : this()
        {
            Row = row;
            Column = column;
        }

        /// <summary>A position by column name; its column index is unknown (-1) until a grid resolves the name.</summary>
        public CellPosition(int row, string columnName) : this(row, -1)
        {
            ColumnName = columnName;
        }

        public int Row { get; set; }

        public int Column { get; set; }

        public string ColumnName { get; set; }

        public int RowIndex
        {
            get { return Row; }
        }

        public int ColumnIndex
        {
            get { return Column; }
        }

        public static CellPosition Empty
        {
            get { return new CellPosition(-1, -1); }
        }

        public bool IsEmpty
        {
            get { return Row < 0 && Column < 0; }
        }

        public static bool operator ==(CellPosition a, CellPosition b)
        {
            // Positions without a column index (made by column name) tell their columns apart by name.
            return a.Row == b.Row && a.Column == b.Column && (a.Column >= 0 || a.ColumnName == b.ColumnName);
        }

        public static bool operator !=(CellPosition a, CellPosition b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is CellPosition && this == (CellPosition)obj;
        }

        public override int GetHashCode()
        {
            return Row * 397 ^ Column ^ (Column < 0 && ColumnName != null ? ColumnName.GetHashCode() : 0);
        }
    }

    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public CellRange() : this(-1, -1, 0, 0)
        {
        }

        public CellRange(int row, int column) : this(row, column, 1, 1)
        {
        }

        public CellRange(CellPosition position) : this(position.Row, position.Column, 1, 1)
        {
        }

        /// <summary>The whole row.</summary>
        public CellRange(int row) : this(row, -1, 1, -1)
        {
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public int RowCount { get; private set; }

        public int ColumnCount { get; private set; }

        /// <summary>A column of -1 stands for whole rows, a row of -1 for whole columns.</summary>
        public CellRangeType RangeType
        {
            get
            {
                if (Row < 0 && Column < 0) { return CellRangeType.All; }
                if (Column < 0) { return CellRangeType.Rows; }
                if (Row < 0) { return CellRangeType.Columns; }
                return CellRangeType.Cells;
            }
        }

        public bool IsValid
        {
            get { return RowCount != 0 && ColumnCount != 0; }
        }

        public SelectionUnit SelectedUnit { get; set; }

        public bool Contains(int row, int column)
        {
            // A negative count reaches to the last row or column.
            return (Row < 0 || (row >= Row && (RowCount < 0 || row < Row + RowCount)))
                && (Column < 0 || (column >= Column && (ColumnCount < 0 || column < Column + ColumnCount)));
        }
    }
}
