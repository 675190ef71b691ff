using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KDataGrid DataGrid継承
    /// </summary>
    public class KDataGrid : DataGrid
    {
    }
}
