using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT_CUSTOM
{
    /// <summary>
    /// KEsTextBox TextBox継承
    /// </summary>
    public class KEsTextBox : TextBox
    {
    }
}
