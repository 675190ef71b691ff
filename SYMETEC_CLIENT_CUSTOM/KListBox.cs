using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KListBox ListBox継承
    /// </summary>
    public class KListBox : ListBox
    {
    }
}
