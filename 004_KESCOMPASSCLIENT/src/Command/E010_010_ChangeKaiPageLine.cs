/*
 * Toggles the page-break line display of the estimate window's active panel according to the view
 * model's IsCheckKaiPageLine flag. With the flag set, Execute awaits the panel's print
 * initialization, appends the ON text to the button label, redraws the spread design and, in
 * NORMAL mode only, refreshes the page-break status. With the flag cleared, it appends the OFF
 * text, redraws and empties the status label. CanExecute needs only an active panel, and requery
 * is left to WPF's CommandManager.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 改ページ位置表示切替コマンド
    /// </summary>
    public class E010_010_ChangeKaiPageLine : ICommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">入力画面</param>
        public E010_010_ChangeKaiPageLine(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// 見積画面
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }


        /// <summary>
        /// 状態チェック処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // Execute dereferences ActivePanel without its own check, so this guard is what keeps
            // the command from running with no panel open.
            if (Win.ActivePanel == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// コマンド実行可能状態が変更された時に発生するイベント
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Hooking RequerySuggested makes WPF re-run CanExecute on its own input and focus
            // events, so the command never raises this event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 改ページ位置表示を切り替える
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        public async void Execute(object parameter)
        {
            //改ページ位置切り替え
            if (Win.MitViewModel.IsCheckKaiPageLine)
            {
                //印刷情報の初期化に成功した場合のみ実行する
                if (!await Win.ActivePanel.InitWinPrint())
                {
                    // A failed initialization returns before the label, spread design or status
                    // are touched.
                    return;
                }

                Win.MitViewModel.BtnKaiPageLine = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KAIPAGE_LINE + K_ESCOMPASS_CLIENT.Resource.Display.TXT_ON;
                Win.ActivePanel.SetSpreadDesign();

                // Modes other than NORMAL get the new label and design but no status update.
                switch (Win.ActivePanel.ShoriMode)
                {
                    // 見積
                    case SHORI_MODE.NORMAL:
                        Win.ActivePanel.SetStatusKaiPage(Win.ActivePanel.Spread);
                        break;
                }
            }
            else
            {
                Win.MitViewModel.BtnKaiPageLine = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KAIPAGE_LINE + K_ESCOMPASS_CLIENT.Resource.Display.TXT_OFF;

                Win.ActivePanel.SetSpreadDesign();
                // With the display off, no page-break status text is left showing.
                Win.statusKaiPage.Content = string.Empty;
            }
        }
    }
}
