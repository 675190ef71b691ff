using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KCheckBox CheckBox継承
    /// </summary>
    public class KCheckBox : CheckBox
    {
    }
}
