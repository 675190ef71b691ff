/*
 * Wraps the grid's built-in clear, cut or paste command as a WPF command, chosen at construction.
 * After running that command it always puts the grid through begin-edit and commit on the current
 * cell. The grid and the command type are fixed in the constructor, and availability is re-queried
 * through WPF's CommandManager.
 */
using System;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 編集後にセル編集イベントを発生させる編集コマンド
    /// </summary>
    public class D000_030_CellEditWithEvent : ICommand
    {
        private GcSpreadGrid gcSpreadGrid { get; set; }

        private COMMAND_TYPE commandType { get; set; }

        public D000_030_CellEditWithEvent(GcSpreadGrid spreadGrid, COMMAND_TYPE cmdType)
        {
            gcSpreadGrid = spreadGrid;
            commandType = cmdType;
        }

        /// <summary>
        /// Forwarding to CommandManager.RequerySuggested means CanExecute is re-evaluated whenever
        /// WPF suggests a requery, so it never needs to be raised by hand.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Disabled when there is no active cell or the active cell is locked.
            if (gcSpreadGrid.ActiveCell == null || gcSpreadGrid.ActiveCell.Locked == true)
            {
                return false;
            }
            return true;
        }

        public void Execute(object parameter)
        {
            switch (commandType)
            {
                case COMMAND_TYPE.CLEAR:
                    gcSpreadGrid.EditCommands.Clear.Execute(parameter);
                    break;
                case COMMAND_TYPE.CUT:
                    gcSpreadGrid.EditCommands.Cut.Execute(parameter);
                    break;
                case COMMAND_TYPE.PASTE:
                    gcSpreadGrid.EditCommands.Paste.Execute(parameter);
                    break;
            }
            // This runs for every command type, including values outside the three cases. The same
            // parameter goes to both calls, and BeginEdit comes first so that CommitCellEdit ends
            // an edit it opened.
            gcSpreadGrid.EditCommands.BeginEdit.Execute(parameter);
            gcSpreadGrid.EditCommands.CommitCellEdit.Execute(parameter);
        }

        public enum COMMAND_TYPE
        {
            CLEAR = 0,
            CUT = 1,
            PASTE = 2,
        }
    }
}
