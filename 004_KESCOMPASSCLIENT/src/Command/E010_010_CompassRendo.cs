/*
 * Handles the TANI and BIKO linkage toggle buttons. Execute reads the current IsTaniRendo or
 * IsBikoRendo flag, rewrites the matching button caption from it, and then refreshes header
 * emphasis through setTaniBikoHeaderFontWeight. CanExecute blocks the command while the panel is
 * disabled or its tree is changing, while a MEISAI panel is still reading asynchronously, or while
 * the all-panel pass has not finished.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 外部連動処理
    /// </summary>
    public class E010_010_CompassRendo : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }

        public E010_010_CompassRendo(View.E010_010_InputMitsumori win)
        { 
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The parameter must be non-null because Execute casts it to RENDO; the async-read check
        /// applies only to panels whose DataKbn is MEISAI.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var panel = this.Win.ActivePanel; 
            if (panel == null)
            { 
                return false; 
            }
            if (!panel.IsEnabled ||
                parameter == null ||
                panel.IsTreeChanging)
            {
                return false;
            }
            // 読込中は不可
            if (panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && panel.IsAsyncReadProcessing())
            {
                return false;
            }
            // 全体体積再計算中は不可
            if (Win.MitViewModel.IsAllPanelAsyncViewAfter == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 連動
        /// </summary>
        /// <param name="parameter">連動の種類</param>
        public async void Execute(object parameter)
        {
            // Values other than TANI and BIKO match no case and leave captions and flags
            // unchanged.
            switch ((Model.E010_MitsumoriCommon.RENDO)parameter)
            {
                // 単位情報外部連動処理
                case Model.E010_MitsumoriCommon.RENDO.TANI:
                    // For example, with IsTaniRendo true the caption becomes TXT_TANI_RENDO
                    // followed by TXT_ON; when it is false, TXT_OFF is used and the flag is
                    // written false again. Header emphasis is refreshed after the caption in both
                    // branches.
                    if (Win.MitViewModel.IsTaniRendo)
                    {
                        Win.MitViewModel.BtnTaniRendo = Display.TXT_TANI_RENDO + Display.TXT_ON;
                    }
                    else
                    {
                        // オフ状態に切り替え
                        Win.MitViewModel.BtnTaniRendo = Display.TXT_TANI_RENDO + Display.TXT_OFF; 
                        // 他スプレッドの管理情報もオフにしておく
                        Win.MitViewModel.IsTaniRendo = false;
                    }
                    // 標準貼付スプレードで未設定項目の確認 
                    Win.setTaniBikoHeaderFontWeight();
                    break;
                // 備考外部連動処理
                case Model.E010_MitsumoriCommon.RENDO.BIKO:
                    // Follows the same pattern as TANI, using the BIKO caption and flag.
                    if (Win.MitViewModel.IsBikoRendo)
                    {
                        Win.MitViewModel.BtnBikoRendo = Display.TXT_BIKO_RENDO + Display.TXT_ON;
                    }
                    else
                    {
                        // オフ状態に切り替え
                        Win.MitViewModel.BtnBikoRendo = Display.TXT_BIKO_RENDO + Display.TXT_OFF; 
                        // 他スプレッドの管理情報もオフにしておく
                        Win.MitViewModel.IsBikoRendo = false;
                    }
                    // 標準貼付スプレードで未設定項目の確認 
                    Win.setTaniBikoHeaderFontWeight();
                    break;
            }
        }
    }
}
