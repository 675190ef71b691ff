using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KExpander Expander継承
    /// </summary>
    public class KExpander : Expander
    {
    }
}
