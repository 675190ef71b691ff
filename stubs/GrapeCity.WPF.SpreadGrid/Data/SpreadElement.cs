// Stand-in for the spread grid's styled elements (GrapeCity.WPF.SpreadGrid): the settings a cell,
// row or column keeps; unset ones are inherited from the row, then the column.
using System.Windows;
using System.Windows.Media;

namespace GrapeCity.Windows.SpreadGrid.Data
{
    public abstract class SpreadElement : DependencyObject
    {
        internal bool? LockedValue;

        public bool Locked
        {
            get { return LockedValue ?? false; }
            set { LockedValue = value; }
        }

        public CellTypeBase CellType { get; set; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public FontWeight FontWeight { get; set; }

        public FontFamily FontFamily { get; set; }

        public double FontSize { get; set; }

        public CellHorizontalAlignment? HorizontalAlignment { get; set; }

        public CellVerticalAlignment? VerticalAlignment { get; set; }

        public BorderLine BorderTop { get; set; }

        public BorderLine BorderBottom { get; set; }

        public BorderLine BorderLeft { get; set; }

        public BorderLine BorderRight { get; set; }

        public object Tag { get; set; }

        public bool Focusable { get; set; }
    }
}
