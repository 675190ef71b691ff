// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): a plain control whose
// rows, columns and cells keep what the code sets.
using System.Windows;
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid
{
    public class GcSpreadGrid : Control
    {
        public GcSpreadGrid()
        {
            AlternatingRows = new AlternatingRowCollection();
            ActiveCell = new Cell();
        }

        public AlternatingRowCollection AlternatingRows { get; private set; }

        public Cell ActiveCell { get; private set; }

        public FrameworkElement EditElement { get; protected set; }

        public event System.EventHandler<EditElementShowingEventArgs> EditElementShowing;

        public event System.EventHandler<SpreadCellEditEndingEventArgs> CellEditEnding;

        protected virtual void OnEditElementShowing(EditElementShowingEventArgs e)
        {
            EditElement = e.EditElement;
            EditElementShowing?.Invoke(this, e);
        }

        protected virtual void OnCellEditEnding(SpreadCellEditEndingEventArgs e)
        {
            CellEditEnding?.Invoke(this, e);
        }
    }
}
