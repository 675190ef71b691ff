/*
 * Clears cells in the window's active panel as one undoable operation, enabled only while that
 * panel exists, is enabled, is editable and is not changing its tree. Execute brackets the awaited
 * ClearCell call with the panel's IsPasteOrClear flag. It then records an undo step only when the
 * calculation object reports an update, and finally gives focus back to Spread.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// クリア処理を実行するコマンド
    /// </summary>
    public class E010_010_ClearCell : ICommand
    {
        /// <summary>
        /// 親Window
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クリア処理を実行するコマンドのコンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_ClearCell(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 呼び出し可能状態が変化した時に発生
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// コマンドの呼び出し可能状態を返します。
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <returns>コマンドの呼び出し可能状態</returns>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (Win.ActivePanel.IsEnabled == false || Win.ActivePanel.CanEdit == false || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="parameter" ></param>
        public async void Execute(object parameter)
        {
            // Reset first, so the check after the clear sees only updates made by this clear.
            this.Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation = false;

            try
            {
                this.Win.ActivePanel.DataControl.IsPasteOrClear = true;

                await Win.ActivePanel.ClearCell(true, true);
            }
            finally
            {
                // The finally block resets IsPasteOrClear even if ClearCell throws, so the flag
                // never stays set past this call.
                this.Win.ActivePanel.DataControl.IsPasteOrClear = false;
            }

            // If the clear changed nothing, IsUpdateByOneOperation stays false and no undo entry
            // is pushed.
            if (this.Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation)
            {
                this.Win.ActivePanel.PushUndo(true);
            }

            this.Win.ActivePanel.Spread.Focus();
        }
    }
}
