// Stand-in for the spread grid's cells (GrapeCity.WPF.SpreadGrid).
namespace GrapeCity.Windows.SpreadGrid
{
    public class Cell
    {
        public CellType CellType { get; set; }

        public CellType InheritedCellType
        {
            get { return CellType; }
        }
    }
}
