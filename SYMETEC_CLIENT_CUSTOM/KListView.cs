using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KListView ListView継承
    /// </summary>
    public class KListView : ListView
    {
    }
}
