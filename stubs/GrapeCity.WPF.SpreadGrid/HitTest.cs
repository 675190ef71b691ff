// Stand-in for the spread grid's hit testing (GrapeCity.WPF.SpreadGrid): which area, row and column
// a point falls on.
namespace GrapeCity.Windows.SpreadGrid
{
    public class HitTestInfo
    {
        public SpreadArea Area { get; set; }

        public System.Windows.Point Point { get; set; }

        public CellRange CellRange { get; set; }

        public CellPosition CellPoint { get; set; }
    }

    public class CellHitTestInfo : HitTestInfo
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public string ColumnName { get; set; }

        public int Row
        {
            get { return RowIndex; }
        }

        public int Column
        {
            get { return ColumnIndex; }
        }

        public CellPosition Position
        {
            get { return new CellPosition(RowIndex, ColumnIndex) { ColumnName = ColumnName }; }
        }
    }

    public class ResizeEdgeHitTestInfo : HitTestInfo
    {
    }
}
