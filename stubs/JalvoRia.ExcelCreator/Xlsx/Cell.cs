// Stand-in for the JalvoRia ExcelCreator component: a cell or range of an XlsxCreator book (ClosedXML underneath).
using System;
using System.Drawing;
using ClosedXML.Excel;

namespace JalvoRia.ExcelCreator.Xlsx
{
    public class Cell
    {
        private readonly XlsxCreator creator;
        private readonly IXLRange range;

        internal Cell(XlsxCreator creator, IXLRange range)
        {
            this.creator = creator;
            this.range = range;
            Attr = new CellAttr(creator, range);
            Drawing = new CellDrawing(creator, range);
        }

        private IXLCell First => range?.FirstCell();

        private bool Missing()
        {
            if (range != null)
                return false;
            creator.SetError(ErrorNo.BookNotOpen);
            return true;
        }

        /// <summary>Attributes (format, font, lines, colours) of the cell or range.</summary>
        public CellAttr Attr { get; private set; }

        /// <summary>Pictures placed on the sheet at the cell.</summary>
        public CellDrawing Drawing { get; private set; }

        /// <summary>The value: string, double, DateTime or bool; null when blank. Setting null blanks the cells.</summary>
        public object Value
        {
            get
            {
                if (Missing()) return null;
                XLCellValue value = First.Value;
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
            set
            {
                if (Missing()) return;
                range.Value = ToCellValue(value);
            }
        }

        internal static XLCellValue ToCellValue(object value)
        {
            switch (value)
            {
                case null: return Blank.Value;
                case string s: return s;
                case bool b: return b;
                case DateTime d: return d;
                case TimeSpan t: return t;
                case char c: return c.ToString();
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    return Convert.ToDouble(value);
                default: return value.ToString();
            }
        }

        /// <summary>The last row (from 0) of the sheet that holds a value in the cell's column; -1 when it holds none.</summary>
        public int EndRow
        {
            get
            {
                if (Missing()) return -1;
                IXLCell last = range.Worksheet.Column(First.Address.ColumnNumber).LastCellUsed(XLCellsUsedOptions.Contents);
                return last == null ? -1 : last.Address.RowNumber - 1;
            }
        }

        /// <summary>The value as text (null when blank); setting writes text.</summary>
        public string Str
        {
            get
            {
                if (Missing()) return null;
                return First.IsEmpty() && !First.HasFormula ? null : First.GetString();
            }
            set
            {
                if (Missing()) return;
                range.Value = value == null ? Blank.Value : (XLCellValue)value;
            }
        }

        /// <summary>The value as a number (0 when it is not one); setting writes a number.</summary>
        public double Double
        {
            get
            {
                if (Missing()) return 0;
                double result;
                return First.TryGetValue(out result) ? result : 0;
            }
            set
            {
                if (Missing()) return;
                range.Value = value;
            }
        }

        /// <summary>The value as a number, or null when it is not one.</summary>
        public double? DoubleValue
        {
            get
            {
                if (Missing()) return null;
                double result;
                return First.TryGetValue(out result) ? result : (double?)null;
            }
        }

        /// <summary>The value as a whole number; setting writes a whole number (as Long).</summary>
        public long Int64
        {
            get { return Long; }
            set { Long = value; }
        }

        /// <summary>Writes a whole number.</summary>
        public long Long
        {
            get
            {
                if (Missing()) return 0;
                return (long)Math.Round(Double);
            }
            set
            {
                if (Missing()) return;
                range.Value = value;
            }
        }

        /// <summary>The value as it shows with the cell's format.</summary>
        public string FormattedString
        {
            get
            {
                if (Missing()) return null;
                return First.GetFormattedString();
            }
        }

        /// <summary>The cell's formula without the leading '=' (empty when it holds none).</summary>
        public string FormulaString
        {
            get
            {
                if (Missing()) return null;
                return First.HasFormula ? First.FormulaA1 : string.Empty;
            }
            set
            {
                if (Missing()) return;
                Func(value, null);
            }
        }

        /// <summary>Writes a formula (with or without '='). The answer the caller worked out is not stored:
        /// ClosedXML works the formula out itself when the value is read.</summary>
        public void Func(string formula, object answer)
        {
            if (Missing()) return;
            string text = formula == null ? string.Empty : formula.TrimStart();
            if (text.StartsWith("="))
                text = text.Substring(1);
            foreach (var cell in range.Cells())
                cell.FormulaA1 = text;
        }

        /// <summary>Writes a formula.</summary>
        public void Func(string formula) => Func(formula, null);

        /// <summary>Number of the cell's attributes, for Value2/Str2 on another cell.</summary>
        public int AttrNo
        {
            get
            {
                if (Missing()) return -1;
                return creator.AddAttr(First.Style);
            }
        }

        /// <summary>Writes a value and the attributes numbered <paramref name="attrNo"/>.</summary>
        public void Value2(object value, int attrNo)
        {
            Value = value;
            ApplyAttr(attrNo);
        }

        /// <summary>Writes text and the attributes numbered <paramref name="attrNo"/>.</summary>
        public void Str2(string value, int attrNo)
        {
            Str = value;
            ApplyAttr(attrNo);
        }

        private void ApplyAttr(int attrNo)
        {
            if (range == null) return;
            var style = creator.GetAttr(attrNo);
            if (style == null)
            {
                creator.SetError(ErrorNo.Argument);
                return;
            }
            range.Style = style;
        }

        /// <summary>Width of the cell's column in characters.</summary>
        public double ColWidth
        {
            get
            {
                if (Missing()) return 0;
                return range.Worksheet.Column(First.Address.ColumnNumber).Width;
            }
            set
            {
                if (Missing()) return;
                foreach (var column in range.Columns())
                    range.Worksheet.Column(column.ColumnNumber()).Width = value;
            }
        }

        /// <summary>Height of the cell's row in points.</summary>
        public double RowHeight
        {
            get
            {
                if (Missing()) return 0;
                return range.Worksheet.Row(First.Address.RowNumber).Height;
            }
            set
            {
                if (Missing()) return;
                foreach (var row in range.Rows())
                    range.Worksheet.Row(row.RowNumber()).Height = value;
            }
        }

        /// <summary>A page break above the cell's row.</summary>
        public bool Break
        {
            get
            {
                if (Missing()) return false;
                return range.Worksheet.PageSetup.RowBreaks.Contains(First.Address.RowNumber - 1);
            }
            set
            {
                if (Missing()) return;
                int after = First.Address.RowNumber - 1;
                var breaks = range.Worksheet.PageSetup.RowBreaks;
                if (value && after > 0 && !breaks.Contains(after))
                    range.Worksheet.PageSetup.AddHorizontalPageBreak(after);
                else if (!value)
                    breaks.Remove(after);
            }
        }

        /// <summary>Takes the cell or range for a following Paste.</summary>
        public void Copy()
        {
            if (Missing()) return;
            creator.Copy(range, false, false);
        }

        /// <summary>Copies the cell or range (values, formulas and attributes) so that its top-left stands at the A1 address <paramref name="address"/> of the same sheet.</summary>
        public void Copy(string address)
        {
            if (Missing()) return;
            IXLCell target;
            try
            {
                target = range.Worksheet.Cell(address);
            }
            catch (Exception)
            {
                creator.SetError(ErrorNo.CellAddress);
                return;
            }
            range.CopyTo(target);
        }

        /// <summary>Writes what Copy took with its top-left here.</summary>
        public void Paste()
        {
            if (Missing()) return;
            creator.Paste(First);
        }

        /// <summary>Clears values, formulas and attributes.</summary>
        public void Clear() => Clear(CellClearMode.AllAttribute);

        public void Clear(CellClearMode mode)
        {
            if (Missing()) return;
            switch (mode)
            {
                case CellClearMode.Value:
                    foreach (var cell in range.Cells())
                        if (!cell.HasFormula)
                            cell.Value = Blank.Value;
                    break;
                case CellClearMode.Formula:
                    foreach (var cell in range.Cells())
                        if (cell.HasFormula)
                            cell.Value = Blank.Value;
                    break;
                default:
                    range.Clear();
                    break;
            }
        }
    }

    /// <summary>Pictures on the sheet, placed at a cell.</summary>
    public class CellDrawing
    {
        private readonly XlsxCreator creator;
        private readonly IXLRange range;

        internal CellDrawing(XlsxCreator creator, IXLRange range)
        {
            this.creator = creator;
            this.range = range;
        }

        /// <summary>Places <paramref name="image"/> at the cell, moved by the offsets (points), sized width x height (points) times the scales.</summary>
        public void AddImage(Image image, double offsetX, double offsetY, double width, double height, double scaleX, double scaleY)
        {
            if (range == null || image == null)
            {
                creator.SetError(ErrorNo.Argument);
                return;
            }
            var stream = new System.IO.MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            var picture = range.Worksheet.AddPicture(stream)
                .MoveTo(range.FirstCell(), PointsToPixels(offsetX), PointsToPixels(offsetY));
            double w = (width > 0 ? width : image.Width * 72.0 / 96.0) * (scaleX > 0 ? scaleX : 1);
            double h = (height > 0 ? height : image.Height * 72.0 / 96.0) * (scaleY > 0 ? scaleY : 1);
            picture.WithSize(PointsToPixels(w), PointsToPixels(h));
        }

        private static int PointsToPixels(double points) => (int)Math.Round(points * 96.0 / 72.0);
    }
}
