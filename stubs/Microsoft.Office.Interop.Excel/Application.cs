// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host, absent here): the members that
// BRATEFEN's ExcelUtility.RecalcExcelFile calls, and nothing more.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel application (COM interface).
    /// </summary>
    public partial interface Application
    {
        bool Visible { get; set; }

        Workbooks Workbooks { get; }

        void Quit();
    }
}
