// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// the estimate screens call (X060 Excel processing), and nothing more.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A worksheet.
    /// </summary>
    public interface Worksheet : _Worksheet
    {
    }

    /// <summary>
    /// Members of a worksheet.
    /// </summary>
    public interface _Worksheet
    {
        string Name { get; set; }

        XlSheetVisibility Visible { get; set; }

        object AutoFilter { get; }

        bool FilterMode { get; }

        void ShowAllData();

        void Select([Optional] object Replace);
    }

    /// <summary>
    /// A window of the Excel application.
    /// </summary>
    public interface Window
    {
        object SplitRow { get; set; }

        bool FreezePanes { get; set; }
    }

    /// <summary>
    /// Whether a sheet is shown.
    /// </summary>
    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }

    /// <summary>
    /// Access mode of a saved book.
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3,
    }
}
