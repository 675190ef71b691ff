/*
 * Routes a grid cell command to the project-property window. The CellCommandParameter's
 * CustomCommandParameter is cast to the window's EXEC_TYPE, which the window checks through
 * judgeDispState to decide enablement and then runs through its asynchronous Execute.
 */
using System;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.View;
using Microsoft.Win32;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using System.Windows;
using System.Security.Cryptography;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class C010_010_ButtonClickMove : ICommand
    {

        private View.C010_010_ProjectBuken C010 { get; set; }

        //コンストラクタ
        public C010_010_ButtonClickMove(View.C010_010_ProjectBuken win)
        {
            C010 = win;
        }
        #region ICommand メンバ

        /// <summary>
        /// Subscribers are forwarded to CommandManager.RequerySuggested, so WPF re-queries
        /// CanExecute on its own input and focus changes rather than on an explicit raise.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A null parameter disables the command before any cast is attempted.
            if (parameter == null) return false;
            var args = (CellCommandParameter)parameter;
            return args != null && C010.judgeDispState((View.C010_010_ProjectBuken.EXEC_TYPE)args.CustomCommandParameter);
        }

        //CLSロジック追加
        public async void Execute(object parameter)
        {
            var args = (CellCommandParameter)parameter;

            //セルの処理を実行
            await C010.Execute((View.C010_010_ProjectBuken.EXEC_TYPE)args.CustomCommandParameter);
        }
        #endregion
    }
}
