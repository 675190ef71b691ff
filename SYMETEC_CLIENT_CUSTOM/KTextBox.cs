using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KTextBox TextBox継承
    /// </summary>
    public class KTextBox : TextBox
    {
    }
}
