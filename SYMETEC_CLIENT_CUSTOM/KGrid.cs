using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KGrid Grid継承
    /// </summary>
    public class KGrid : Grid
    {
    }
}
