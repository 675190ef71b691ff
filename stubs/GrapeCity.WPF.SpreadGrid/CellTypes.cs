// Stand-in for the spread grid's cell types (GrapeCity.WPF.SpreadGrid).
namespace GrapeCity.Windows.SpreadGrid
{
    public abstract class CellType
    {
    }

    public class TextCellType : CellType
    {
    }

    public class CheckBoxCellType : CellType
    {
    }

    public class ComboBoxCellType : CellType
    {
    }
}
