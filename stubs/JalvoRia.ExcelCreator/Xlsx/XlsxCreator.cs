// Stand-in for the JalvoRia ExcelCreator component (XlsxCreator): opens, edits and writes .xlsx books.
// The work is handed on to ClosedXML. Rows and columns are numbered from 0, as the callers count them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace JalvoRia.ExcelCreator.Xlsx
{
    public partial class XlsxCreator : Component
    {
        private XLWorkbook book;
        private string savePath;
        private int sheetNo;

        // What RowCopy(row)/ColumnCopy(col)/Cell.Copy() took, for the paste that follows.
        private IXLRange copied;
        private bool copiedRows;
        private bool copiedColumns;
        // Attributes handed out by Cell.AttrNo, by number.
        private readonly List<IXLStyle> attrs = new List<IXLStyle>();

        public XlsxCreator()
        {
            Pdf = new PdfOptions();
        }

        /// <summary>Makes the component and adds it to <paramref name="container"/> (if any), which disposes it with itself.</summary>
        public XlsxCreator(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        /// <summary>Result of the last operation.</summary>
        public ErrorNo ErrorNo { get; private set; }

        /// <summary>Product key of the component; this stand-in needs none and only keeps it.</summary>
        public string Keyword { get; set; }

        public StreamMode StreamMode { get; set; }

        /// <summary>Whether Func writes the answer given with the formula as the cell's value.</summary>
        public bool InitFormulaAnswer { get; set; }

        /// <summary>Whether the book asks Excel to recalculate every formula when it is opened.</summary>
        public bool FullCalcOnLoad { get; set; }

        public PdfOptions Pdf { get; private set; }

        /// <summary>The file the book was made or opened with.</summary>
        public string FileName => savePath;

        /// <summary>Font of cells that set none.</summary>
        public string DefaultFontName
        {
            get { return book?.Style.Font.FontName; }
            set
            {
                if (book == null)
                {
                    ErrorNo = ErrorNo.BookNotOpen;
                    return;
                }
                book.Style.Font.FontName = value;
                foreach (var sheet in book.Worksheets)
                    sheet.Style.Font.FontName = value;
            }
        }

        internal XLWorkbook Book => book;

        internal IXLWorksheet Sheet => book?.Worksheet(sheetNo + 1);

        internal void SetError(ErrorNo error) => ErrorNo = error;

        /// <summary>Makes a new book of <paramref name="sheetCount"/> sheets, written to <paramref name="fileName"/> by CloseBook(true); returns the result (as ErrorNo).</summary>
        public ErrorNo CreateBook(string fileName, int sheetCount, xlsxVersion version)
        {
            Release();
            if (string.IsNullOrEmpty(fileName) || sheetCount < 1)
            {
                ErrorNo = ErrorNo.Argument;
                return ErrorNo;
            }
            book = new XLWorkbook();
            for (int i = 1; i <= sheetCount; i++)
                book.Worksheets.Add("Sheet" + i);
            savePath = fileName;
            sheetNo = 0;
            ErrorNo = ErrorNo.NoError;
            return ErrorNo;
        }

        /// <summary>Makes a new book of <paramref name="sheetCount"/> sheets in the default (2007) format.</summary>
        public ErrorNo CreateBook(string fileName, int sheetCount)
        {
            return CreateBook(fileName, sheetCount, xlsxVersion.ver2007);
        }

        /// <summary>Opens <paramref name="fileName"/> to edit it; with an overlay, the overlay book is opened and written to <paramref name="fileName"/>. Returns the result (as ErrorNo).</summary>
        public ErrorNo OpenBook(string fileName, string overlay = "")
        {
            Load(string.IsNullOrEmpty(overlay) ? fileName : overlay);
            savePath = book == null ? null : fileName;
            return ErrorNo;
        }

        /// <summary>Opens <paramref name="fileName"/> to read it.</summary>
        public void ReadBook(string fileName)
        {
            Load(fileName);
            savePath = book == null ? null : fileName;
        }

        private void Load(string fileName)
        {
            Release();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                ErrorNo = ErrorNo.FileOpen;
                return;
            }
            try
            {
                // The file is read through a shared stream, so a book still open elsewhere can be read.
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var memory = new MemoryStream();
                    stream.CopyTo(memory);
                    memory.Position = 0;
                    book = new XLWorkbook(memory);
                }
                sheetNo = 0;
                ErrorNo = ErrorNo.NoError;
            }
            catch (Exception)
            {
                book = null;
                ErrorNo = ErrorNo.FileOpen;
            }
        }

        /// <summary>Closes the book, writing it first to the file it was made or opened with when <paramref name="boSave"/> is set.</summary>
        public void CloseBook(bool boSave)
        {
            if (book == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return;
            }
            ErrorNo = ErrorNo.NoError;
            if (boSave)
                Write(() => book.SaveAs(savePath, false, FullCalcOnLoad));
            Release();
        }

        /// <summary>Closes the book, writing it to <paramref name="stream"/> when <paramref name="save"/> is set.</summary>
        public void CloseBook(bool save, Stream stream, bool readOnlyRecommended)
        {
            if (book == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return;
            }
            ErrorNo = ErrorNo.NoError;
            if (save)
                Write(() => book.SaveAs(stream, false, FullCalcOnLoad));
            Release();
        }

        /// <summary>Closes the book and writes it out as PDF; this stand-in writes no PDF and says so in ErrorNo.</summary>
        public void CloseBook(bool save, string pdfFileName, bool pdfOnly)
        {
            if (book == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return;
            }
            ErrorNo = ErrorNo.NoError;
            if (save && !pdfOnly)
                Write(() => book.SaveAs(savePath, false, FullCalcOnLoad));
            Release();
            if (!string.IsNullOrEmpty(pdfFileName) && ErrorNo == ErrorNo.NoError)
                ErrorNo = ErrorNo.NotSupported;
        }

        /// <summary>Opens <paramref name="fileName"/> to work on it (as ReadBook).</summary>
        public void ReadXlsxFile(string fileName) => ReadBook(fileName);

        /// <summary>Opens <paramref name="fileName"/> to work on it (as OpenBook without overlay).</summary>
        public void Open(string fileName) => OpenBook(fileName, string.Empty);

        /// <summary>Writes the open book to <paramref name="fileName"/>; the book stays open.</summary>
        public void WriteXlsxFile(string fileName)
        {
            if (book == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return;
            }
            ErrorNo = ErrorNo.NoError;
            Write(() => book.SaveAs(fileName, false, FullCalcOnLoad));
        }

        /// <summary>Writes the open book to <paramref name="fileName"/> and closes it.</summary>
        public void Save(string fileName)
        {
            WriteXlsxFile(fileName);
            Release();
        }

        /// <summary>Closes the book without writing it.</summary>
        public void ReadFileClose() => CloseBook(false);

        private void Write(Action save)
        {
            try
            {
                save();
            }
            catch (Exception)
            {
                ErrorNo = ErrorNo.FileSave;
            }
        }

        private void Release()
        {
            book?.Dispose();
            book = null;
            copied = null;
            attrs.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            base.Dispose(disposing);
        }

        // ---- sheets ----

        /// <summary>Number (from 0) of the sheet that Pos/Cell work on.</summary>
        public int SheetNo
        {
            get { return sheetNo; }
            set
            {
                if (book == null || value < 0 || value >= book.Worksheets.Count)
                {
                    ErrorNo = ErrorNo.SheetNotFound;
                    return;
                }
                sheetNo = value;
                ErrorNo = ErrorNo.NoError;
            }
        }

        /// <summary>Number of the sheet named <paramref name="sheetName"/>, or -1.</summary>
        public int SheetNo2(string sheetName)
        {
            IXLWorksheet sheet;
            if (book != null && sheetName != null && book.Worksheets.TryGetWorksheet(sheetName, out sheet))
            {
                ErrorNo = ErrorNo.NoError;
                return sheet.Position - 1;
            }
            ErrorNo = ErrorNo.SheetNotFound;
            return -1;
        }

        /// <summary>Name of the current sheet.</summary>
        public string SheetName
        {
            get { return Sheet?.Name; }
            set
            {
                if (Sheet == null)
                {
                    ErrorNo = ErrorNo.BookNotOpen;
                    return;
                }
                Sheet.Name = value;
            }
        }

        /// <summary>Name of sheet number <paramref name="index"/>.</summary>
        public string SheetName2(int index)
        {
            if (book == null || index < 0 || index >= book.Worksheets.Count)
            {
                ErrorNo = ErrorNo.SheetNotFound;
                return null;
            }
            return book.Worksheet(index + 1).Name;
        }

        public int SheetCount => book?.Worksheets.Count ?? 0;

        /// <summary>Names of all sheets, in order.</summary>
        public IEnumerable<string> SheetNames() => book == null ? Enumerable.Empty<string>() : book.Worksheets.Select(s => s.Name).ToList();

        /// <summary>Name of the sheet shown when the book is opened.</summary>
        public string ActiveWorksheetName => book == null ? null : SheetName2(ActiveSheet);

        /// <summary>The sheet shown when the book is opened.</summary>
        public int ActiveSheet
        {
            get { return book == null ? -1 : (book.Worksheets.FirstOrDefault(s => s.TabActive)?.Position ?? 1) - 1; }
            set
            {
                if (book == null || value < 0 || value >= book.Worksheets.Count)
                {
                    ErrorNo = ErrorNo.SheetNotFound;
                    return;
                }
                foreach (var sheet in book.Worksheets)
                {
                    sheet.TabActive = false;
                    sheet.TabSelected = false;
                }
                book.Worksheet(value + 1).SetTabActive().SetTabSelected();
            }
        }

        /// <summary>Adds <paramref name="count"/> sheets at the end.</summary>
        public void AddSheet(int count)
        {
            if (book == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return;
            }
            for (int i = 0; i < count; i++)
                book.Worksheets.Add(FreeName("Sheet" + (book.Worksheets.Count + 1)));
        }

        /// <summary>Copies sheet <paramref name="source"/> so that the copy stands at <paramref name="dest"/>, named <paramref name="sheetName"/>.</summary>
        public void CopySheet(int source, int dest, string sheetName)
        {
            if (book == null || source < 0 || source >= book.Worksheets.Count)
            {
                ErrorNo = ErrorNo.SheetNotFound;
                return;
            }
            int position = Math.Max(1, Math.Min(dest + 1, book.Worksheets.Count + 1));
            string name = string.IsNullOrEmpty(sheetName) ? FreeName(book.Worksheet(source + 1).Name) : sheetName;
            book.Worksheet(source + 1).CopyTo(name, position);
            ErrorNo = ErrorNo.NoError;
        }

        /// <summary>Deletes <paramref name="count"/> sheets from sheet <paramref name="index"/> on (a count below 1 deletes one).</summary>
        public void DeleteSheet(int index, int count)
        {
            if (book == null || index < 0 || index >= book.Worksheets.Count)
            {
                ErrorNo = ErrorNo.SheetNotFound;
                return;
            }
            int n = Math.Min(Math.Max(count, 1), book.Worksheets.Count - index);
            for (int i = 0; i < n; i++)
                book.Worksheet(index + 1).Delete();
            if (sheetNo >= book.Worksheets.Count)
                sheetNo = Math.Max(0, book.Worksheets.Count - 1);
            ErrorNo = ErrorNo.NoError;
        }

        private string FreeName(string name)
        {
            string result = name;
            for (int i = 2; book.Worksheets.Contains(result); i++)
                result = name + " (" + i + ")";
            return result;
        }

        // ---- cells ----

        /// <summary>The cell at column <paramref name="x"/>, row <paramref name="y"/>.</summary>
        public Cell Pos(int x, int y) => Pos(x, y, x, y);

        /// <summary>The range from (<paramref name="x1"/>, <paramref name="y1"/>) to (<paramref name="x2"/>, <paramref name="y2"/>).</summary>
        public Cell Pos(int x1, int y1, int x2, int y2)
        {
            if (Sheet == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return new Cell(this, null);
            }
            return new Cell(this, Sheet.Range(Math.Min(y1, y2) + 1, Math.Min(x1, x2) + 1, Math.Max(y1, y2) + 1, Math.Max(x1, x2) + 1));
        }

        /// <summary>The cell or range at an A1 address ("B3", "B3:D5").</summary>
        public Cell Cell(string address)
        {
            if (Sheet == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return new Cell(this, null);
            }
            try
            {
                return new Cell(this, Sheet.Range(address));
            }
            catch (Exception)
            {
                ErrorNo = ErrorNo.CellAddress;
                return new Cell(this, null);
            }
        }

        /// <summary>The last column and row that hold something (-1, -1 on an empty sheet).</summary>
        public Point GetMaxArea(MaxEndPoint mode = MaxEndPoint.Default) => MaxPoint(mode);

        /// <summary>The last column and row that hold a value (-1, -1 on an empty sheet).</summary>
        public Point GetMaxData(MaxEndPoint mode = MaxEndPoint.Values) => MaxPoint(mode == MaxEndPoint.Default ? MaxEndPoint.Values : mode);

        private Point MaxPoint(MaxEndPoint mode)
        {
            if (Sheet == null)
            {
                ErrorNo = ErrorNo.BookNotOpen;
                return new Point(-1, -1);
            }
            var options = mode == MaxEndPoint.Values ? XLCellsUsedOptions.Contents : XLCellsUsedOptions.All;
            var lastColumn = Sheet.LastColumnUsed(options);
            var lastRow = Sheet.LastRowUsed(options);
            return new Point(lastColumn == null ? -1 : lastColumn.ColumnNumber() - 1,
                             lastRow == null ? -1 : lastRow.RowNumber() - 1);
        }

        internal void Copy(IXLRange range, bool rows, bool columns)
        {
            copied = range;
            copiedRows = rows;
            copiedColumns = columns;
        }

        /// <summary>Pastes what was copied last with its top-left at <paramref name="target"/>.</summary>
        internal void Paste(IXLCell target)
        {
            if (copied == null)
            {
                ErrorNo = ErrorNo.Argument;
                return;
            }
            copied.CopyTo(target);
            if (copiedRows)
                for (int i = 0; i < copied.RowCount(); i++)
                    target.Worksheet.Row(target.Address.RowNumber + i).Height = copied.Worksheet.Row(copied.RangeAddress.FirstAddress.RowNumber + i).Height;
            if (copiedColumns)
                for (int i = 0; i < copied.ColumnCount(); i++)
                    target.Worksheet.Column(target.Address.ColumnNumber + i).Width = copied.Worksheet.Column(copied.RangeAddress.FirstAddress.ColumnNumber + i).Width;
        }

        internal int AddAttr(IXLStyle style)
        {
            attrs.Add(style);
            return attrs.Count - 1;
        }

        internal IXLStyle GetAttr(int attrNo) => attrNo >= 0 && attrNo < attrs.Count ? attrs[attrNo] : null;

        // ---- rows and columns ----

        // Whole rows/columns, as far as the sheet is used.
        private IXLRange Rows(int row, int count) =>
            Sheet.Range(row + 1, 1, row + Math.Max(count, 1), Math.Max(1, Sheet.LastColumnUsed(XLCellsUsedOptions.All)?.ColumnNumber() ?? 1));

        private IXLRange Columns(int column, int count) =>
            Sheet.Range(1, column + 1, Math.Max(1, Sheet.LastRowUsed(XLCellsUsedOptions.All)?.RowNumber() ?? 1), column + Math.Max(count, 1));

        private bool NoSheet()
        {
            if (Sheet != null)
                return false;
            ErrorNo = ErrorNo.BookNotOpen;
            return true;
        }

        /// <summary>Takes row <paramref name="row"/> for a following RowPaste or RowInsertCopied.</summary>
        public void RowCopy(int row)
        {
            if (NoSheet()) return;
            Copy(Rows(row, 1), true, false);
        }

        /// <summary>Copies row <paramref name="source"/> over row <paramref name="dest"/>.</summary>
        public void RowCopy(int source, int dest)
        {
            if (NoSheet()) return;
            RowCopy(source);
            RowPaste(dest);
        }

        /// <summary>Writes the rows taken by RowCopy over the rows from <paramref name="row"/> on.</summary>
        public void RowPaste(int row)
        {
            if (NoSheet()) return;
            Paste(Sheet.Cell(row + 1, 1));
        }

        /// <summary>Inserts <paramref name="count"/> blank rows before row <paramref name="row"/>.</summary>
        public void RowInsert(int row, int count = 1)
        {
            if (NoSheet()) return;
            Sheet.Row(row + 1).InsertRowsAbove(Math.Max(count, 1));
        }

        /// <summary>Inserts <paramref name="count"/> copies of the rows taken by RowCopy before row <paramref name="row"/>.</summary>
        public void RowInsertCopied(int row, int count = 1)
        {
            if (NoSheet()) return;
            if (copied == null)
            {
                ErrorNo = ErrorNo.Argument;
                return;
            }
            int height = copied.RowCount();
            Sheet.Row(row + 1).InsertRowsAbove(height * Math.Max(count, 1));
            for (int i = 0; i < Math.Max(count, 1); i++)
                RowPaste(row + i * height);
        }

        /// <summary>Deletes <paramref name="count"/> rows from row <paramref name="row"/> on.</summary>
        public void RowDelete(int row, int count = 1)
        {
            if (NoSheet()) return;
            Sheet.Rows(row + 1, row + Math.Max(count, 1)).Delete();
        }

        /// <summary>Clears the values and attributes of <paramref name="count"/> rows from row <paramref name="row"/> on.</summary>
        public void RowClear(int row, int count = 1)
        {
            if (NoSheet()) return;
            Rows(row, count).Clear();
        }

        /// <summary>Takes column <paramref name="column"/> for a following ColumnInsertCopied.</summary>
        public void ColumnCopy(int column)
        {
            if (NoSheet()) return;
            Copy(Columns(column, 1), false, true);
        }

        /// <summary>Copies column <paramref name="source"/> over column <paramref name="dest"/>.</summary>
        public void ColumnCopy(int source, int dest)
        {
            if (NoSheet()) return;
            ColumnCopy(source);
            Paste(Sheet.Cell(1, dest + 1));
        }

        /// <summary>Inserts <paramref name="count"/> blank columns before column <paramref name="column"/>.</summary>
        public void ColumnInsert(int column, int count = 1)
        {
            if (NoSheet()) return;
            Sheet.Column(column + 1).InsertColumnsBefore(Math.Max(count, 1));
        }

        /// <summary>Inserts <paramref name="count"/> copies of the column taken by ColumnCopy before column <paramref name="column"/>.</summary>
        public void ColumnInsertCopied(int column, int count = 1)
        {
            if (NoSheet()) return;
            if (copied == null)
            {
                ErrorNo = ErrorNo.Argument;
                return;
            }
            int width = copied.ColumnCount();
            Sheet.Column(column + 1).InsertColumnsBefore(width * Math.Max(count, 1));
            for (int i = 0; i < Math.Max(count, 1); i++)
                Paste(Sheet.Cell(1, column + 1 + i * width));
        }

        /// <summary>Deletes <paramref name="count"/> columns from column <paramref name="column"/> on.</summary>
        public void ColumnDelete(int column, int count = 1)
        {
            if (NoSheet()) return;
            Sheet.Columns(column + 1, column + Math.Max(count, 1)).Delete();
        }

        /// <summary>Clears the values and attributes of <paramref name="count"/> columns from column <paramref name="column"/> on.</summary>
        public void ColumnClear(int column, int count = 1)
        {
            if (NoSheet()) return;
            Columns(column, count).Clear();
        }

        // ---- page ----

        /// <summary>Sets the print area of the current sheet.</summary>
        public void PrintArea(int x1, int y1, int x2, int y2)
        {
            if (NoSheet()) return;
            Sheet.PageSetup.PrintAreas.Clear();
            Sheet.PageSetup.PrintAreas.Add(y1 + 1, x1 + 1, y2 + 1, x2 + 1);
        }

        /// <summary>Sets the page header of the current sheet; a null part is left as it is.</summary>
        public void Header(string left, string center, string right)
        {
            if (NoSheet()) return;
            SetHeaderFooter(Sheet.PageSetup.Header, left, center, right);
        }

        /// <summary>Sets the page footer of the current sheet; a null part is left as it is.</summary>
        public void Footer(string left, string center, string right)
        {
            if (NoSheet()) return;
            SetHeaderFooter(Sheet.PageSetup.Footer, left, center, right);
        }

        private static void SetHeaderFooter(IXLHeaderFooter headerFooter, string left, string center, string right)
        {
            SetPart(headerFooter.Left, left);
            SetPart(headerFooter.Center, center);
            SetPart(headerFooter.Right, right);
        }

        private static void SetPart(IXLHFItem item, string text)
        {
            if (text == null)
                return;
            item.Clear();
            if (text.Length > 0)
                item.AddText(text);
        }

        /// <summary>How the current sheet is scaled on the page: by the Size percent, or to one page.</summary>
        public ScaleMode ScaleMode
        {
            get { return Sheet != null && Sheet.PageSetup.PagesWide > 0 ? ScaleMode.FitToPage : ScaleMode.Percent; }
            set
            {
                if (NoSheet()) return;
                if (value == ScaleMode.FitToPage)
                    Sheet.PageSetup.FitToPages(1, 1);
                else
                    Sheet.PageSetup.AdjustTo(Sheet.PageSetup.Scale > 0 ? Sheet.PageSetup.Scale : 100);
            }
        }

        /// <summary>Sets the page margins of the current sheet, in millimetres.</summary>
        public void Margin(double left, double right, double top, double bottom, double header, double footer)
        {
            if (NoSheet()) return;
            var margins = Sheet.PageSetup.Margins;
            margins.Left = left / 25.4;
            margins.Right = right / 25.4;
            margins.Top = top / 25.4;
            margins.Bottom = bottom / 25.4;
            margins.Header = header / 25.4;
            margins.Footer = footer / 25.4;
        }

        /// <summary>Sets orientation, scale (percent) and paper of the current sheet.</summary>
        public void Size(PageOrientation orientation, int scale, PaperKind paper)
        {
            if (NoSheet()) return;
            var setup = Sheet.PageSetup;
            setup.PageOrientation = orientation == PageOrientation.Landscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait;
            if (scale > 0)
                setup.Scale = scale;
            setup.PaperSize = (XLPaperSize)(int)paper;
        }
    }

    /// <summary>PDF output settings.</summary>
    public class PdfOptions
    {
        public int Quality { get; set; }
    }
}
