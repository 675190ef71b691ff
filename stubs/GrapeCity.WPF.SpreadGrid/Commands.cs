// Stand-in for the spread grid's commands (GrapeCity.WPF.SpreadGrid): routed commands the grid's
// key and menu handling would run; the plain stand-in only carries them, but for the edit commands,
// which run the grid's edit and clipboard steps.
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

        private class EditCommand : ICommand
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

    public class NavigationCommands
    {
        public ICommand MoveUpByPage { get; } = new RoutedCommand();
        public ICommand MoveDownByPage { get; } = new RoutedCommand();
        public ICommand MoveToFirstInCurrentRow { get; } = new RoutedCommand();
        public ICommand MoveToLastInCurrentRow { get; } = new RoutedCommand();
        public ICommand MoveToFirstInCurrentColumn { get; } = new RoutedCommand();
        public ICommand MoveToLastInCurrentColumn { get; } = new RoutedCommand();
        public ICommand MoveToFirstRow { get; } = new RoutedCommand();
        public ICommand MoveToNextRow { get; } = new RoutedCommand();
        public ICommand MoveToPreviousRow { get; } = new RoutedCommand();
        public ICommand MoveUp { get; } = new RoutedCommand();
        public ICommand MoveDown { get; } = new RoutedCommand();
        public ICommand MoveLeft { get; } = new RoutedCommand();
        public ICommand MoveRight { get; } = new RoutedCommand();
        public ICommand MoveNext { get; } = new RoutedCommand();
        public ICommand MovePrevious { get; } = new RoutedCommand();
        public ICommand MoveNextThenControl { get; } = new RoutedCommand();
        public ICommand MovePreviousThenControl { get; } = new RoutedCommand();
    }
}
