// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// BRATEFEN's ExcelUtility.RecalcExcelFile calls, and nothing more.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An Excel workbook.
    /// </summary>
    public partial interface Workbook
    {
        void Save();

        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
}
