using System.Windows.Controls.Primitives;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KStatusBar StatusBar継承
    /// </summary>
    public class KStatusBar : StatusBar
    {
    }
}
