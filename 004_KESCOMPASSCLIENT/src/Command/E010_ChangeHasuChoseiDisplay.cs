/*
 * Toggles the display of the hasu chosei window for the active panel according to the view model's
 * IsCheckHasuChoseiDisplay flag. When set, it appends the ON text to the button label and hands
 * the spread matching the panel's mode, Spread for NORMAL or ShitaSpread for SHITA_MITSUMORI, to
 * the panel's check method. When cleared, it appends the OFF text and closes HasuWindow_Cell if
 * one exists. CanExecute needs only an active panel.
 */
using System;
using System.Windows;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_ChangeHasuChoseiDisplay : ICommand
    {
        #region プロパティ
        /// <summary>
        /// 見積画面
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">入力画面</param>
        public E010_ChangeHasuChoseiDisplay(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// 状態チェック処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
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
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 各コマンド実行処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        public void Execute(object parameter)
        {
            if (Win.MitViewModel.IsCheckHasuChoseiDisplay)
            {
                Win.MitViewModel.BtnHasuChoseiDisplay = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HASU_CHOSEI_DISPLAY + K_ESCOMPASS_CLIENT.Resource.Display.TXT_ON;
                // Other modes only get the new label; whether the window opens is left to the
                // panel's check methods, not decided here.
                switch (Win.ActivePanel.ShoriMode)
                {
                    //見積の場合
                    case SHORI_MODE.NORMAL:
                        Win.ActivePanel.CheckToShowHasuChoseiWindow(Win.ActivePanel.Spread);
                        break;
                    //工種以下の場合
                    case SHORI_MODE.SHITA_MITSUMORI:
                        Win.ActivePanel.CheckToShowHasuChoseiWindowShita(Win.ActivePanel.ShitaSpread);
                        break;
                }
            }
            else
            {
                Win.MitViewModel.BtnHasuChoseiDisplay = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HASU_CHOSEI_DISPLAY + K_ESCOMPASS_CLIENT.Resource.Display.TXT_OFF;

                // With no window open the property is null and there is nothing to close; the
                // label is still switched off.
                if (Win.ActivePanel.HasuWindow_Cell != null)
                {
                    Win.ActivePanel.HasuWindow_Cell.Close();
                }
            }
        }
    }
}
