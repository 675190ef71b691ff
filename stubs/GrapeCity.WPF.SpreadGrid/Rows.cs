// Stand-in for the spread grid's rows (GrapeCity.WPF.SpreadGrid).
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace GrapeCity.Windows.SpreadGrid
{
    public class AlternatingRow
    {
        public Brush Background { get; set; }
    }

    public class AlternatingRowCollection : Collection<AlternatingRow>
    {
    }
}
