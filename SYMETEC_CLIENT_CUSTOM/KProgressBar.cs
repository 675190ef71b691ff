using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KProgressBar ProgressBar継承
    /// </summary>
    public class KProgressBar : ProgressBar
    {
    }
}
