// Stand-in for the spread grid's columns (GrapeCity.WPF.SpreadGrid): plain settings that the code
// sets and reads back.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace GrapeCity.Windows.SpreadGrid
{
    [RuntimeNameProperty("Name")]
    public class Column : SpreadBand
    {
        public Column()
        {
            CanUserResize = true;
        }

        internal ColumnCollection Owner { get; set; }

        public override int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }

        public string Name { get; set; }

        public DataField DataField { get; set; }

        /// <summary>The field cells read: DataField, else the path of the column's Binding.</summary>
        internal DataField EffectiveDataField
        {
            get
            {
                var binding = Binding as System.Windows.Data.Binding;
                return DataField ?? (binding != null && binding.Path != null ? new BindingDataField { Binding = binding } : null);
            }
        }

        public BindingBase Binding { get; set; }

        /// <summary>The path of the item's property the column's cells show, or null for an unbound column.</summary>
        public string PropertyPath
        {
            get
            {
                var dataField = EffectiveDataField as BindingDataField;
                return dataField == null || dataField.Binding == null || dataField.Binding.Path == null ? null : dataField.Binding.Path.Path;
            }
        }

        public BindingBase CellBinding { get; set; }

        public BindingBase LocationBinding { get; set; }

        private double? _width;

        /// <summary>The width the column is drawn at: the width set (0 hides it; NaN, auto, is drawn as an unset width), else, for a column of a grid's cells or of none
        /// yet, the grid's default width (a header's own column answers the width set, 0 while unset).</summary>
        public double Width
        {
            get { return _width ?? (Owner != null && Owner.Rows?.Grid == null ? 0 : GcSpreadGrid.DefaultColumnWidth); }
            set { _width = value; }
        }

        public object Header { get; set; }

        public int TabIndex { get; set; }

        /// <summary>The formula of each cell of the column that has none of its own; it may name the rows' fields
        /// (see GcSpreadGrid.Formulas.cs).</summary>
        public string Formula { get; set; }

        public bool ShowSortIndicator { get; set; }

        /// <summary>Whether the column header offers the filter drop-down.</summary>
        public bool CanUserFilter { get; set; } = true;

        /// <summary>The same as IsVisible.</summary>
        public bool Visible
        {
            get { return IsVisible; }
            set { IsVisible = value; }
        }

        public string StyleName { get; set; }

        /// <summary>The data items of the grid's rows in the order shown, sorted as the grid's sort descriptions say;
        /// an item's place is its row's index.</summary>
        public System.Collections.Generic.IList<object> SortedRows
        {
            get { return Owner == null || Owner.Rows == null ? new System.Collections.Generic.List<object>() : Owner.Rows.Select(r => r.DataContext).ToList(); }
        }

        private GroupArea _groupHeader;
        private GroupArea _groupFooter;

        public GroupArea GroupHeader
        {
            get { return _groupHeader ?? (_groupHeader = new GroupArea(Owner)); }
        }

        public GroupArea GroupFooter
        {
            get { return _groupFooter ?? (_groupFooter = new GroupArea(Owner)); }
        }

        public CellRange ToCellRange()
        {
            return new CellRange(-1, Index, -1, 1);
        }
    }

    public class ColumnCollection : Collection<Column>
    {
        public Column this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }

        internal RowCollection Rows { get; set; }

        /// <summary>Adds one new column and returns its index.</summary>
        public int Add()
        {
            Add(new Column());
            return Count - 1;
        }

        public void Add(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(new Column());
            }
        }

        /// <summary>The columns the grid's rows are sorted by, first key first, then the other columns (so the
        /// first one's SortedRows answers the order shown while nothing is sorted too).</summary>
        public System.Collections.Generic.IEnumerable<Column> GetRuntimeSortedColumns()
        {
            System.Collections.Generic.List<Column> sorted = Rows?.Grid == null ? new System.Collections.Generic.List<Column>() : Rows.Grid.SortedColumns();
            return sorted.Concat(this.Where(c => !sorted.Contains(c))).ToList();
        }

        internal void SetCount(int count)
        {
            while (Count > count) { RemoveAt(Count - 1); }
            while (Count < count) { Add(new Column()); }
        }

        public void Insert(int index, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Insert(index + i, new Column());
            }
        }

        public void Remove(int index, int count)
        {
            for (int i = 0; i < count; i++)
            {
                RemoveAt(index);
            }
        }

        protected override void InsertItem(int index, Column item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, Column item)
        {
            this[index].Owner = null;
            item.Owner = this;
            base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (Column column in this) { column.Owner = null; }
            base.ClearItems();
        }
    }
}
