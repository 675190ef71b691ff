/*
 * Command that opens the item-settings window for the active panel of the estimate window. The
 * parameter is an int that is passed to ShowKomokuSeteiWindowAsync as the item category.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT.Command
{
    class E010_010_KomokuSetei : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_KomokuSetei(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Unlike the edit commands, this does not check CanEdit. It needs an active, enabled panel
        /// that is not changing its tree, and a non-null parameter.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (Win.ActivePanel.IsEnabled == false || Win.ActivePanel.IsTreeChanging == true)
            {
                return false;
            }

            if (parameter == null)
            {
                return false;
            }

            // The cast requires the parameter to be a boxed int.
            int data = (int)parameter;

            return true;
        }

        public async void Execute(object parameter)
        {
            int kmkKbn = (int)parameter;

            bool result = await Win.ShowKomokuSeteiWindowAsync(Win.ActivePanel, kmkKbn);
        }
    }
}
