/*
 * Calls InitUndo on the estimate-input window's active panel and then runs the window's
 * escArariShisan_Click. The command is enabled only when a panel with an active cell exists. The
 * logged-in shitenCode, once trimmed, must also differ from the HANYO_NM of the first
 * HanyoNameList entry whose CATEGORY_NO is 8810 and whose HANYO_MEISHO_KBN is 0.
 */
using System;
using System.Linq;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_ArariShisan : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }

        //コンストラクタ
        public E010_010_ArariShisan(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }


        // ICommand < member />
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }


        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null) return false;
            if (Win.ActivePanel.Spread.ActiveCell == null) return false;

            var shitenCode = App.Current.loginInfo.shitenCode;
            // Only the login code is trimmed, so trailing spaces in the looked-up name would keep
            // the two values from matching.
            if (shitenCode != null) shitenCode = shitenCode.Trim();
            var buCode = Win.MitsumoriInitData.HanyoNameList
                    .Where(A => A.CATEGORY_NO == 8810 && A.HANYO_MEISHO_KBN == 0)
                    .Select(A => A.HANYO_NM).FirstOrDefault();
            // If no entry matches, buCode is null, and the command is then disabled only when
            // shitenCode is also null.
            if (shitenCode == buCode)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 粗利試算を実行する。
        /// </summary>
        public async void Execute(object parameter)
        {
            Win.ActivePanel.InitUndo();
            Win.escArariShisan_Click();
        }
    }
}
