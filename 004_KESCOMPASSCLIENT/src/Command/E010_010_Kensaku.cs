/*
 * Opens the Kensaku window for the window's active panel, passing an integer mode taken from the
 * command parameter. The command is disabled when there is no active panel, when the panel is
 * disabled or its tree is changing, or when spreadMeisho is visible. Mode 1 also requires the
 * panel's CanEdit.
 */
namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_Kensaku : System.Windows.Input.ICommand
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <param name="win"></param>
        public E010_010_Kensaku(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// Forwarding to RequerySuggested means nothing here raises the event; WPF re-runs
        /// CanExecute after its own input and focus events.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        /// <param name="parameter"></param>
        public bool CanExecute(object parameter)
        {
            if (this.Win.ActivePanel == null)
            {
                return false;
            }
            if (!this.Win.ActivePanel.IsEnabled || this.Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }
            if (this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                return false;
            }

            // A null parameter disables the command, and any non-null parameter must be a boxed
            // int because it is unboxed below.
            if (parameter == null)
                return false;

            int mode = (int)parameter;

            // Only mode 1 checks CanEdit, so a parameter of 2 on a read-only panel still returns
            // true.
            switch (mode)
            {
                case 1:
                    if (!this.Win.ActivePanel.CanEdit)
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            int searchType = (int)parameter;

            await this.Win.ShowKensakuWindowAsync(this.Win.ActivePanel, searchType);
        }
    }
}
