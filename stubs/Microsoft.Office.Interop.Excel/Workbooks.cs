// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// BRATEFEN's ExcelUtility.RecalcExcelFile calls, and nothing more.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The open workbooks of an Excel application.
    /// </summary>
    public partial interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);

        void Close();
    }
}
