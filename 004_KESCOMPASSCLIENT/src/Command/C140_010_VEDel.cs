/*
 * Deletes a VE project-information entry. The captured VmVeAnkenInfo is passed to the search
 * window's asynchronous VEDeleteExecute, and the command parameter is not read.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;


namespace K_ESCOMPASS_CLIENT.Command
{
    public class C140_010_VEDel : ICommand
    {
        private VmVeAnkenInfo VeInfo { get; set; }

        private C140_VE_Search C140 { get; set; }

        //コンストラクタ
        public C140_010_VEDel(VmVeAnkenInfo prm, C140_VE_Search win)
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
            // Only a RECVFLG of exactly "0" disables deletion. Any other value, including null or
            // a padded string such as "0 ", leaves the command enabled.
            if (VeInfo.RECVFLG == "0")
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// VE案件情報を削除する。
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            //VE案件情報の削除処理を実行
            await C140.VEDeleteExecute(VeInfo);
        }
        #endregion
    }
}
