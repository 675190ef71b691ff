/*
 * Toggles automatic calculation on the estimate-input window's active panel and copies the new
 * setting into MitViewModel.IsAutoCalc. Turning it on also awaits the panel's
 * RenewCurrentNodeAsync, while turning it off does nothing further.
 */
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_AutoCalc : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }

        // コンストラクタ
        public E010_010_AutoCalc(View.E010_010_InputMitsumori win)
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
            var activePanel = Win.ActivePanel;
            // 起動時はnull
            if (activePanel == null)
            {
                return false;
            }

            // 表示されていないなら、実行不可
            if (activePanel.IsEnabled == false || activePanel.CanEdit == false || activePanel.IsTreeChanging)
            {
                return false;
            }

            // 内訳の場合は押されたら制御を抜ける
            var dataKbn = activePanel.DataKbn;
            if (dataKbn == DATA_KBN.UCHIWAKE)
            {
                return false;
            }

            return true;
        }

        //Command[CStd:MITSUMORI_ZENKOKU]
        async public void Execute(object parameter)
        {
            Win.ActivePanel.MitsumoriCalc.AutoCalc = !Win.ActivePanel.MitsumoriCalc.AutoCalc;
            // The view-model flag is set right after the toggle, so bindings on IsAutoCalc show
            // the panel's new state.
            Win.MitViewModel.IsAutoCalc = Win.ActivePanel.MitsumoriCalc.AutoCalc;

            if (Win.ActivePanel.MitsumoriCalc.AutoCalc == true)
            {
                await Win.ActivePanel.RenewCurrentNodeAsync();
            }
        }
    }
}
