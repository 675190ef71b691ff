// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): its formulas, worked out by
// ClosedXML. A cell of the grid's cell area that has a formula (its own Formula, else its column's)
// answers the formula's result as its Value and Text. A1 references name the grid's cells: row 1 is row
// index 0, column A is column index 0. A column's formula stands in each row of the column and may name
// the rows' fields: a name that a column of the grid is bound to (or is called) reads that column's cell
// in the same row, another name of a property of the row's item reads that property. The result is worked
// out at each read from the values the formula reads now (a formula cell it reads gives its own result),
// so it follows every change of those cells. A formula that gives no result here (a cell met again while
// its own result is worked out, a formula ClosedXML cannot read, or a #REF! or #NAME? error: another
// sheet or a name the grid's one sheet lacks) leaves the cell answering the value it holds, as the code
// or an opened file set it; another error result is its text (#DIV/0!).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        // A quoted text, or an A1 cell or range reference (not part of a name, a sheet name or a function name).
        private static readonly Regex FormulaReference = new Regex(
            "\"[^\"]*\"|(?<![A-Za-z0-9_.$!])\\$?[A-Za-z]{1,3}\\$?[0-9]+(?::\\$?[A-Za-z]{1,3}\\$?[0-9]+)?(?![A-Za-z0-9_(!])");

        // A quoted text, or a name that is not a function's.
        private static readonly Regex FormulaName = new Regex(
            "\"[^\"]*\"|(?<![A-Za-z0-9_.$])(?>[A-Za-z_][A-Za-z0-9_.]*)(?!\\s*\\()");

        // The sheet the formulas are worked out on; it holds only the values last written to it.
        private IXLWorksheet _formulaSheet;

        // The rows and columns of the sheet that values have been written to.
        private int _formulaRows;
        private int _formulaColumns;

        // The sheet columns (from the last one back) that hold the row items' properties a column formula names.
        private readonly Dictionary<string, int> _formulaFields = new Dictionary<string, int>();

        // The cells whose results are being worked out.
        private readonly HashSet<Cell> _formulaCells = new HashSet<Cell>();

        /// <summary>The formula of a cell of the grid's cell area: its own, else its column's (not on the
        /// new-entry row); null when it has none.</summary>
        internal string FormulaOf(Cell cell)
        {
            if (cell.Row.Owner != Rows || cell.Column.Owner != Columns) { return null; }
            if (!string.IsNullOrEmpty(cell.Formula)) { return cell.Formula; }
            return string.IsNullOrEmpty(cell.Column.Formula) || cell.Row.IsNewRow ? null : cell.Column.Formula;
        }

        /// <summary>The result of the cell's formula, worked out from the current values of the cells it reads; null when
        /// it gives none here.</summary>
        internal object FormulaResult(Cell cell, string formula)
        {
            if (!_formulaCells.Add(cell)) { return null; }
            try
            {
                if (_formulaSheet == null) { _formulaSheet = new XLWorkbook().Worksheets.Add("Sheet1"); }
                if (string.IsNullOrEmpty(cell.Formula)) { formula = FieldsToReferences(cell.Row, formula); }
                foreach (Match match in FormulaReference.Matches(formula))
                {
                    if (!match.Value.StartsWith("\"")) { WriteReferenced(_formulaSheet.Range(match.Value).RangeAddress); }
                }
                XLCellValue result = _formulaSheet.Evaluate(formula, Address(cell.RowIndex, cell.ColumnIndex));
                if (result.Type != XLDataType.Error) { return ToObject(result); }
                XLError error = result.GetError();
                return error == XLError.CellReference || error == XLError.NameNotRecognized ? null : result.ToString();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                _formulaCells.Remove(cell);
            }
        }

        // A column formula's field names as the A1 addresses of the row's cells that hold them.
        private string FieldsToReferences(Row row, string formula)
        {
            return FormulaName.Replace(formula, match =>
            {
                string name = match.Value;
                if (name.StartsWith("\"")) { return name; }
                Column column = Columns.FirstOrDefault(c => c.Name == name || c.PropertyPath == name);
                if (column != null) { return Address(row.Index, column.Index); }
                PropertyDescriptor property = row.DataContext == null ? null : TypeDescriptor.GetProperties(row.DataContext)[name];
                if (property == null) { return name; }
                int sheetColumn;
                if (!_formulaFields.TryGetValue(name, out sheetColumn))
                {
                    sheetColumn = XLHelper.MaxColumnNumber - _formulaFields.Count;
                    _formulaFields.Add(name, sheetColumn);
                }
                _formulaSheet.Cell(row.Index + 1, sheetColumn).Value = ToCellValue(property.GetValue(row.DataContext));
                return Address(row.Index, sheetColumn - 1);
            });
        }

        // Writes the current values of the grid's cells in the range to the sheet, and empties those
        // written before that are now outside the grid.
        private void WriteReferenced(IXLRangeAddress range)
        {
            int lastRow = Math.Min(range.LastAddress.RowNumber, Math.Max(Rows.Count, _formulaRows));
            int lastColumn = Math.Min(range.LastAddress.ColumnNumber, Math.Max(Columns.Count, _formulaColumns));
            for (int r = range.FirstAddress.RowNumber; r <= lastRow; r++)
            {
                for (int c = range.FirstAddress.ColumnNumber; c <= lastColumn; c++)
                {
                    bool inGrid = r <= Rows.Count && c <= Columns.Count;
                    _formulaSheet.Cell(r, c).Value = inGrid ? ToCellValue(Cells[r - 1, c - 1].Value) : Blank.Value;
                }
            }
            _formulaRows = Math.Max(_formulaRows, Math.Min(lastRow, Rows.Count));
            _formulaColumns = Math.Max(_formulaColumns, Math.Min(lastColumn, Columns.Count));
        }

        // A cell's value as the sheet takes it; a text that reads as a number counts as that number.
        private static XLCellValue ToCellValue(object value)
        {
            double number;
            if (value == null || value is DBNull) { return Blank.Value; }
            if (value is string text && double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out number)) { return number; }
            return XLCellValue.FromObject(value);
        }

        private static string Address(int row, int column)
        {
            return XLHelper.GetColumnLetterFromNumber(column + 1) + (row + 1).ToString(CultureInfo.InvariantCulture);
        }
    }
}
