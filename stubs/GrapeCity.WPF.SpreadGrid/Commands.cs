// Stand-in for the spread grid's commands (GrapeCity.WPF.SpreadGrid): routed commands the grid's
// key and menu handling would run; the plain stand-in only carries them, but for the edit commands,
// which run the grid's edit and clipboard steps, and the navigation commands, which move the active
// cell (the grid's keys run them, see GcSpreadGrid.Navigation.cs).
using System;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public static class Commands
    {
        public static readonly RoutedCommand BeginEdit = new RoutedCommand("BeginEdit", typeof(Commands));
    }

    public static class SpreadGridCommands
    {
        public static readonly RoutedCommand RemoveFilter = new RoutedCommand("RemoveFilter", typeof(SpreadGridCommands));
    }

    /// <summary>The grid's edit commands: beginning, committing, cancelling, copying, cutting, pasting and clearing run the grid's edit steps.</summary>
    public class EditCommands
    {
        internal EditCommands(GcSpreadGrid grid)
        {
            BeginEdit = new EditCommand(() => grid.BeginEdit());
            CommitCellEdit = new EditCommand(() => grid.CommitCellEdit());
            CommitRowEdit = new EditCommand(() => grid.CommitRowEdit());
            CancelCellEdit = new EditCommand(grid.CancelEdit);
            CancelRowEdit = new EditCommand(grid.CancelEdit);
            Copy = new EditCommand(grid.Copy);
            Cut = new EditCommand(grid.Cut);
            Paste = new EditCommand(grid.PasteClipboard);
            Clear = new EditCommand(grid.Clear);
        }

        public ICommand BeginEdit { get; }
        public ICommand Clear { get; }
        public ICommand Cut { get; }
        public ICommand Copy { get; }
        public ICommand Paste { get; }
        public ICommand CommitCellEdit { get; }
        public ICommand CommitRowEdit { get; }
        public ICommand CancelCellEdit { get; }
        public ICommand CancelRowEdit { get; }

        internal class EditCommand : ICommand
        {
            private readonly Action _execute;

            internal EditCommand(Action execute)
            {
                _execute = execute;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                _execute();
            }
        }
    }

    /// <summary>The grid's navigation commands: each moves the active cell (passing over hidden rows and columns,
    /// inside the grid; with no active cell, to the first visible cell) through ActiveCellPosition, so CellLeave,
    /// RowEditEnded, CellEnter and SelectionChanged follow, and selects the cell entered. Next and Previous go on to the
    /// next or previous row at the row's end; the ThenControl commands, at the grid's last or first cell, move the
    /// keyboard focus on to the next or previous control. A page is <see cref="GcSpreadGrid.PageRowCount"/> rows.</summary>
    public class NavigationCommands
    {
        internal NavigationCommands(GcSpreadGrid grid)
        {
            int page = GcSpreadGrid.PageRowCount;
            MoveUpByPage = Command(grid, (r, c, rows, columns) => (Math.Max(0, r - page), c));
            MoveDownByPage = Command(grid, (r, c, rows, columns) => (Math.Min(rows - 1, r + page), c));
            MoveToFirstInCurrentRow = Command(grid, (r, c, rows, columns) => (r, 0));
            MoveToLastInCurrentRow = Command(grid, (r, c, rows, columns) => (r, columns - 1));
            MoveToFirstInCurrentColumn = Command(grid, (r, c, rows, columns) => (0, c));
            MoveToLastInCurrentColumn = Command(grid, (r, c, rows, columns) => (rows - 1, c));
            MoveToFirstRow = MoveToFirstInCurrentColumn;
            MoveToFirstCell = Command(grid, (r, c, rows, columns) => (0, 0));
            MoveToLastCell = Command(grid, (r, c, rows, columns) => (rows - 1, columns - 1));
            MoveUp = Command(grid, (r, c, rows, columns) => (r - 1, c));
            MoveDown = Command(grid, (r, c, rows, columns) => (r + 1, c));
            MoveToPreviousRow = MoveUp;
            MoveToNextRow = MoveDown;
            MoveLeft = Command(grid, (r, c, rows, columns) => (r, c - 1));
            MoveRight = Command(grid, (r, c, rows, columns) => (r, c + 1));
            MoveNext = Command(grid, Next);
            MovePrevious = Command(grid, Previous);
            MoveNextThenControl = new EditCommands.EditCommand(() => grid.MoveActiveCell(Next, FocusNavigationDirection.Next));
            MovePreviousThenControl = new EditCommands.EditCommand(() => grid.MoveActiveCell(Previous, FocusNavigationDirection.Previous));
        }

        public ICommand MoveUpByPage { get; }
        public ICommand MoveDownByPage { get; }
        public ICommand MoveToFirstInCurrentRow { get; }
        public ICommand MoveToLastInCurrentRow { get; }
        public ICommand MoveToFirstInCurrentColumn { get; }
        public ICommand MoveToLastInCurrentColumn { get; }
        public ICommand MoveToFirstRow { get; }
        public ICommand MoveToNextRow { get; }
        public ICommand MoveToPreviousRow { get; }
        public ICommand MoveUp { get; }
        public ICommand MoveDown { get; }
        public ICommand MoveLeft { get; }
        public ICommand MoveRight { get; }
        public ICommand MoveNext { get; }
        public ICommand MovePrevious { get; }
        public ICommand MoveNextThenControl { get; }
        public ICommand MovePreviousThenControl { get; }

        /// <summary>Ctrl+Home and Ctrl+End: the first and the last visible cell.</summary>
        internal ICommand MoveToFirstCell { get; }
        internal ICommand MoveToLastCell { get; }

        private static (int, int) Next(int r, int c, int rows, int columns)
        {
            return c + 1 < columns ? (r, c + 1) : (r + 1, 0);
        }

        private static (int, int) Previous(int r, int c, int rows, int columns)
        {
            return c > 0 ? (r, c - 1) : (r - 1, columns - 1);
        }

        private static ICommand Command(GcSpreadGrid grid, Func<int, int, int, int, (int, int)> target)
        {
            return new EditCommands.EditCommand(() => grid.MoveActiveCell(target, null));
        }
    }
}
