// Stand-in for the spread grid's commands (GrapeCity.WPF.SpreadGrid): routed commands the grid's
// key and menu handling would run; the plain stand-in only carries them.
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

    public class EditCommands
    {
        public ICommand BeginEdit { get; } = new RoutedCommand();
        public ICommand Clear { get; } = new RoutedCommand();
        public ICommand Cut { get; } = new RoutedCommand();
        public ICommand Copy { get; } = new RoutedCommand();
        public ICommand Paste { get; } = new RoutedCommand();
        public ICommand CommitCellEdit { get; } = new RoutedCommand();
        public ICommand CommitRowEdit { get; } = new RoutedCommand();
        public ICommand CancelCellEdit { get; } = new RoutedCommand();
        public ICommand CancelRowEdit { get; } = new RoutedCommand();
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
