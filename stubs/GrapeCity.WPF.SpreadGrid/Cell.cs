// Stand-in for the spread grid's cell (GrapeCity.WPF.SpreadGrid): keeps what the code sets; a cell
// of a data-bound row reads and writes its column's field of the row's item (a DataTable row's empty
// field reads as null, and null writes DBNull: DataField.cs); a value typed into the
// new-entry row gives that row its item first. A value set that changes the cell's value (an edit, a
// paste or code) raises the grid's CellValueChanged. A text set on a cell of the grid's cell area is
// set as its value; a header cell keeps the text it is given. A cell of the cell area with a formula
// (its own or its column's) answers the formula's result as its Value and Text, or the value it holds
// when the formula gives none (GcSpreadGrid.Formulas.cs).
using GrapeCity.Windows.SpreadGrid.Data;

namespace GrapeCity.Windows.SpreadGrid
{
    public class Cell : SpreadElement
    {
        private object _value;
        private bool _valueSet;
        private string _text;

        internal Cell(Row row, Column column)
        {
            Row = row;
            Column = column;
            ColumnSpan = 1;
            RowSpan = 1;
            Focusable = true;
        }

        public Row Row { get; private set; }

        public Column Column { get; private set; }

        public int RowIndex
        {
            get { return Row.Index; }
        }

        public int ColumnIndex
        {
            get { return Column.Index; }
        }

        public CellPosition Position
        {
            get { return new CellPosition(Row.Index, Column.Index) { ColumnName = Column.Name }; }
        }

        public bool IsValid
        {
            get { return Row.Index >= 0 && Column.Index >= 0; }
        }

        public object Value
        {
            get
            {
                GcSpreadGrid grid = Row.Owner?.Grid;
                string formula = grid?.FormulaOf(this);
                object result = formula == null ? null : grid.FormulaResult(this, formula);
                if (result != null) { return result; }
                DataField dataField = Column.EffectiveDataField;
                if (!_valueSet && Row.DataContext != null && dataField != null)
                {
                    return dataField.GetValue(Row.DataContext);
                }
                return _value;
            }
            set
            {
                _text = null;
                // An empty value leaves the new-entry row as it is; another adds the row's data item first.
                if (Row.IsNewRow && (value == null || value as string == string.Empty)) { return; }
                object old = Value;
                if (Row.IsNewRow) { Row.Owner.AddNewItem(Row); }
                Row.IsModified = true;
                DataField dataField = Column.EffectiveDataField;
                if (Row.DataContext != null && dataField != null)
                {
                    dataField.SetValue(Row.DataContext, value);
                }
                else
                {
                    _value = value;
                    _valueSet = true;
                }
                // A value set again unchanged raises nothing, so a handler that sets a cell ends.
                if (!Equals(Value, old)) { Row.Owner?.Grid?.OnCellValueChanged(this); }
            }
        }

        public string Text
        {
            get
            {
                if (_text != null) { return _text; }
                object value = Value;
                return value == null ? string.Empty : value.ToString();
            }
            set
            {
                GcSpreadGrid grid = Row.Owner?.Grid;
                if (grid != null && Column.Owner == grid.Columns) { Value = value; }
                else { _text = value; }
            }
        }

        public CellTypeBase InheritedCellType
        {
            get { return CellType ?? Row.CellType ?? Column.CellType; }
        }

        public bool InheritedLocked
        {
            get { return LockedValue ?? Row.LockedValue ?? Column.LockedValue ?? false; }
        }

        public int ColumnSpan { get; set; }

        public int RowSpan { get; set; }

        /// <summary>The cell's own formula (A1 references to the grid's cells); while set, Value is its result when it gives one.</summary>
        public string Formula { get; set; }

        public bool ShowCellTip { get; set; }

        public object CellTipContent { get; set; }

        public object Content { get; set; }

        public bool IsEditing { get; internal set; }

        /// <summary>The input errors the screens attach to the cell.</summary>
        public System.Collections.ObjectModel.ObservableCollection<SpreadValidationError> ValidationErrors { get; }
            = new System.Collections.ObjectModel.ObservableCollection<SpreadValidationError>();
    }
}
