// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// the estimate screens call (X060 Excel processing), and nothing more.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel application. Created with <c>new</c> as the interop does: the instance comes from Excel's
    /// COM class, so where Excel is not installed the creation fails (class not registered).
    /// Calls go through IDispatch by name.
    /// </summary>
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [CoClass(typeof(ApplicationClass))]
    public partial interface Application
    {
        bool DisplayAlerts { get; set; }

        Window ActiveWindow { get; }

        void CalculateFull();
    }

    /// <summary>
    /// Excel's COM class (CLSID of Excel.Application).
    /// </summary>
    [ComImport]
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
    }
}
