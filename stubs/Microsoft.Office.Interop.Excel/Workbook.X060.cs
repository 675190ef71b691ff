// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// the estimate screens call (X060 Excel processing), and nothing more.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook : _Workbook
    {
    }

    /// <summary>
    /// Members of a workbook that callers reach through the _Workbook interface.
    /// </summary>
    public interface _Workbook
    {
        Sheets Worksheets { get; }

        Sheets Sheets { get; }

        /// <summary>The sheet shown in the book's window (a worksheet or chart sheet, reached late-bound).</summary>
        dynamic ActiveSheet { get; }

        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);

        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup,
            XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution, [Optional] object AddToMru,
            [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    /// <summary>
    /// The sheets of a workbook; the index is 1-based or a sheet name.
    /// </summary>
    public interface Sheets : IEnumerable
    {
        object this[object Index] { get; }
    }
}
