// Stand-in for the JalvoRia ExcelCreator component (XlsxCreator): CreateBook without a file-format argument.
namespace JalvoRia.ExcelCreator.Xlsx
{
    public partial class XlsxCreator
    {
        /// <summary>Makes a new book of <paramref name="sheetCount"/> sheets in the default (2007) format.</summary>
        public ErrorNo CreateBook(string fileName, int sheetCount)
        {
            return CreateBook(fileName, sheetCount, xlsxVersion.ver2007);
        }
    }
}
