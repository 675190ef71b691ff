/*
 * Maps a single master-maintenance action, fixed at construction, onto the base master-maintenance
 * window. SAVE, UNDO and REDO call the window's click handlers directly, passing the matching
 * button as sender and a new RoutedEventArgs. SEARCH only moves keyboard focus to the search
 * input.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E000_000_MstMainteCommand : ICommand
    {

        /// <summary>
        /// Each value selects one branch of Execute. A value added here without its own case falls
        /// to default and does nothing.
        /// </summary>
        public enum MstCommand
        {
            SAVE,
            SEARCH,
            UNDO,
            REDO
        }

        private View.E000_BaseMasterMaintenance mstBaseWindow { get; set; }

        private MstCommand myCommand { get; set; }



        //コンストラクタ
        public E000_000_MstMainteCommand(View.E000_BaseMasterMaintenance win, MstCommand _request)
        {
            mstBaseWindow = win;
            myCommand = _request;
        }
        #region ICommand メンバ

        /// <summary>
        /// コマンド有効無効イベント引数
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // The command is always enabled, so any check on whether saving, undo or redo is
            // possible must be made inside the window's handlers.
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            switch (myCommand)
            {
                case MstCommand.SAVE:
                    // The handler is called directly rather than through routed-event dispatch.
                    // Whatever it reads from its arguments sees the save button as sender and a
                    // RoutedEventArgs whose RoutedEvent is null.
                    mstBaseWindow.save_Click(mstBaseWindow.save, new RoutedEventArgs());
                    break;

                case MstCommand.SEARCH:
                    mstBaseWindow.searchInput.Focus();
                    break;

                case MstCommand.UNDO:
                    mstBaseWindow.undo_Click(mstBaseWindow.undo, new RoutedEventArgs());
                    break;

                case MstCommand.REDO:
                    mstBaseWindow.redo_Click(mstBaseWindow.redo, new RoutedEventArgs());
                    break;

                default:
                    break;
            }

        }


        #endregion
    }
}
