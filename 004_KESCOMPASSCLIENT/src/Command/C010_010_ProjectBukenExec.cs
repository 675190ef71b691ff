/*
 * Passes an EXEC_TYPE value to the project-property window, where the value is the command
 * parameter itself rather than being wrapped in a cell parameter; the window decides enablement
 * through judgeDispState and performs the action through its asynchronous Execute.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class C010_010_ProjectBukenExec : ICommand
    {
        private View.C010_010_ProjectBuken C010 { get; set; }

        //コンストラクタ
        public C010_010_ProjectBukenExec(View.C010_010_ProjectBuken win)
        {
            C010 = win;
        }
        #region ICommand メンバ

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            // Without a parameter there is no EXEC_TYPE to check, so the command stays disabled.
            if (parameter == null) return false;

            return C010.judgeDispState((View.C010_010_ProjectBuken.EXEC_TYPE)parameter);
        }

        //CLSロジック追加
        public async void Execute(object parameter)
        {
            await C010.Execute((View.C010_010_ProjectBuken.EXEC_TYPE)parameter);
        }
        #endregion
    }
}
