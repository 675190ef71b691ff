/*
 * Saves the active estimate panel by overwriting it and, once that succeeds, opens a modal dialog
 * that outputs the panel's project property list in the mode given as the command parameter.
 * CanExecute admits only parameters that read as integers, and only panels that are enabled, not
 * changing their tree, and in one of three processing modes. Execute parses the same parameter
 * again with int.Parse and depends on that earlier check.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SymetecSystem.Framework.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 物件へ出力
    /// </summary>
    class E010_010_DataExport : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_DataExport(E010_010_InputMitsumori win)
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
            if (parameter == null)
            {
                return false;
            }

            int exportMode = 0;
            // Any parameter whose ToString parses as an int qualifies, so a boxed 2 and the string
            // "2" both enable the command.
            if (!int.TryParse(parameter.ToString(), out exportMode))
            {
                return false;
            }

            E010_MitsumoriPanel activePanel = Win.ActivePanel;
            if (activePanel == null)
            {
                return false;
            }

            if (activePanel.IsEnabled == false || activePanel.IsTreeChanging == true)
            {
                return false;
            }

            switch (activePanel.ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    break;
                default:
                    return false;
            }
            
            return true;
        }

        public async void Execute(object parameter)
        {
            E010_MitsumoriPanel activePanel = Win.ActivePanel;

            // The finally block hides the loading mark and re-queries command state even when the
            // save fails and the method returns early.
            try
            {
                // ローディングマークを表示
                Win.ChangeScreenStateOnHighLoadProc(false);
                
                // 上書き保存
                var saveResult = await activePanel.SaveByOverWrite();
                if (saveResult == false) return;
            }
            finally
            {
                // ローディングマークを非表示
                Win.ChangeScreenStateOnHighLoadProc(true);
                // 再評価
                CommandManager.InvalidateRequerySuggested();
            }

            // 出力モードを保持
            int exportMode = int.Parse(parameter.ToString());

            // 編集モードを保持
            int? henshuMode = activePanel.BukenInfo.HAITA_MODE_KBN.Value;

            // 画面起動時に使う物件リストを初期化
            var initList = Win.ActivePanel.ProjectBukenInf;
            // Without a property list no dialog opens, although the save above has already been
            // done.
            if (initList == null) return;

            // 出力画面（H000_010_DataExport）を表示
            var win = new H000_010_DataExport(initList, exportMode, henshuMode);
            win.Owner = Win;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes, and its result is not read.
            win.ShowDialog();
        }
        #endregion
    }

}
