using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KGroupBox GroupBox継承
    /// </summary>
    public class KGroupBox : GroupBox
    {
    }
}
