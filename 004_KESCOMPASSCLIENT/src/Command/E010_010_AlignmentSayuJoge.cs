/*
 * Forwards an alignment request from a command binding to the estimate-input window. The parameter
 * must be a DISP_SAYUJOGE_KBN value, which is cast and passed to the window's AlignmentSayuJoge.
 */
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using System;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_AlignmentSayuJoge : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }

        //コンストラクタ
        public E010_010_AlignmentSayuJoge(View.E010_010_InputMitsumori win)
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
            // The active panel is checked for null before the window's own CanAlignmentSayuJoge
            // test is asked.
            if (Win.ActivePanel == null) return false;
            if (!Win.CanAlignmentSayuJoge()) return false;
            return true;
        }

        //Command[CStd:MITSUMORI_ZENKOKU]
        public void Execute(object parameter)
        {
            // A parameter of any other type makes this cast throw, so bindings must supply a
            // DISP_SAYUJOGE_KBN value.
            Win.AlignmentSayuJoge((DISP_SAYUJOGE_KBN)parameter);
        }
    }
}
