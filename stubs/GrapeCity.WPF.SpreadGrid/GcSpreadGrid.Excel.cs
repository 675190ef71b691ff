// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): opening and saving a
// workbook, handed to ClosedXML. A sheet's used range becomes the grid's rows and columns, with the
// cells' values, formulas and lock states, the column widths and the row heights.
using System;
using ClosedXML.Excel;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        // Excel widths count characters of the default font, heights are points; the grid's are pixels.
        private const double PixelsPerCharacter = 7.0;
        private const double PixelsPerPoint = 96.0 / 72.0;

        public void OpenExcel(string fileName, ExcelOpenSettings settings)
        {
            using (var workbook = new XLWorkbook(fileName))
            {
                IXLWorksheet sheet = workbook.Worksheet((settings == null ? 0 : settings.SheetIndex) + 1);
                IXLCell last = sheet.LastCellUsed();
                Rows.Clear();
                Columns.Clear();
                RowCount = last == null ? 0 : last.Address.RowNumber;
                ColumnCount = last == null ? 0 : last.Address.ColumnNumber;
                for (int c = 0; c < ColumnCount; c++)
                {
                    Columns[c].Width = sheet.Column(c + 1).Width * PixelsPerCharacter;
                }
                for (int r = 0; r < RowCount; r++)
                {
                    Rows[r].Height = sheet.Row(r + 1).Height * PixelsPerPoint;
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        IXLCell source = sheet.Cell(r + 1, c + 1);
                        Cell cell = Cells[r, c];
                        cell.Value = ToObject(source.Value);
                        cell.Formula = source.HasFormula ? source.FormulaA1 : null;
                        cell.Locked = source.Style.Protection.Locked;
                    }
                }
            }
        }

        public void SaveExcel(string fileName, ExcelSaveSettings settings)
        {
            using (var workbook = new XLWorkbook())
            {
                IXLWorksheet sheet = workbook.Worksheets.Add("Sheet1");
                for (int c = 0; c < ColumnCount; c++)
                {
                    if (Columns[c].Width > 0)
                    {
                        sheet.Column(c + 1).Width = Columns[c].Width / PixelsPerCharacter;
                    }
                }
                for (int r = 0; r < RowCount; r++)
                {
                    if (Rows[r].Height > 0)
                    {
                        sheet.Row(r + 1).Height = Rows[r].Height / PixelsPerPoint;
                    }
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        Cell cell = Cells[r, c];
                        IXLCell target = sheet.Cell(r + 1, c + 1);
                        if (!string.IsNullOrEmpty(cell.Formula))
                        {
                            target.FormulaA1 = cell.Formula;
                        }
                        else if (cell.Value != null)
                        {
                            target.Value = XLCellValue.FromObject(cell.Value);
                        }
                    }
                }
                workbook.SaveAs(fileName);
            }
        }

        private static object ToObject(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan();
                case XLDataType.Error: return value.GetError().ToString();
                default: return value.GetText();
            }
        }
    }
}
