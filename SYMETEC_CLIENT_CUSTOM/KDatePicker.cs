using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KDatePicker DatePicker継承
    /// </summary>
    public class KDatePicker : DatePicker
    {
    }
}
