// Stand-in for the Infragistics data chart: a control holding the axes and series the client
// builds; the series keep the data source, member paths and trend-line choice it sets. It draws
// itself inside its Padding (the X axis's end labels, centred on their ticks, may reach into it but
// stay inside the control): the first numeric X and Y axes with their titles and tick labels
// (formatted by the axis Label) over the range of all their series' values, hidden series
// included; the points of each visible scatter series; and the least-squares line of each of those
// whose TrendLineType is LinearFit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
    public class XamDataChart : Control
    {
        private const double TickLength = 4;
        private const double Gap = 4;
        private const double MarkerRadius = 4;

        private static readonly Brush[] SeriesBrushes = { Brushes.SteelBlue, Brushes.DarkOrange, Brushes.SeaGreen, Brushes.Crimson };

        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        public XamDataChart()
        {
            Axes.CollectionChanged += (s, e) => InvalidateVisual();
            Series.CollectionChanged += Series_CollectionChanged;
        }

        private void Series_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Series series in e.NewItems)
                    series.Chart = this;
            }
            InvalidateVisual();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == PaddingProperty || e.Property == FontSizeProperty || e.Property == FontFamilyProperty
                || e.Property == ForegroundProperty)
                InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            var xAxis = Axes.OfType<NumericXAxis>().FirstOrDefault();
            var yAxis = Axes.OfType<NumericYAxis>().FirstOrDefault();
            if (xAxis == null || yAxis == null)
                return;

            // Every series on these two axes widens their ranges, hidden ones too; only visible ones are drawn.
            var plotted = Series.OfType<ScatterSeries>()
                .Where(s => s.XAxis == xAxis && s.YAxis == yAxis)
                .Select(s => new { Series = s, Points = s.ReadPoints() })
                .ToList();
            var all = plotted.SelectMany(p => p.Points).ToList();
            double[] xRange = ValueRange(all.Select(p => p.X));
            double[] yRange = ValueRange(all.Select(p => p.Y));

            double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Brush fg = Foreground ?? Brushes.Black;
            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            Func<string, FormattedText> text = s => new FormattedText(s ?? "", CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, typeface, FontSize > 0 ? FontSize : 12, fg, dip);

            var xTicks = Ticks(xRange).Select(v => new { Value = v, Text = text(xAxis.FormatLabel(v)) }).ToList();
            var yTicks = Ticks(yRange).Select(v => new { Value = v, Text = text(yAxis.FormatLabel(v)) }).ToList();
            var xTitle = text(xAxis.Title);
            var yTitle = text(yAxis.Title);
            double lineHeight = text("0").Height;

            // Layout inside the Padding: the Y title (turned) and labels at the left, the X labels and title below.
            Thickness pad = Padding;
            double areaLeft = pad.Left, areaTop = pad.Top;
            double areaRight = RenderSize.Width - pad.Right, areaBottom = RenderSize.Height - pad.Bottom;
            double yLabelWidth = yTicks.Count == 0 ? 0 : yTicks.Max(t => t.Text.Width);
            double plotLeft = areaLeft + (string.IsNullOrEmpty(yAxis.Title) ? 0 : yTitle.Height + Gap) + yLabelWidth + Gap + TickLength;
            double plotTop = areaTop + lineHeight / 2;
            double plotBottom = areaBottom - (string.IsNullOrEmpty(xAxis.Title) ? 0 : xTitle.Height + Gap) - lineHeight - TickLength;
            double plotRight = areaRight;
            if (xTicks.Count > 0)
            {
                plotLeft = Math.Max(plotLeft, xTicks[0].Text.Width / 2);
                plotRight = Math.Min(areaRight, RenderSize.Width - xTicks[xTicks.Count - 1].Text.Width / 2);
            }
            if (plotRight - plotLeft < 1 || plotBottom - plotTop < 1)
                return;
            var plot = new Rect(plotLeft, plotTop, plotRight - plotLeft, plotBottom - plotTop);

            Func<double, double> toX = v => plot.Left + (v - xRange[0]) / (xRange[1] - xRange[0]) * plot.Width;
            Func<double, double> toY = v => plot.Bottom - (v - yRange[0]) / (yRange[1] - yRange[0]) * plot.Height;

            // Axes, ticks, labels and titles.
            var axisPen = new Pen(fg, 1);
            dc.DrawLine(axisPen, plot.TopLeft, plot.BottomLeft);
            dc.DrawLine(axisPen, plot.BottomLeft, plot.BottomRight);
            foreach (var t in xTicks)
            {
                double x = toX(t.Value);
                dc.DrawLine(axisPen, new Point(x, plot.Bottom), new Point(x, plot.Bottom + TickLength));
                dc.DrawText(t.Text, new Point(x - t.Text.Width / 2, plot.Bottom + TickLength));
            }
            foreach (var t in yTicks)
            {
                double y = toY(t.Value);
                dc.DrawLine(axisPen, new Point(plot.Left - TickLength, y), new Point(plot.Left, y));
                dc.DrawText(t.Text, new Point(plot.Left - TickLength - Gap / 2 - t.Text.Width, y - t.Text.Height / 2));
            }
            if (!string.IsNullOrEmpty(xAxis.Title))
                dc.DrawText(xTitle, new Point(plot.Left + (plot.Width - xTitle.Width) / 2, plot.Bottom + TickLength + lineHeight + Gap));
            if (!string.IsNullOrEmpty(yAxis.Title))
            {
                var centre = new Point(areaLeft + yTitle.Height / 2, plot.Top + plot.Height / 2);
                dc.PushTransform(new RotateTransform(-90, centre.X, centre.Y));
                dc.DrawText(yTitle, new Point(centre.X - yTitle.Width / 2, centre.Y - yTitle.Height / 2));
                dc.Pop();
            }
            if (xRange == null || yRange == null)
                return;

            // Points and trend lines of the visible series, kept inside the plot area.
            dc.PushClip(new RectangleGeometry(new Rect(plot.Left - MarkerRadius, plot.Top - MarkerRadius,
                plot.Width + 2 * MarkerRadius, plot.Height + 2 * MarkerRadius)));
            foreach (var p in plotted)
            {
                if (p.Series.Visibility != Visibility.Visible)
                    continue;
                Brush brush = SeriesBrushes[Series.IndexOf(p.Series) % SeriesBrushes.Length];
                foreach (var pt in p.Points)
                    dc.DrawEllipse(brush, null, new Point(toX(pt.X), toY(pt.Y)), MarkerRadius, MarkerRadius);

                double slope, intercept;
                if (p.Series.TrendLineType == TrendLineType.LinearFit && LeastSquares(p.Points, out slope, out intercept))
                {
                    dc.PushClip(new RectangleGeometry(plot));
                    dc.DrawLine(new Pen(brush, 1.5),
                        new Point(toX(xRange[0]), toY(intercept + slope * xRange[0])),
                        new Point(toX(xRange[1]), toY(intercept + slope * xRange[1])));
                    dc.Pop();
                }
            }
            dc.Pop();
        }

        /// <summary>Lowest and highest value, widened when they are equal; null when there is none.</summary>
        private static double[] ValueRange(IEnumerable<double> values)
        {
            var list = values.ToList();
            if (list.Count == 0)
                return null;
            double min = list.Min(), max = list.Max();
            if (min == max)
            {
                double widen = min == 0 ? 1 : Math.Abs(min) * 0.1;
                min -= widen;
                max += widen;
            }
            return new[] { min, max };
        }

        /// <summary>Tick values at a round step (1, 2 or 5 times a power of ten) inside the range.</summary>
        private static IEnumerable<double> Ticks(double[] range)
        {
            if (range == null)
                yield break;
            double raw = (range[1] - range[0]) / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / magnitude;
            double step = (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * magnitude;
            long first = (long)Math.Ceiling(range[0] / step - 1e-9);
            long last = (long)Math.Floor(range[1] / step + 1e-9);
            for (long k = first; k <= last; k++)
                yield return k * step;
        }

        private static bool LeastSquares(IList<Point> points, out double slope, out double intercept)
        {
            slope = intercept = 0;
            if (points.Count < 2)
                return false;
            double meanX = points.Average(p => p.X), meanY = points.Average(p => p.Y);
            double sxx = points.Sum(p => (p.X - meanX) * (p.X - meanX));
            double sxy = points.Sum(p => (p.X - meanX) * (p.Y - meanY));
            if (sxx == 0)
                return false;
            slope = sxy / sxx;
            intercept = meanY - slope * meanX;
            return true;
        }
    }

    public abstract class Axis : Control
    {
        public string Title { get; set; }
        public object Label { get; set; }

        /// <summary>A tick value as the Label format (a composite format such as "{0:#,##0}") shows it.</summary>
        internal string FormatLabel(double value)
        {
            // Through decimal, so a tick worked out as 0.30000000000000004 shows as 0.3.
            object boxed = Math.Abs(value) < 7.9e27 ? (object)(decimal)value : value;
            var format = Label as string;
            return format == null ? Convert.ToString(boxed, CultureInfo.CurrentCulture)
                                  : string.Format(CultureInfo.CurrentCulture, format, boxed);
        }
    }

    public class NumericXAxis : Axis
    {
    }

    public class NumericYAxis : Axis
    {
    }

    public abstract class Series : Control
    {
        private IEnumerable itemsSource;

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set { itemsSource = value; Redraw(); }
        }

        /// <summary>The chart this series was last added to.</summary>
        internal XamDataChart Chart { get; set; }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == VisibilityProperty)
                Redraw();
        }

        private void Redraw()
        {
            if (Chart != null && Chart.Series.Contains(this))
                Chart.InvalidateVisual();
        }

        /// <summary>The number at a property path ("A" or "A.B") of an item; null when it is missing or not a number.</summary>
        internal static double? ReadNumber(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path))
                return null;
            object value = item;
            foreach (string name in path.Split('.'))
            {
                var property = value.GetType().GetProperty(name);
                value = property == null ? null : property.GetValue(value, null);
                if (value == null)
                    return null;
            }
            TypeCode code = Convert.GetTypeCode(value);
            if (code < TypeCode.SByte || code > TypeCode.Decimal)
                return null;
            double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return double.IsNaN(number) || double.IsInfinity(number) ? (double?)null : number;
        }
    }

    public class ScatterSeries : Series
    {
        public NumericXAxis XAxis { get; set; }
        public NumericYAxis YAxis { get; set; }
        public string XMemberPath { get; set; }
        public string YMemberPath { get; set; }
        public TrendLineType TrendLineType { get; set; }

        /// <summary>The items of ItemsSource that have a number at both member paths, as (X, Y).</summary>
        internal List<Point> ReadPoints()
        {
            var points = new List<Point>();
            if (ItemsSource == null)
                return points;
            foreach (object item in ItemsSource)
            {
                double? x = ReadNumber(item, XMemberPath), y = ReadNumber(item, YMemberPath);
                if (x.HasValue && y.HasValue)
                    points.Add(new Point(x.Value, y.Value));
            }
            return points;
        }
    }

    public enum TrendLineType
    {
        None,
        LinearFit,
    }
}
