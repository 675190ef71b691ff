using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KTextBlock TextBlock継承
    /// </summary>
    public class KTextBlock : TextBlock
    {
    }
}
