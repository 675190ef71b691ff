using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KRadioButton RadioButton継承
    /// </summary>
    public class KRadioButton : RadioButton
    {
    }
}
