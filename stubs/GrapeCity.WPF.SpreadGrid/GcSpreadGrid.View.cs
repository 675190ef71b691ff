// Stand-in for the GrapeCity spread grid control (GrapeCity.WPF.SpreadGrid): its view, editing and
// file calls. The stand-in draws nothing and has no viewport: showing and scrolling change nothing,
// every cell counts as in view, and a hit test finds no cell.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public partial class GcSpreadGrid
    {
        public event EventHandler<EditElementShowingEventArgs> EditElementShowing;

        public event EventHandler<SpreadCellEditEndingEventArgs> CellEditEnding;

        public event EventHandler<SpreadCellEditEndedEventArgs> CellEditEnded;

        public event EventHandler<SpreadCellBeginEditEventArgs> CellBeginEdit;

        public event EventHandler<SpreadCellEnterEventArgs> CellEnter;

        public event EventHandler<SpreadCellLeaveEventArgs> CellLeave;

        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;

        public event EventHandler ClipboardPasted;

        public event EventHandler<ClipboardPastingEventArgs> ClipboardPasting;

        public event EventHandler FilteringRefreshDataList;

        public event EventHandler<InitializingNewItemEventArgs> InitializingNewItem;

        public event EventHandler<SpreadCollectionChangedEventArgs> RowCollectionChanged;

        public event EventHandler<SpreadRowEditEndedEventArgs> RowEditEnded;

        public event EventHandler<SpreadScrollChangedEventArgs> ScrollChanged;

        public event EventHandler SelectionChanged;

        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;

        public event EventHandler<ResizeEventArgs> ResizeEnded;

        protected virtual void OnEditElementShowing(EditElementShowingEventArgs e)
        {
            EditElement = e.EditElement;
            EditElementShowing?.Invoke(this, e);
        }

        protected virtual void OnCellEditEnding(SpreadCellEditEndingEventArgs e)
        {
            CellEditEnding?.Invoke(this, e);
        }

        protected virtual void OnRowCollectionChanged(SpreadCollectionChangedEventArgs e)
        {
            RowCollectionChanged?.Invoke(this, e);
        }

        public void ShowCell(int row, int column, VerticalPosition verticalPosition = VerticalPosition.Nearest,
            HorizontalPosition horizontalPosition = HorizontalPosition.Nearest)
        {
        }

        public void ShowRow(int row, VerticalPosition position)
        {
        }

        public void ShowColumn(int column, HorizontalPosition position)
        {
        }

        public void ScrollIntoView(int row, int column)
        {
        }

        public void ScrollIntoViewWithSelect(int row, int column)
        {
            SetActiveCell(row, column, true);
        }

        public void ScrollRowIntoView(int row)
        {
        }

        public bool IsCellInView(int row, int column)
        {
            return true;
        }

        public CellHitTestInfo HitTest(Point point)
        {
            return new CellHitTestInfo { Area = SpreadArea.None, RowIndex = -1, ColumnIndex = -1, Point = point };
        }

        public Rect GetCellDisplayBounds(int row, int column, SpreadArea area)
        {
            return Rect.Empty;
        }

        public void AutoFitColumns(params int[] columns)
        {
        }

        public void RefreshCellValue()
        {
        }

        public void RefreshCellValue(CellRange range)
        {
        }

        public void RefreshContent()
        {
        }

        public void UpdateSpanRowLayouts()
        {
        }

        public void SuspendCalcService()
        {
        }

        public void ResumeCalcService(bool recalculate)
        {
        }

        public void BeginEdit()
        {
        }

        public void BeginEdit(CellPosition position)
        {
            ActiveCellPosition = position;
        }

        public void CancelEdit()
        {
        }

        public bool CommitEdit()
        {
            return true;
        }

        public bool CommitCellEdit(bool commitImmediate = false)
        {
            return true;
        }

        public bool CommitRowEdit(bool commitImmediate = false)
        {
            return true;
        }

        public void FinishEditing()
        {
        }

        public bool CommandToCell(CellPosition position, RoutedCommand command)
        {
            return false;
        }

        public bool CommandToCell(Point point, RoutedCommand command)
        {
            return false;
        }

        public SpreadGridCommandResult PerformAction(RoutedCommand command)
        {
            return SpreadGridCommandResult.Failed;
        }
    }
}
