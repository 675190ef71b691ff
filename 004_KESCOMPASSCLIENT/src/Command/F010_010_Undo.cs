/*
 * Wires the simulation screen's Undo button to the screen's own undo flag and undo handler, so WPF
 * can enable the button and run it.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// シミュレーション画面
    /// Undoボタン押下イベント
    /// </summary>
    public class F010_010_Undo : ICommand
    {
        private F010_010_SimulationNew f010 { get; set; }

        public F010_010_Undo(F010_010_SimulationNew win)
        {
            this.f010 = win;
        }

        public event EventHandler CanExecuteChanged
        {
            // Linking to RequerySuggested makes WPF call CanExecute again after input events, so a
            // change to canUndo shows without raising an event here.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return f010.canUndo;
        }

        public void Execute(object parameter)
        {
            // The screen is passed as the sender with null event args, the same as a direct call
            // to the handler.
            f010.UndoExecute(f010, null);
        }
    }
}
