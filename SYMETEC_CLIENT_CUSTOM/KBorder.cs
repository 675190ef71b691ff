using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KBorder Border継承
    /// </summary>
    public class KBorder : Border
    {
    }
}
