/*
 * Implements a WPF command that always reports it can run and does nothing when run.
 */
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class Z000_None : ICommand
    {
        /// <summary>
        /// Subscribers are handed to CommandManager.RequerySuggested instead of being stored here.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }


        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {

        }
    }
}
