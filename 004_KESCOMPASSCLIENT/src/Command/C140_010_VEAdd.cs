/*
 * Adds a VE project-information entry. The view model and search window are captured at
 * construction, and Execute hands the captured VmVeAnkenInfo to the window's asynchronous
 * VEAddExecute; the command is always enabled.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;


namespace K_ESCOMPASS_CLIENT.Command
{
    public class C140_010_VEAdd : ICommand
    {
        private VmVeAnkenInfo VeInfo { get; set; }

        private C140_VE_Search C140 { get; set; }

        //コンストラクタ
        public C140_010_VEAdd(VmVeAnkenInfo prm, C140_VE_Search win)
        {
            VeInfo = prm;
            C140 = win;
        }
        #region ICommand メンバ

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The parameter is not read, because the record acted on is fixed when the command is
        /// created.
        /// </summary>
        public async void Execute(object parameter)
        {
        
            //VE案件情報の追加処理を実行
            await C140.VEAddExecute(VeInfo);
          
        }
        #endregion
    }
}
