/*
 * Routes Undo on the estimate window to one of three histories. While spreadMeisho is visible it
 * uses the meisai spread's own undo list, in KAMOKUBETSU mode it uses KamokuControl, and otherwise
 * it uses the panel's general undo. CanExecute and Execute give spreadMeisho visibility priority
 * over the mode in the same order, so the enabled state matches the history that Execute will use.
 */
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// Undo
    /// </summary>
    public class E010_010_Undo : ICommand
    {
        // 親ウインドウ
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_Undo(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        #region ICommand メンバ

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }
            // 明細書モードだったら
            if (Win.ActivePanel.spreadMeisho.IsVisible)  //"明細書"が表示された状態になっている
            {
                // 履歴が0件、現在位置が0、アンドゥリドゥ不可
                if ((Win.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Count == 0) ||
                    (Win.ActivePanel.meisaiUndoRedo.curIdx == 0) ||
                    (Win.ActivePanel.IsUndoRedoEnabled == false))
                {
                    // Example: a history of 3 entries with curIdx 0 is still disabled, because
                    // position 0 leaves nothing to step back to; IsUndoRedoEnabled false also
                    // disables it.
                    return false;
                }
                return true;
            }



            // アンドゥリドゥ対応
            if ((Win.ActivePanel.IsEnabled == false || Win.ActivePanel.IsTreeChanging == true) ||
                (Win.ActivePanel.ShoriMode != SHORI_MODE.KAMOKUBETSU && Win.ActivePanel.CanEdit == false))
            {
                // In KAMOKUBETSU mode CanEdit is not required, but the panel must still be enabled
                // and not changing its tree.
                return false;
            }
            SHORI_MODE mode = Win.ActivePanel.ShoriMode;
            if (mode == SHORI_MODE.KAMOKUBETSU)
            {
                // KamokuControl reports its own undo availability for that mode.
                return Win.ActivePanel.KamokuControl.CanUndo;
            }
            else
            {
                return Win.ActivePanel.CanUndo;
            }
        }

        /// <summary>
        /// コマンド呼び出し
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            SHORI_MODE mode = Win.ActivePanel.ShoriMode;
            // The meisai spread takes precedence over KAMOKUBETSU mode, in the same order
            // CanExecute uses.
            if (mode == SHORI_MODE.KAMOKUBETSU && !Win.ActivePanel.spreadMeisho.IsVisible)
            {
                Win.ActivePanel.KamokuControl.Undo();
            }
            else
            {
                if (Win.ActivePanel.spreadMeisho.IsVisible) //"明細書"が表示された状態になっている
                {
                    Win.ActivePanel.UndoMeisaiSpread();
                }
                else
                {
                    Win.ActivePanel.Undo();
                }
            }
        }

        #endregion
    }
}
