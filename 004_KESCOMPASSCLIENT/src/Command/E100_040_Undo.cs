/*
 * Enables the Undo button of the E100_040_HyoshiSakusei window based on the undo sequence it was
 * given, and forwards the click to the window's Undo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 表紙作成
    /// Undoボタンを押した時
    /// </summary>
    public class E100_040_Undo : ICommand
    {
        private E100_040_HyoshiSakusei win { get; set; }
        /// <summary>
        /// The same sequence reference is kept, so each CanExecute enumerates whatever that object
        /// holds at the time.
        /// </summary>
        private IEnumerable<List<ObservableCollection<DObjHyoshiView>>> undoList { get; set; }

        #region コンストラクタ


        public E100_040_Undo(E100_040_HyoshiSakusei win, IEnumerable<List<ObservableCollection<DObjHyoshiView>>> undoList)
        {
            this.win = win;
            this.undoList = undoList;
        }

        #endregion

        /// <summary>
        /// Enabled exactly when the sequence yields at least one entry; Any stops at the first
        /// element.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            //UNDOリストの中身が入っているなら
            if (undoList.Any() == true)
            {
                return true;
            }

            return false;
        }
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // The undo list is not consulted here; the window's Undo performs the step.
            win.Undo();
        }

    }

}
