// Stand-in for the spread grid's Excel settings (GrapeCity.WPF.SpreadGrid).
namespace GrapeCity.Windows.SpreadGrid
{
    public class ExcelOpenSettings
    {
        /// <summary>The zero-based position of the sheet to open.</summary>
        public int SheetIndex { get; set; }
    }

    public class ExcelSaveSettings
    {
    }
}
