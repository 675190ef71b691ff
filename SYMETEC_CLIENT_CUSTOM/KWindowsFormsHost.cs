using System.Windows.Forms.Integration;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KWindowsFormsHost WindowsFormsHost継承
    /// </summary>
    public class KWindowsFormsHost : WindowsFormsHost
    {
    }
}
