using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KStackPanel StackPanel継承
    /// </summary>
    public class KStackPanel : StackPanel
    {
    }
}
