/*
 * Runs the delegates assigned to ExecuteHandler and CanExecuteHandler after construction, with WPF
 * re-querying availability through CommandManager.
 */
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 処理をデリゲートで受け取る汎用コマンド
    /// </summary>
    public class N010_010_RelayCommand : ICommand
    {
        public Action<object> ExecuteHandler { get; set; }

        public Predicate<object> CanExecuteHandler { get; set; }

        public bool CanExecute(object parameter)
        {
            // With no CanExecuteHandler the command is always enabled; with no ExecuteHandler,
            // Execute does nothing.
            return CanExecuteHandler == null || CanExecuteHandler(parameter);
        }

        public void Execute(object parameter)
        {
            if (ExecuteHandler != null)
            {
                ExecuteHandler(parameter);
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
