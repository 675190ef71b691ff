// Stand-in for the spread grid control (GrapeCity.WPF.SpreadGrid): the rest of what the screens call
// on the grid. Row lookups and selection work on the rows and ranges the grid keeps; the header heights
// size the drawn column header; the busy state, drag mode and calculation engine only keep what the code sets.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        private IList<GcSpreadGrid> _sheets;

        public Cell this[CellPosition position]
        {
            get { return Cells[position]; }
        }

        /// <summary>The sheets of the grid: the grid itself is its one sheet.</summary>
        public IList<GcSpreadGrid> Sheets
        {
            get { return _sheets ?? (_sheets = new List<GcSpreadGrid> { this }); }
        }

        public CalcEngine CalcEngine { get; } = new CalcEngine();

        public DragMode RowDragMode { get; set; }

        /// <summary>The heights of the column header's rows, top first.</summary>
        public ObservableCollection<double> HeaderRowHeights { get; } = new ObservableCollection<double>();

        public bool IsBusy { get; private set; }

        public string BusyMessage { get; private set; }

        public void BeginBusy(string message)
        {
            IsBusy = true;
            BusyMessage = message;
        }

        public void EndBusy()
        {
            IsBusy = false;
            BusyMessage = null;
        }

        public void CancelCellEdit()
        {
            CancelEdit();
        }

        public void UnselectAll()
        {
            string old = SelectionText();
            _selectedRanges.Clear();
            if (SelectionText() != old) { SelectionChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Resumes the grid's layout: the stand-in lays the grid out again.</summary>
        public void ResumeLayout()
        {
            UpdateLayout();
        }

        public Rect GetCellDisplayBounds(int row, int column)
        {
            return GetCellDisplayBounds(row, column, SpreadArea.Cells);
        }

        /// <summary>The rows from the first index to the last, both included; a negative first
        /// index starts at the top row.</summary>
        public IEnumerable<Row> GetRows(int first, int last)
        {
            int from = Math.Max(0, first);
            int to = Math.Min(Rows.Count - 1, last);
            for (int i = from; i <= to; i++)
            {
                yield return Rows[i];
            }
        }

        /// <summary>The index of the first row whose cell in the column shows the text, or -1.</summary>
        public int FindSpread(string text, int column)
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                if (Cells[i, column].Text == (text ?? string.Empty)) { return i; }
            }
            return -1;
        }

        /// <summary>Whether the grid redraws only when a scroll ends rather than while it moves.</summary>
        public bool IsDeferredScrollingEnabled { get; set; }

        /// <summary>Whether the user may drag a cell range to another place.</summary>
        public bool CanUserDragCell { get; set; } = true;

        /// <summary>Which headers mark the active cell's row and column.</summary>
        public HighlightHeader HighlightHeader { get; set; }

        /// <summary>Whether grouping, sorting and filtering wait for ResumeGroupSortFilter.</summary>
        public bool IsGroupSortFilterSuspended { get; private set; }

        public void SuspendGroupSortFilter()
        {
            IsGroupSortFilterSuspended = true;
        }

        public void ResumeGroupSortFilter()
        {
            IsGroupSortFilterSuspended = false;
        }

        /// <summary>Removes every column filter.</summary>
        public void ResetAllFilters()
        {
            FilterDescriptions.Clear();
        }

        /// <summary>The cells the selected ranges cover, each once.</summary>
        public IEnumerable<Cell> SelectedCells
        {
            get
            {
                var seen = new HashSet<Cell>();
                foreach (CellRange range in SelectedRanges)
                {
                    foreach (Cell cell in RangeCells(range.Row, range.Column, range.RowCount, range.ColumnCount))
                    {
                        if (seen.Add(cell)) { yield return cell; }
                    }
                }
            }
        }

        public double GetColumnWidth(int column)
        {
            return Columns[column].Width;
        }

        public void SetColumnWidth(int column, double width)
        {
            Columns[column].Width = width;
        }
    }

    /// <summary>The grid's formula engine: the formulas and named expressions it holds.</summary>
    public class CalcEngine
    {
        public IList<object> Formulas { get; } = new List<object>();

        public IList<object> Expressions { get; } = new List<object>();
    }
}
