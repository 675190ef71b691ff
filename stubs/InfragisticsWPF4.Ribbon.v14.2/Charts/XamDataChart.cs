// Stand-in for the Infragistics data chart: a plain control holding the axes and series the client
// builds; the series keep the data source, member paths and trend-line choice it sets.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
    public class XamDataChart : Control
    {
        public ObservableCollection<Axis> Axes { get; } = new ObservableCollection<Axis>();
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();
    }

    public abstract class Axis : Control
    {
        public string Title { get; set; }
        public object Label { get; set; }
    }

    public class NumericXAxis : Axis
    {
    }

    public class NumericYAxis : Axis
    {
    }

    public abstract class Series : Control
    {
        public IEnumerable ItemsSource { get; set; }
    }

    public class ScatterSeries : Series
    {
        public NumericXAxis XAxis { get; set; }
        public NumericYAxis YAxis { get; set; }
        public string XMemberPath { get; set; }
        public string YMemberPath { get; set; }
        public TrendLineType TrendLineType { get; set; }
    }

    public enum TrendLineType
    {
        None,
        LinearFit,
    }
}
