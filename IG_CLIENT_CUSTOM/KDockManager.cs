using Infragistics.Windows.DockManager;

namespace IG_CLIENT_CUSTOM
{
    /// <summary>
    /// KDockManager XamDockManager継承
    /// </summary>
    public class KDockManager : XamDockManager
    {
    }
}
