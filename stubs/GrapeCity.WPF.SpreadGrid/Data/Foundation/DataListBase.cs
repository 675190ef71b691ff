// Stand-in for the spread grid's list base (GrapeCity.WPF.SpreadGrid): the collection its rows are kept in.
using System.Collections.ObjectModel;

namespace GrapeCity.Windows.SpreadGrid.Data.Foundation
{
    public abstract class DataListBase<T> : Collection<T>
    {
    }
}
