/*
 * Starts the VE project search from one of two windows, chosen by the constructor used: the
 * project-property window or the estimate-input window. Each constructor sets only one field, so
 * the null checks in CanExecute and Execute select the window that built the instance. From the
 * project window the command is enabled only when its display state allows TYPE_VE_SEARCH and
 * exactly one row is selected in bukenSpread. From the estimate window it is always enabled.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// コマンドクラス
    /// </summary>
    public class C140_010_VEAnkenSearchExec : ICommand
    {
        private C010_010_ProjectBuken C010 { get; set; }
        private E010_010_InputMitsumori E010 { get; set; }

        //コンストラクタ
        public C140_010_VEAnkenSearchExec(View.C010_010_ProjectBuken win)
        {
            C010 = win;
        }
        public C140_010_VEAnkenSearchExec(View.E010_010_InputMitsumori win)
        {
            E010 = win;
        }

        #region ICommand メンバ

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            if (C010 != null && E010 == null)
            {

                if (C010.judgeDispState(View.C010_010_ProjectBuken.EXEC_TYPE.TYPE_VE_SEARCH) == false)
                {
                    return false;
                }

                if (C010.bukenSpread.SelectedItems.Count == 1)
                {
                    return true;
                }
                else
                    return false;
            }

            return true;

        }

        //CLSロジック追加
        public async void Execute(object parameter)
        {
            //セルの処理を実行
         
            if (C010 != null && E010 == null)
            {
                // This call is not awaited, whereas the estimate window's veAnkenExecute below is.
                C010.veAnkenExecute();
            }
            else
            {
               await E010.veAnkenExecute();
            }
        }
        #endregion
    }
}
