using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KTabControl TabControl継承
    /// </summary>
    public class KTabControl : TabControl
    {
    }
}
