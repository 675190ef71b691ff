/*
 * Maps a keyboard shortcut on a K000_BaseMasterMaintenance window to that window's own actions,
 * with the action picked once by the MstCommand value given to the constructor. SAVE, UNDO and
 * REDO reuse the window's button click handlers, while SEARCH only moves focus to the search box.
 * The command is always enabled.
 */
using System;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// マスタメンテナンス画面のショートカットコマンド
    /// </summary>
    public class K000_000_MstMainteCommand : ICommand
    {
        private K000_BaseMasterMaintenance mstBaseWindow { get; set; }

        private MstCommand myCommand { get; set; }

        public K000_000_MstMainteCommand(K000_BaseMasterMaintenance win, MstCommand _request)
        {
            mstBaseWindow = win;
            myCommand = _request;
        }

        public bool CanExecute(object parameter)
        {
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
                    // The handler is called directly with the matching button as sender and fresh
                    // RoutedEventArgs, so the shortcut follows the same code path as a click
                    // without raising a routed event.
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
            }
        }

        public enum MstCommand
        {
            SAVE = 0,
            SEARCH = 1,
            UNDO = 2,
            REDO = 3,
        }
    }
}
