// Stand-in for the spread grid's layout templates and descriptions (GrapeCity.WPF.SpreadGrid):
// plain holders of what the code sets. The grid sorts its rows by its sort descriptions and hides the
// rows its filter descriptions leave out (GcSpreadGrid.SortFilter.cs).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GrapeCity.Windows.SpreadGrid
{
    public class LayoutTemplate
    {
        public LayoutTemplate()
        {
            ColumnDefinitions = new Collection<TemplateColumnDefinition>();
        }

        public Collection<TemplateColumnDefinition> ColumnDefinitions { get; private set; }

        public RowTemplate RowTemplate { get; set; }

        public RowTemplate ColumnHeaderTemplate { get; set; }
    }

    public class RowTemplate
    {
        public RowTemplate()
        {
            Cells = new Collection<CellTemplate>();
            RowDefinitions = new Collection<TemplateRowDefinition>();
        }

        public Collection<CellTemplate> Cells { get; private set; }

        public Collection<TemplateRowDefinition> RowDefinitions { get; private set; }

        public int RowCount
        {
            get { return RowDefinitions.Count; }
            set
            {
                while (RowDefinitions.Count > value) { RowDefinitions.RemoveAt(RowDefinitions.Count - 1); }
                while (RowDefinitions.Count < value) { RowDefinitions.Add(new TemplateRowDefinition()); }
            }
        }
    }

    public class CellTemplate
    {
        public CellTemplate()
        {
            RowSpan = 1;
            ColumnSpan = 1;
        }

        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
        public string DataColumnName { get; set; }
        public int DataColumnIndex { get; set; }
    }

    public class TemplateColumnDefinition
    {
        public double Width { get; set; }
    }

    public class TemplateRowDefinition
    {
        public double Height { get; set; }
    }

    public class SpreadValidationError
    {
        public SpreadValidationError(string message, System.Exception exception, int row, int column)
        {
            Message = message;
            Exception = exception;
            Row = row;
            Column = column;
        }

        public SpreadValidationError(string message, System.Exception exception) : this(message, exception, -1, -1)
        {
        }

        public string Message { get; private set; }
        public System.Exception Exception { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>A sort key: the column named ColumnName (its Name), else the column at ColumnIndex.</summary>
    public class SpreadSortDescription
    {
        public string ColumnName { get; set; }
        public int ColumnIndex { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SpreadSortDescriptionCollection : ObservableCollection<SpreadSortDescription>
    {
        /// <summary>Drops every sort key: the grid's rows stand in the source order again.</summary>
        public void Reset()
        {
            Clear();
        }
    }

    public class SpreadGroupDescription
    {
        public string ColumnName { get; set; }
    }

    /// <summary>A column's filter: the column named ColumnName (its Name), else the column at ColumnIndex, keeps
    /// the rows whose cell shows one of the Values (texts); null Values keep every row.</summary>
    public class SpreadFilterDescription
    {
        public string ColumnName { get; set; }

        public int ColumnIndex { get; set; }

        public IList<string> Values { get; set; }
    }

    public class CellCommandParameter
    {
        public SpreadArea Area { get; set; }
        public CellPosition CellPosition { get; set; }
        public object CustomCommandParameter { get; set; }
    }

    public class StickyTable
    {
        public bool Enabled { get; set; }
    }
}
