using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KScrollViewer ScrollViewer継承
    /// </summary>
    public class KScrollViewer : ScrollViewer
    {
    }
}
