/*
 * Gives a K000_BaseMasterMaintenanceKyouryokuGyousha window a shortcut mapping in which the
 * MstCommand passed to the constructor selects save, search, undo or redo, and Execute drives the
 * window's own members. It is always executable, and CanExecuteChanged is tied to
 * CommandManager.RequerySuggested.
 */
using System;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 協力業者マスタメンテナンス画面のショートカットコマンド
    /// </summary>
    public class K000_000_MstMainteKyouryokuGyoushaCommand : ICommand
    {
        private K000_BaseMasterMaintenanceKyouryokuGyousha mstBaseWindow { get; set; }

        private MstCommand myCommand { get; set; }

        public K000_000_MstMainteKyouryokuGyoushaCommand(K000_BaseMasterMaintenanceKyouryokuGyousha win, MstCommand _request)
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
                    // Save, undo and redo call the click handlers directly, passing the button
                    // itself as sender with new RoutedEventArgs, so any checks inside those
                    // handlers apply exactly as they do on a mouse click.
                    mstBaseWindow.save_Click(mstBaseWindow.save, new RoutedEventArgs());
                    break;
                case MstCommand.SEARCH:
                    // Search performs no lookup; it only gives keyboard focus to searchInput.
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
