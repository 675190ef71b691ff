// Stand-in for the JalvoRia ExcelCreator component: attributes of a cell or range (ClosedXML styles underneath).
using System.Drawing;
using ClosedXML.Excel;

namespace JalvoRia.ExcelCreator.Xlsx
{
    public class CellAttr
    {
        private readonly XlsxCreator creator;
        private readonly IXLRange range;

        internal CellAttr(XlsxCreator creator, IXLRange range)
        {
            this.creator = creator;
            this.range = range;
        }

        private IXLStyle Style => range?.Style;

        private IXLStyle First => range?.FirstCell().Style;

        private bool Missing()
        {
            if (range != null)
                return false;
            creator.SetError(ErrorNo.BookNotOpen);
            return true;
        }

        /// <summary>Number format ("#,##0", "@", ...).</summary>
        public string Format
        {
            get { return Missing() ? null : First.NumberFormat.Format; }
            set { if (!Missing()) Style.NumberFormat.Format = value ?? string.Empty; }
        }

        public bool Locked
        {
            get { return !Missing() && First.Protection.Locked; }
            set { if (!Missing()) Style.Protection.Locked = value; }
        }

        public string FontName
        {
            get { return Missing() ? null : First.Font.FontName; }
            set { if (!Missing()) Style.Font.FontName = value; }
        }

        public double FontSize
        {
            get { return Missing() ? 0 : First.Font.FontSize; }
            set { if (!Missing()) Style.Font.FontSize = value; }
        }

        public FontStyle FontStyle
        {
            get
            {
                if (Missing()) return FontStyle.Normal;
                var font = First.Font;
                return (font.Bold ? FontStyle.Bold : 0) | (font.Italic ? FontStyle.Italic : 0)
                     | (font.Underline != XLFontUnderlineValues.None ? FontStyle.Underline : 0)
                     | (font.Strikethrough ? FontStyle.Strikeout : 0);
            }
            set
            {
                if (Missing()) return;
                var font = Style.Font;
                font.Bold = (value & FontStyle.Bold) != 0;
                font.Italic = (value & FontStyle.Italic) != 0;
                font.Underline = (value & FontStyle.Underline) != 0 ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None;
                font.Strikethrough = (value & FontStyle.Strikeout) != 0;
            }
        }

        public Color FontColor
        {
            get { return Missing() ? Color.Empty : ToColor(First.Font.FontColor); }
            set { if (!Missing()) Style.Font.FontColor = XLColor.FromColor(value); }
        }

        /// <summary>Font colour from the palette.</summary>
        public xlColor FontColor2
        {
            set { FontColor = Palette.ToColor(value); }
        }

        public Color BackColor
        {
            get { return Missing() ? Color.Empty : ToColor(First.Fill.BackgroundColor); }
            set
            {
                if (Missing()) return;
                if (value.IsEmpty || value.A == 0)
                    Style.Fill.PatternType = XLFillPatternValues.None;
                else
                    Style.Fill.SetBackgroundColor(XLColor.FromColor(value));
            }
        }

        /// <summary>Fill colour from the palette.</summary>
        public xlColor BackColor2
        {
            set { BackColor = Palette.ToColor(value); }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                if (Missing()) return HorizontalAlignment.General;
                switch (First.Alignment.Horizontal)
                {
                    case XLAlignmentHorizontalValues.Left: return HorizontalAlignment.Left;
                    case XLAlignmentHorizontalValues.Center: return HorizontalAlignment.Center;
                    case XLAlignmentHorizontalValues.Right: return HorizontalAlignment.Right;
                    case XLAlignmentHorizontalValues.Fill: return HorizontalAlignment.Fill;
                    case XLAlignmentHorizontalValues.Justify: return HorizontalAlignment.Justify;
                    case XLAlignmentHorizontalValues.CenterContinuous: return HorizontalAlignment.CenterAcross;
                    case XLAlignmentHorizontalValues.Distributed: return HorizontalAlignment.Distributed;
                    default: return HorizontalAlignment.General;
                }
            }
            set
            {
                if (Missing()) return;
                XLAlignmentHorizontalValues result;
                switch (value)
                {
                    case HorizontalAlignment.Left: result = XLAlignmentHorizontalValues.Left; break;
                    case HorizontalAlignment.Center: result = XLAlignmentHorizontalValues.Center; break;
                    case HorizontalAlignment.Right: result = XLAlignmentHorizontalValues.Right; break;
                    case HorizontalAlignment.Fill: result = XLAlignmentHorizontalValues.Fill; break;
                    case HorizontalAlignment.Justify: result = XLAlignmentHorizontalValues.Justify; break;
                    case HorizontalAlignment.CenterAcross: result = XLAlignmentHorizontalValues.CenterContinuous; break;
                    case HorizontalAlignment.Distributed: result = XLAlignmentHorizontalValues.Distributed; break;
                    default: result = XLAlignmentHorizontalValues.General; break;
                }
                Style.Alignment.Horizontal = result;
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                if (Missing()) return VerticalAlignment.Bottom;
                switch (First.Alignment.Vertical)
                {
                    case XLAlignmentVerticalValues.Top: return VerticalAlignment.Top;
                    case XLAlignmentVerticalValues.Center: return VerticalAlignment.Center;
                    case XLAlignmentVerticalValues.Justify: return VerticalAlignment.Justify;
                    case XLAlignmentVerticalValues.Distributed: return VerticalAlignment.Distributed;
                    default: return VerticalAlignment.Bottom;
                }
            }
            set
            {
                if (Missing()) return;
                XLAlignmentVerticalValues result;
                switch (value)
                {
                    case VerticalAlignment.Top: result = XLAlignmentVerticalValues.Top; break;
                    case VerticalAlignment.Center: result = XLAlignmentVerticalValues.Center; break;
                    case VerticalAlignment.Justify: result = XLAlignmentVerticalValues.Justify; break;
                    case VerticalAlignment.Distributed: result = XLAlignmentVerticalValues.Distributed; break;
                    default: result = XLAlignmentVerticalValues.Bottom; break;
                }
                Style.Alignment.Vertical = result;
            }
        }

        /// <summary>Whether the range is one merged cell; setting merges or unmerges it.</summary>
        public bool MergeCells
        {
            get { return !Missing() && range.FirstCell().IsMerged(); }
            set
            {
                if (Missing()) return;
                if (value)
                    range.Merge();
                else
                    range.Unmerge();
            }
        }

        public bool WrapText
        {
            get { return !Missing() && First.Alignment.WrapText; }
            set { if (!Missing()) Style.Alignment.WrapText = value; }
        }

        // ---- lines ----

        public void LineTop(BorderStyle style) => LineTop(style, Color.Black);
        public void LineTop(BorderStyle style, xlColor color) => LineTop(style, Palette.ToColor(color));
        public void LineTop(BorderStyle style, Color color)
        {
            if (Missing()) return;
            Style.Border.SetTopBorder(ToBorder(style)).Border.SetTopBorderColor(XLColor.FromColor(color));
        }

        public void LineBottom(BorderStyle style) => LineBottom(style, Color.Black);
        public void LineBottom(BorderStyle style, xlColor color) => LineBottom(style, Palette.ToColor(color));
        public void LineBottom(BorderStyle style, Color color)
        {
            if (Missing()) return;
            Style.Border.SetBottomBorder(ToBorder(style)).Border.SetBottomBorderColor(XLColor.FromColor(color));
        }

        public void LineLeft(BorderStyle style) => LineLeft(style, Color.Black);
        public void LineLeft(BorderStyle style, xlColor color) => LineLeft(style, Palette.ToColor(color));
        public void LineLeft(BorderStyle style, Color color)
        {
            if (Missing()) return;
            Style.Border.SetLeftBorder(ToBorder(style)).Border.SetLeftBorderColor(XLColor.FromColor(color));
        }

        public void LineRight(BorderStyle style) => LineRight(style, Color.Black);
        public void LineRight(BorderStyle style, xlColor color) => LineRight(style, Palette.ToColor(color));
        public void LineRight(BorderStyle style, Color color)
        {
            if (Missing()) return;
            Style.Border.SetRightBorder(ToBorder(style)).Border.SetRightBorderColor(XLColor.FromColor(color));
        }

        /// <summary>Draws lines on the range: its outline (Box), outline and inner lines (Ltc), or one edge.</summary>
        public void Box(BoxType type, BorderStyle style, xlColor color) => Box(type, style, Palette.ToColor(color));
        public void Box(BoxType type, BorderStyle style, Color color)
        {
            if (Missing()) return;
            var border = ToBorder(style);
            var xlcolor = XLColor.FromColor(color);
            var b = range.Style.Border;
            switch (type)
            {
                case BoxType.Left:
                    b.SetLeftBorder(border).Border.SetLeftBorderColor(xlcolor);
                    break;
                case BoxType.Right:
                    b.SetRightBorder(border).Border.SetRightBorderColor(xlcolor);
                    break;
                case BoxType.Ltc:
                    b.SetOutsideBorder(border).Border.SetOutsideBorderColor(xlcolor)
                     .Border.SetInsideBorder(border).Border.SetInsideBorderColor(xlcolor);
                    break;
                default:
                    b.SetOutsideBorder(border).Border.SetOutsideBorderColor(xlcolor);
                    break;
            }
        }

        private static XLBorderStyleValues ToBorder(BorderStyle style)
        {
            switch (style)
            {
                case BorderStyle.Thin: return XLBorderStyleValues.Thin;
                case BorderStyle.Medium: return XLBorderStyleValues.Medium;
                case BorderStyle.Dashed: return XLBorderStyleValues.Dashed;
                case BorderStyle.Dotted: return XLBorderStyleValues.Dotted;
                case BorderStyle.Thick: return XLBorderStyleValues.Thick;
                case BorderStyle.Double: return XLBorderStyleValues.Double;
                case BorderStyle.Hair: return XLBorderStyleValues.Hair;
                case BorderStyle.MediumDashed: return XLBorderStyleValues.MediumDashed;
                case BorderStyle.DashDot: return XLBorderStyleValues.DashDot;
                case BorderStyle.MediumDashDot: return XLBorderStyleValues.MediumDashDot;
                case BorderStyle.DashDotDot: return XLBorderStyleValues.DashDotDot;
                case BorderStyle.MediumDashDotDot: return XLBorderStyleValues.MediumDashDotDot;
                case BorderStyle.SlantDashDot: return XLBorderStyleValues.SlantDashDot;
                default: return XLBorderStyleValues.None;
            }
        }

        private static Color ToColor(XLColor color)
        {
            return color.ColorType == XLColorType.Color ? color.Color : Color.Empty;
        }
    }
}
