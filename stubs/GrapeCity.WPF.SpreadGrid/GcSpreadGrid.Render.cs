// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): what it draws. The cells panel, the
// content of the ManipulationContainer (so Ctrl+wheel zoom scales it), draws the column and row headers
// (a header cell's text, else the column's Header and the row's number, in the header cell's colours if set) and the cells in view, a cell or header
// cell that spans rows or columns drawn over those of them shown: each
// cell's background (its own, its row's, its column's or the alternating rows'), its text (in its column
// binding's StringFormat when it has one; a combo box
// cell's item text, a number cell's value in its format, a display field set's with its sign's prefix and
// suffix, a check box cell as a box), grid lines, the
// selected cells shaded and the active cell framed (a cell spanned over, the whole span). An open edit element is its child, laid over the
// edited cell. It redraws when values, rows, the selection, the view or the column widths change, and
// when a shown row's data item raises PropertyChanged. The last column header row shows the filter glyphs and
// sort arrows (GcSpreadGrid.SortFilter.cs); rows the filter hides are not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        private static readonly Brush HeaderBrush = Freeze(new SolidColorBrush(Color.FromRgb(0xF0, 0xF0, 0xF0)));
        private static readonly Brush SelectionBrush = Freeze(new SolidColorBrush(Color.FromArgb(0x40, 0x33, 0x99, 0xFF)));
        private static readonly Pen GridPen = Freeze(new Pen(new SolidColorBrush(Color.FromRgb(0xD0, 0xD7, 0xE5)), 1));
        private static readonly Pen HeaderPen = Freeze(new Pen(Brushes.DarkGray, 1));
        private static readonly Pen ActivePen = Freeze(new Pen(Brushes.Black, 2));

        private readonly CellsPanel _cellsPanel;

        // The data items of the rows last drawn, whose PropertyChanged redraws the grid; and the layout last drawn.
        private readonly List<INotifyPropertyChanged> _drawnItems = new List<INotifyPropertyChanged>();
        private string _drawnLayout;

        private static T Freeze<T>(T freezable) where T : Freezable
        {
            freezable.Freeze();
            return freezable;
        }

        // Called from the constructor: the cells panel becomes the ManipulationContainer's content, and the grid's
        // changes redraw it; a move of the active cell (but while the left button is down on the grid) brings the
        // cell into view; rows all gone take the view back to the first row.
        private CellsPanel InitView()
        {
            var panel = new CellsPanel(this);
            _manipulationContainer.Content = panel;
            CellValueChanged += (sender, e) => InvalidateView();
            SelectionChanged += (sender, e) => InvalidateView();
            RowCollectionChanged += (sender, e) => { if (Rows.Count == 0) { _topRow = 0; } InvalidateView(); };
            CellEditEnded += (sender, e) => InvalidateView();
            CellEnter += (sender, e) => { if (!Pressing) { ShowCell(e.CellPosition.Row, e.CellPosition.Column); } InvalidateView(); };
            LayoutUpdated += (sender, e) =>
            {
                string now = LayoutText();
                if (_drawnLayout != null && _drawnLayout != now) { _drawnLayout = now; InvalidateView(); }
            };
            return panel;
        }

        /// <summary>Lays out and draws the cells panel again.</summary>
        internal void InvalidateView()
        {
            _cellsPanel?.InvalidateMeasure();
            _cellsPanel?.InvalidateVisual();
        }

        // The sizes the drawing rests on, to tell a change of widths, heights or hidden rows and columns made by code.
        private string LayoutText()
        {
            return string.Join(",", Enumerable.Range(0, Columns.Count).Select(ColumnSize)) + ";" + Enumerable.Range(0, Rows.Count).Sum(RowSize)
                + ";" + HeaderHeight + ";" + HeaderWidth + ";" + FrozenRows + ";" + FrozenColumns;
        }

        /// <summary>A background over the whole grid, so the mouse finds the grid everywhere on it.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(RenderSize));
        }

        private void Draw(DrawingContext dc, Size size)
        {
            _drawnLayout = LayoutText();
            dc.DrawRectangle(Brushes.White, null, new Rect(size));
            var rows = ViewRows(size);
            var columns = ViewColumns(size);
            double dip = VisualTreeHelper.GetDpi(_cellsPanel).PixelsPerDip;
            foreach (INotifyPropertyChanged item in _drawnItems) { item.PropertyChanged -= OnDrawnItemChanged; }
            _drawnItems.Clear();
            // A cell that spans rows or columns is drawn over the ones shown of them, which are not drawn apart.
            var spanned = new HashSet<(int, int)>();
            Rect active = Rect.Empty;
            foreach (var row in rows)
            {
                var item = Rows[row.Index].DataContext as INotifyPropertyChanged;
                if (item != null) { item.PropertyChanged += OnDrawnItemChanged; _drawnItems.Add(item); }
                foreach (var column in columns)
                {
                    if (spanned.Contains((row.Index, column.Index))) { continue; }
                    Cell cell = Cells[row.Index, column.Index];
                    var rect = SpanRect(rows, columns, row.Index, column.Index, cell, spanned);
                    if (ActiveCell != null && new CellRange(row.Index, column.Index, Math.Max(1, cell.RowSpan), Math.Max(1, cell.ColumnSpan)).Contains(ActiveRowIndex, ActiveColumnIndex)) { active = rect; }
                    Brush back = cell.Background ?? cell.Row.Background ?? cell.Column.Background
                        ?? (AlternatingRows.Count > 0 ? AlternatingRows[row.Index % AlternatingRows.Count].Background : null);
                    if (back != null) { dc.DrawRectangle(back, null, rect); }
                    if (_selectedRanges.Any(r => r.Contains(row.Index, column.Index))) { dc.DrawRectangle(SelectionBrush, null, rect); }
                    DrawCell(dc, cell, rect, dip);
                    dc.DrawLine(GridPen, rect.TopRight, rect.BottomRight);
                    dc.DrawLine(GridPen, rect.BottomLeft, rect.BottomRight);
                }
            }
            var headerRows = HeaderRows();
            var headerColumns = HeaderColumns();
            // A column header cell that spans rows or columns is drawn over the ones shown of them, which are not drawn apart.
            var covered = new HashSet<(int, int)>();
            foreach (var h in headerRows)
            {
                foreach (var column in columns)
                {
                    if (covered.Contains((h.Index, column.Index))) { continue; }
                    Cell header = ColumnHeader[h.Index, column.Index];
                    var spanRows = headerRows.Where(r => r.Index >= h.Index && r.Index < h.Index + Math.Max(1, header.RowSpan)).ToList();
                    var spanColumns = columns.Where(c => c.Index >= column.Index && c.Index < column.Index + Math.Max(1, header.ColumnSpan)).ToList();
                    foreach (var r in spanRows) { foreach (var c in spanColumns) { covered.Add((r.Index, c.Index)); } }
                    string text = header.Text;
                    if (text.Length == 0 && h.Index == 0) { text = Convert.ToString(Columns[column.Index].Header) ?? string.Empty; }
                    DrawHeader(dc, text, new Rect(column.Start, h.Start, spanColumns.Sum(c => c.Size), spanRows.Sum(r => r.Size)), dip, header);
                }
                foreach (var c in headerColumns) { DrawHeader(dc, CornerHeader[0, 0].Text, new Rect(c.Start, h.Start, c.Size, h.Size), dip); }
            }
            DrawHeaderMarks(dc, columns);
            var spannedHeaders = new HashSet<(int, int)>();
            foreach (var row in rows)
            {
                foreach (var c in headerColumns)
                {
                    if (spannedHeaders.Contains((row.Index, c.Index))) { continue; }
                    Cell header = RowHeader[row.Index, c.Index];
                    string text = header.Text;
                    if (text.Length == 0 && RowHeader.AutoText == HeaderAutoText.Numbers) { text = (row.Index + 1).ToString(CultureInfo.CurrentCulture); }
                    DrawHeader(dc, text, SpanRect(rows, headerColumns, row.Index, c.Index, header, spannedHeaders), dip, header);
                }
            }
            if (FrozenRows > 0 && rows.Count > 0) { double y = HeaderHeight + Enumerable.Range(0, FrozenRows).Sum(RowSize); dc.DrawLine(HeaderPen, new Point(0, y), new Point(size.Width, y)); }
            if (FrozenColumns > 0 && columns.Count > 0) { double x = HeaderWidth + Enumerable.Range(0, FrozenColumns).Sum(ColumnSize); dc.DrawLine(HeaderPen, new Point(x, 0), new Point(x, size.Height)); }
            if (!active.IsEmpty)
            {
                active.Inflate(-1, -1);
                if (active.Width > 0 && active.Height > 0) { dc.DrawRectangle(null, ActivePen, active); }
            }
        }

        private void OnDrawnItemChanged(object sender, PropertyChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(_cellsPanel.InvalidateVisual));
        }

        // A header cell in its own background and foreground, when it has them.
        private void DrawHeader(DrawingContext dc, string text, Rect rect, double dip, Cell header = null)
        {
            dc.DrawRectangle(header?.Background ?? HeaderBrush, null, rect);
            dc.DrawLine(HeaderPen, rect.TopRight, rect.BottomRight);
            dc.DrawLine(HeaderPen, rect.BottomLeft, rect.BottomRight);
            DrawText(dc, text, rect, header?.Foreground ?? Foreground ?? Brushes.Black, FontWeight, FontSize, CellHorizontalAlignment.Center, CellVerticalAlignment.Center, dip);
        }

        // A cell's content: a check box cell as a box, checked when its value is true; other cells as their text.
        private void DrawCell(DrawingContext dc, Cell cell, Rect rect, double dip)
        {
            CellTypeBase type = cell.InheritedCellType;
            object value = cell.Value is DBNull ? null : cell.Value;
            if (type is CheckBoxCellType)
            {
                var box = new Rect(rect.Left + (rect.Width - 12) / 2, rect.Top + (rect.Height - 12) / 2, 12, 12);
                dc.DrawRectangle(Brushes.White, HeaderPen, box);
                if (true.Equals(value))
                {
                    dc.DrawLine(ActivePen, new Point(box.Left + 2, box.Top + 6), new Point(box.Left + 5, box.Bottom - 2));
                    dc.DrawLine(ActivePen, new Point(box.Left + 5, box.Bottom - 2), new Point(box.Right - 2, box.Top + 2));
                }
                return;
            }
            string text = BindingText(cell, value) ?? cell.Text;
            var combo = type as ComboBoxCellType;
            var number = type as NumberCellType;
            var button = type as ButtonCellType;
            if (combo != null) { text = Convert.ToString(combo.GetText(value)); }
            else if (button != null) { text = Convert.ToString(button.Content); }
            else if (number != null && value is IFormattable)
            {
                string format = number.DisplayFieldSet?.FormatString ?? number.Format;
                try { if (format != null) { text = NumberText((IFormattable)value, format, number.DisplayFieldSet?.FormatString != null); } }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException) { }
            }
            bool numeric = value is decimal || value is double || value is int || value is long || value is float || value is short;
            DrawText(dc, text, rect, cell.Foreground ?? cell.Row.Foreground ?? cell.Column.Foreground ?? Foreground ?? Brushes.Black,
                cell.FontWeight != default(FontWeight) ? cell.FontWeight : FontWeight, cell.FontSize > 0 ? cell.FontSize : FontSize,
                cell.HorizontalAlignment ?? cell.Row.HorizontalAlignment ?? cell.Column.HorizontalAlignment ?? (numeric ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left),
                cell.VerticalAlignment ?? cell.Row.VerticalAlignment ?? cell.Column.VerticalAlignment ?? CellVerticalAlignment.Center, dip);
        }

        // A value in its column binding's StringFormat ("#,##0.####" or a composite "{0:...}"), as a binding shapes the text it
        // shows; null when the binding has none or the value does not take it.
        private static string BindingText(Cell cell, object value)
        {
            string format = ((cell.Column.EffectiveDataField as BindingDataField)?.Binding)?.StringFormat;
            if (value == null || string.IsNullOrEmpty(format)) { return null; }
            try { return string.Format(CultureInfo.CurrentCulture, format.Contains("{") ? format : "{0:" + format + "}", value); }
            catch (FormatException) { return null; }
        }

        // The place of the cell at (row, column) over the shown rows and columns it spans, which are marked covered.
        private static Rect SpanRect(List<(int Index, double Start, double Size)> rows, List<(int Index, double Start, double Size)> columns,
            int row, int column, Cell cell, HashSet<(int, int)> covered)
        {
            var spanRows = rows.Where(r => r.Index >= row && r.Index < row + Math.Max(1, cell.RowSpan)).ToList();
            var spanColumns = columns.Where(c => c.Index >= column && c.Index < column + Math.Max(1, cell.ColumnSpan)).ToList();
            foreach (var r in spanRows) { foreach (var c in spanColumns) { covered.Add((r.Index, c.Index)); } }
            return new Rect(spanColumns[0].Start, spanRows[0].Start, spanColumns.Sum(c => c.Size), spanRows.Sum(r => r.Size));
        }

        // A number in its format; a display field set's format is the number's pattern and then, comma-parted, the prefix
        // and suffix of a positive number and those of a negative one ("#,##0.00,,,-," shows -5 as "-5.00").
        private static string NumberText(IFormattable value, string format, bool fieldSet)
        {
            string[] f = format.Split(',');
            int n = f.Length;
            if (!fieldSet || n < 5) { return value.ToString(format, CultureInfo.CurrentCulture); }
            decimal number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            string body = Math.Abs(number).ToString(string.Join(",", f, 0, n - 4), CultureInfo.CurrentCulture);
            return number < 0 ? f[n - 2] + body + f[n - 1] : f[n - 4] + body + f[n - 3];
        }

        private void DrawText(DrawingContext dc, string text, Rect rect, Brush brush, FontWeight weight, double size, CellHorizontalAlignment horizontal, CellVerticalAlignment vertical, double dip)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 4 || rect.Height <= 0) { return; }
            var formatted = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, weight, FontStretch), size > 0 ? size : 12, brush, dip)
            { MaxTextWidth = rect.Width - 4, MaxTextHeight = Math.Max(1, rect.Height), Trimming = TextTrimming.CharacterEllipsis };
            formatted.TextAlignment = horizontal == CellHorizontalAlignment.Right ? TextAlignment.Right : horizontal == CellHorizontalAlignment.Center ? TextAlignment.Center : TextAlignment.Left;
            double y = vertical == CellVerticalAlignment.Top ? rect.Top : vertical == CellVerticalAlignment.Bottom ? rect.Bottom - formatted.Height : rect.Top + (rect.Height - formatted.Height) / 2;
            dc.PushClip(new RectangleGeometry(rect));
            dc.DrawText(formatted, new Point(rect.Left + 2, Math.Max(rect.Top, y)));
            dc.Pop();
        }

        /// <summary>The panel that draws the grid's headers and cells in view and holds the open edit element over its cell.</summary>
        private sealed class CellsPanel : FrameworkElement
        {
            private readonly GcSpreadGrid _grid;
            private FrameworkElement _editElement;

            internal CellsPanel(GcSpreadGrid grid)
            {
                _grid = grid;
                ClipToBounds = true;
            }

            /// <summary>Shows the edit element over the active cell, or none; an element that had the keyboard focus hands it back to the grid.</summary>
            internal void ShowEditElement(FrameworkElement element)
            {
                if (_editElement == element) { return; }
                if (_editElement != null)
                {
                    bool focused = _editElement.IsKeyboardFocusWithin;
                    RemoveVisualChild(_editElement);
                    if (focused) { _grid.Focus(); }
                }
                _editElement = element;
                if (element != null && VisualTreeHelper.GetParent(element) == null) { AddVisualChild(element); }
                _grid.InvalidateView();
            }

            protected override int VisualChildrenCount
            {
                get { return _editElement == null ? 0 : 1; }
            }

            protected override Visual GetVisualChild(int index)
            {
                if (index != 0 || _editElement == null) { throw new ArgumentOutOfRangeException("index"); }
                return _editElement;
            }

            // The size of all the grid's headers and cells, but no more than given (nor than the work area where the room is unbounded).
            protected override Size MeasureOverride(Size availableSize)
            {
                Rect cell = EditRect();
                _editElement?.Measure(cell.IsEmpty ? new Size() : cell.Size);
                double width = _grid.HeaderWidth + Enumerable.Range(0, _grid.Columns.Count).Sum(_grid.ColumnSize);
                double height = _grid.HeaderHeight + Enumerable.Range(0, _grid.Rows.Count).Sum(_grid.RowSize);
                return new Size(Math.Min(width, Math.Min(availableSize.Width, SystemParameters.WorkArea.Width)),
                    Math.Min(height, Math.Min(availableSize.Height, SystemParameters.WorkArea.Height)));
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                Rect cell = EditRect();
                _editElement?.Arrange(cell.IsEmpty ? new Rect() : cell);
                return finalSize;
            }

            private Rect EditRect()
            {
                return _editElement == null ? Rect.Empty : _grid.CellRect(_grid.ActiveRowIndex, _grid.ActiveColumnIndex, SpreadArea.Cells);
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                _grid.Draw(drawingContext, RenderSize);
            }
        }
    }
}
