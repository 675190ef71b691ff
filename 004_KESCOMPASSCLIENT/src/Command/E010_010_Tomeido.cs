/*
 * Changes the tree's display opacity on the estimate window; the command is enabled only when the
 * active panel reports IsFloatingFlg.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 表示透明度
    /// </summary>
    public class E010_010_Tomeido : ICommand
    {
        // 親ウインドウ
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_Tomeido(E010_010_InputMitsumori win)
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
            // With no active panel the command is disabled; otherwise the panel's floating flag
            // alone decides.
            if (Win.ActivePanel == null)
            {
                return false;
            }

            return Win.ActivePanel.IsFloatingFlg;
        }

        /// <summary>
        /// 表示透明度の表示を変更する
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // The parameter is ignored; the window's ChangeOpacityTree does all the work.
            Win.ChangeOpacityTree();
        }

        #endregion
    }
}
