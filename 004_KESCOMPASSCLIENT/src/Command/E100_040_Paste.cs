/*
 * Forwards the paste button of the E100_040_HyoshiSakusei window to the window's pasteToClipBoard;
 * the command is always enabled.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 表紙作成
    /// ペーストボタンを押した時
    /// </summary>
    public class E100_040_Paste : ICommand
    {
        public E100_040_HyoshiSakusei Win { get; set; }

        /// <summary>
        /// Set in the constructor and changeable later; Execute acts only while it is 0.
        /// </summary>
        public int CopyKbn { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public E100_040_Paste(E100_040_HyoshiSakusei win, int copyKbn)
        {
            Win = win;
            CopyKbn = copyKbn;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // With any CopyKbn other than 0 Execute does nothing; otherwise the command parameter
            // is handed over unchanged.
            if (CopyKbn == 0)
            {
                Win.pasteToClipBoard(parameter);                
            }
        }
    }
}
