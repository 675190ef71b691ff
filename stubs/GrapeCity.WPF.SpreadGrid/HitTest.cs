// Stand-in for the spread grid's hit testing (GrapeCity.WPF.SpreadGrid): which area, row and column
// a point falls on (GcSpreadGrid.HitTest works them out); a point on the grip at a column header's right
// edge gives a ResizeEdgeHitTestInfo, which is also the column header's cell hit.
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

    public class ResizeEdgeHitTestInfo : CellHitTestInfo
    {
    }
}
