/*
 * Command that recalculates the estimate in the active panel after the user confirms. The screen
 * is put into its high-load state while ReCalcMitsumori runs. A completion message appears only
 * when the recalculation returns true.
 */
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_ReCalc : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_ReCalc(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            var vm = Win.ActivePanel;
            if (vm == null)
            {
                return false;
            }

            // Recalculation is not offered while the panel is showing its spreadMeisho grid.
            if (vm.spreadMeisho.IsVisible == true)
            {
                return false;
            }

            if (vm.IsEnabled == false || vm.CanEdit == false || vm.IsTreeChanging == true)
            {
                return false;
            }

            return true;
        }

        public async void Execute(object parameter)
        {
            // OK is the default button, and any answer other than OK cancels the command.
            if (MessageBox.Show(Win, Message.QE010_017, Display.DLG_QUESTION
                                , MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK) != MessageBoxResult.OK)
            {
                return;
            }

            bool result = false;
            try
            {
                // The screen's high-load state is switched on before the await and switched off in
                // the finally block, so it is restored even if the recalculation throws.
                Win.ChangeScreenStateOnHighLoadProc(false);
                result = await Win.ActivePanel.ReCalcMitsumori();
            }
            finally
            {
                Win.ChangeScreenStateOnHighLoadProc(true);
                // CanExecute depends on the panel's state, so WPF is told to query every command
                // again once the work ends.
                CommandManager.InvalidateRequerySuggested();
            }

            if (result == true)
            {
                MessageBox.Show(Win, Message.IE010_050, Display.DLG_INFORMATION
                                                       , MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
