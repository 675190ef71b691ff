using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KViewbox Viewbox継承
    /// </summary>
    public class KViewbox : Viewbox
    {
    }
}
