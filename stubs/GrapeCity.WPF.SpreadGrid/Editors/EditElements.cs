// Stand-in for the spread grid's edit elements (GrapeCity.WPF.SpreadGrid).
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid.Editors
{
    public class TextEditElement : TextBox
    {
    }

    public class CheckBoxEditElement : CheckBox
    {
    }

    public class GcComboBox : ComboBox
    {
    }
}
