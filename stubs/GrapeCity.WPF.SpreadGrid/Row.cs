// Stand-in for the spread grid's rows (GrapeCity.WPF.SpreadGrid): each row keeps its cells, one
// per column, and the data item it shows. On a bound grid, adding a new row and removing rows add
// and remove the data items through the bound data's view, as the grid does; a value typed into the
// trailing new-entry row adds its item the same way. The grid's sort puts the rows in another order and
// its filter hides the rows it leaves out (see GcSpreadGrid.SortFilter.cs); a row the program hides stays hidden either way.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Media;

namespace GrapeCity.Windows.SpreadGrid
{
    public class Row : SpreadBand
    {
        private readonly Dictionary<Column, Cell> _cells = new Dictionary<Column, Cell>();

        public Row()
        {
            Cells = new CellCollection(this);
        }

        internal RowCollection Owner { get; set; }

        public override int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }

        public CellCollection Cells { get; private set; }

        public object DataContext { get; set; }

        public object DataItem
        {
            get { return DataContext; }
        }

        public bool IsNewRow { get; internal set; }

        internal bool IsModified { get; set; }

        public double Height { get; set; }

        public RowDisplayState State { get; set; }

        /// <summary>Whether the grid's filter leaves the row out; such a row is hidden.</summary>
        internal bool IsFiltered { get; private set; }

        // Whether the program shows the row, apart from the filter.
        private bool _shown = true;

        /// <summary>Whether the row is shown: the program shows it and the filter does not leave it out. Setting it
        /// sets the program's own flag, which the filter leaves as it is; a change redraws the grid.</summary>
        public override bool IsVisible
        {
            get { return _shown && !IsFiltered; }
            set { if (_shown == value) { return; } _shown = value; Owner?.Grid?.InvalidateView(); }
        }

        /// <summary>Whether the program shows the row, the filter aside.</summary>
        internal bool IsShownByProgram
        {
            get { return _shown; }
        }

        /// <summary>Marks the row left out by the filter (hiding it) or let in (shown again if the program shows it);
        /// true when that changed.</summary>
        internal bool SetFiltered(bool filtered)
        {
            if (filtered == IsFiltered) { return false; }
            IsFiltered = filtered;
            return true;
        }

        public CellRange ToCellRange()
        {
            return new CellRange(Index, -1, 1, -1);
        }

        internal Cell GetCell(Column column)
        {
            Cell cell;
            if (!_cells.TryGetValue(column, out cell))
            {
                cell = new Cell(this, column);
                _cells.Add(column, cell);
            }
            return cell;
        }

        internal ColumnCollection Columns
        {
            get { return Owner == null ? null : Owner.Columns; }
        }
    }

    public class RowCollection : Data.Foundation.DataListBase<Row>
    {
        internal RowCollection(ColumnCollection columns)
        {
            Columns = columns;
        }

        /// <summary>Ends the adding of the new row; on a bound grid its data item is committed to the data.</summary>
        public void CommitNew()
        {
            ChangeData(view => view.CommitNew());
        }

        /// <summary>A value typed into the new-entry row: the bound data's view adds its data item, which
        /// InitializingNewItem hands to the screen, commits it, and a fresh new-entry row follows.</summary>
        internal void AddNewItem(Row row)
        {
            ChangeData(view => row.DataContext = view.AddNew());
            row.IsNewRow = false;
            Grid.OnInitializingNewItem(row.DataContext);
            CommitNew();
            Grid.FitNewRow();
        }

        /// <summary>The index of the trailing new-entry row; -1 when none shows.</summary>
        internal int NewRowIndex
        {
            get { return Count > 0 && this[Count - 1].IsNewRow ? Count - 1 : -1; }
        }

        // The bound data's editable view: a view given as ItemsSource, else the list's default view; null where the data has none.
        internal IEditableCollectionView View
        {
            get { return Grid.ItemsSource as IEditableCollectionView ?? CollectionViewSource.GetDefaultView(Grid.ItemsSource) as IEditableCollectionView; }
        }

        public void InsertUnboundRow(int index, int count)
        {
            Insert(index, count);
        }

        public void Move(int oldIndex, int newIndex, int count)
        {
            var moved = new System.Collections.Generic.List<Row>();
            for (int i = 0; i < count; i++)
            {
                moved.Add(this[oldIndex]);
                RemoveAt(oldIndex);
            }
            for (int i = 0; i < moved.Count; i++)
            {
                Insert(newIndex + i, moved[i]);
            }
        }

        internal ColumnCollection Columns { get; private set; }

        /// <summary>Puts the same rows in the order given (the grid's sort), raising nothing.</summary>
        internal void Reorder(IList<Row> order)
        {
            Items.Clear();
            foreach (Row row in order) { Items.Add(row); }
        }

        /// <summary>Tells that the rows were put in another order.</summary>
        internal void RaiseSorted()
        {
            Raise(CollectionChangedAction.Sort, -1);
        }

        internal event System.EventHandler<SpreadCollectionChangedEventArgs> Changed;

        /// <summary>The grid whose bound data the rows show; header rows have none.</summary>
        internal GcSpreadGrid Grid { get; set; }

        /// <summary>Set while the rows change the bound data themselves: the grid then keeps its rows.</summary>
        internal bool ChangingData { get; private set; }

        /// <summary>Adds a row at the end, before the new-entry row; on a bound grid it shows a new data item that the bound data's view adds.</summary>
        public Row AddNew()
        {
            var row = new Row();
            ChangeData(view => row.DataContext = view.AddNew());
            Insert(NewRowIndex < 0 ? Count : NewRowIndex, row);
            return row;
        }

        public void Insert(int index, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Insert(index + i, new Row());
            }
        }

        /// <summary>Removes the rows, but the new-entry row; on a bound grid each row's data item is removed from the
        /// data first. The grid's active cell and selection are then fitted to the remaining rows.</summary>
        public void Remove(int index, int count)
        {
            for (int i = 0; i < count && !this[index].IsNewRow; i++)
            {
                object item = this[index].DataContext;
                if (item != null) { ChangeData(view => view.Remove(item)); }
                RemoveAt(index);
            }
            Grid?.FitSelectionToRows();
        }

        // Changes the bound data through its editable view (a view given as ItemsSource, else the list's
        // default view); where the data cannot take the change the view throws. Unbound, nothing changes.
        private void ChangeData(Action<IEditableCollectionView> change)
        {
            if (Grid == null || Grid.ItemsSource == null) { return; }
            ChangingData = true;
            try { change(View ?? (IEditableCollectionView)CollectionViewSource.GetDefaultView(Grid.ItemsSource)); }
            finally { ChangingData = false; }
        }

        internal void SetCount(int count)
        {
            bool removing = Count > count;
            while (Count > count) { RemoveAt(Count - 1); }
            while (Count < count) { Add(new Row()); }
            if (removing) { Grid?.FitSelectionToRows(); }
        }

        protected override void InsertItem(int index, Row item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
            Raise(CollectionChangedAction.Add, index);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Raise(CollectionChangedAction.Remove, index);
        }

        protected override void SetItem(int index, Row item)
        {
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
            Raise(CollectionChangedAction.Replace, index);
        }

        protected override void ClearItems()
        {
            foreach (Row row in this) { row.Owner = null; }
            base.ClearItems();
            Raise(CollectionChangedAction.Reset, -1);
        }

        private void Raise(CollectionChangedAction action, int index)
        {
            Changed?.Invoke(this, new SpreadCollectionChangedEventArgs(action, index));
        }
    }

    public class AlternatingRow
    {
        public Brush Background { get; set; }
    }

    public class AlternatingRowCollection : Collection<AlternatingRow>
    {
    }
}
