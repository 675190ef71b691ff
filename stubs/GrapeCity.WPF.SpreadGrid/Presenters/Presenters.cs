// Stand-in for the spread grid's presenters (GrapeCity.WPF.SpreadGrid).
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid.Presenters
{
    public class ManipulationContainer : ContentControl
    {
    }

    public class ColumnDropDownList : ContentControl
    {
    }

    public class CellPresenter : ContentControl
    {
        public Cell Cell { get; set; }
    }

    public class ColumnHeaderCellPresenter : CellPresenter
    {
    }

    /// <summary>The panel of a column's filter drop-down: the values the column's cells hold.</summary>
    public class AutoFilterPanel : Control
    {
        public System.Collections.ObjectModel.ObservableCollection<AutoFilterItem> Items { get; }
            = new System.Collections.ObjectModel.ObservableCollection<AutoFilterItem>();
    }

    public class AutoFilterListBox : ListBox
    {
    }

    public class AutoFilterItem
    {
        public object Value { get; set; }
        public object DisplayValue { get; set; }
        public string DisplayText { get; set; }
        public string StringValue { get; set; }
        public bool IsApplied { get; set; }
    }
}
