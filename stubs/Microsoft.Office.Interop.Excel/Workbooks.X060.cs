// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// the estimate screens call (X060 Excel processing), and nothing more.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbooks
    {
        /// <summary>Opens the book with Excel's defaults for every other argument.</summary>
        Workbook Open(string Filename);
    }
}
