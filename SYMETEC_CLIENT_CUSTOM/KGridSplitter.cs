using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KGridSplitter GridSplitter継承
    /// </summary>
    public class KGridSplitter : GridSplitter
    {
    }
}
