// Stand-in for the spread grid's presenters (GrapeCity.WPF.SpreadGrid).
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid.Presenters
{
    public class ManipulationContainer : ContentControl
    {
    }

    public class ColumnDropDownList : ContentControl
    {
    }
}
