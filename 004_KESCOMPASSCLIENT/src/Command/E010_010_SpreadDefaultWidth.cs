/*
 * Resets the active panel's spread column widths to defaults after the user confirms. CanExecute
 * needs an enabled panel that is not changing its tree and a true IsAllPanelAsyncViewAfter in the
 * view model. Execute rebuilds SpreadWidthInfo from the DEF_SPREAD_COLUMN and DEF_SPREAD_WIDTH
 * settings. It then either re-lays the meisho spread when that spread is visible, or widens the
 * NAME and TEKIYO_NM entries for 20-character modes and refreshes the spread.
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
    /// <summary>
    /// Holds only the window and reads its active panel at each call, so it always acts on
    /// whichever panel is current.
    /// </summary>
    public class E010_010_SpreadDefaultWidth : ICommand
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
        public E010_010_SpreadDefaultWidth(View.E010_010_InputMitsumori win)
        {
            Win = win;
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
        /// 状態チェック処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            View.E010_MitsumoriPanel ap = Win.ActivePanel;
            if (ap == null)
            {
                return false;
            }

            if (!ap.IsEnabled || ap.IsTreeChanging)
            {
                return false;
            }

            // 一括棒線引き処理中は実行不可
            var isAllPanelAsync = Win.MitViewModel.IsAllPanelAsyncViewAfter;
            if (isAllPanelAsync == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 列幅初期化処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        public void Execute(object parameter)
        {
            var ap = Win.ActivePanel;

            // Cancel is the default button, so pressing Enter or closing the dialog leaves the
            // widths unchanged; only OK continues.
            var res = MessageBox.Show(Win, K_ESCOMPASS_CLIENT.Resource.Message.QE010_024,
                             K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION,
                             MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

            if (res != MessageBoxResult.OK)
            {
                return;
            }
            //初期化
            Win.MitViewModel.SpreadWidthInfo = Win.MakeSpreadWidthInfo(Settings.Default.DEF_SPREAD_COLUMN, Settings.Default.DEF_SPREAD_WIDTH, true);

            //スプレッドで単明表示を出している場合は、単明スプレッドの列を設定する
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // This branch returns before the 20-character widths and RefreshSpread, so neither
                // applies while the meisho spread is shown.
                Win.ActivePanel.setColumnMeishoSpread();
                return;
            }

            //特殊な文字数の場合初期化
            double addMeishoWidth;
            double addTekiyoWidth;
            // Only the value 20 changes a width; the entry is overwritten only if the rebuilt map
            // already has the key, and a missing key is not added.
            if (ap.BukenSetei.MEISHO_MOJISU_KBN == 20)
            {
                addMeishoWidth = Settings.Default.DEF_SPREAD_WIDTH_NAME_20;
                if (Win.MitViewModel.SpreadWidthInfo.ContainsKey("NAME"))
                {
                    Win.MitViewModel.SpreadWidthInfo["NAME"] = addMeishoWidth;
                }
            }

            if (ap.BukenSetei.TEKIYO_MOJISU_KBN == 20)
            {
                addTekiyoWidth = Settings.Default.DEF_SPREAD_WIDTH_TEKIYO_NM_20;
                if (Win.MitViewModel.SpreadWidthInfo.ContainsKey("TEKIYO_NM"))
                {
                    Win.MitViewModel.SpreadWidthInfo["TEKIYO_NM"] = addTekiyoWidth;
                }
            }
            
            // Runs once, after every width entry has its final value.
            ap.RefreshSpread();
        }
    }
}
