using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KImage Image継承
    /// </summary>
    public class KImage : Image
    {
    }
}
