// Stand-in for the spread grid's border line (GrapeCity.WPF.SpreadGrid).
using System.Windows.Media;

namespace GrapeCity.Windows.SpreadGrid
{
    /// <summary>
    /// Holds a border line's color and style, both settable.
    /// </summary>
    public class BorderLine
    {
        public BorderLine()
        {
        }

        public BorderLine(Color color, BorderLineStyle style)
        {
            Color = color;
            Style = style;
        }

        public Color Color { get; set; }

        public BorderLineStyle Style { get; set; }
    }
}
