/*
 * WPF command for the estimate window that sets the below-empty-row button caption from the view
 * model's IsShitaEmptyRow flag. CanExecute allows it only when the window's active panel exists,
 * is enabled, is editable and is not mid tree change. WPF re-checks this whenever CommandManager
 * raises RequerySuggested.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// [E010_010] 一つ下に空行を挿入
    /// </summary>
    public class E010_010_ShitaEmptyRow : ICommand
    {
        /// <summary>
        /// [E010_010] 見積書画面
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_ShitaEmptyRow(E010_010_InputMitsumori win)
        {
            // Both CanExecute and Execute read through this window, so it must be set before WPF
            // queries the command.
            this.Win = win;
        }

        #region ICommandメンバ

        /// <summary>
        /// 変更通知イベント
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers join the global RequerySuggested event, so WPF re-runs CanExecute on its
            // own input and focus changes rather than on an event from this class.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// このコマンドを実行してよいかを判定する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            //編集者でなければ何も処理を行わず戻る
            if (this.Win.ActivePanel == null 
                || !this.Win.ActivePanel.IsEnabled
                || !this.Win.ActivePanel.CanEdit 
                || this.Win.ActivePanel.IsTreeChanging
                )
            {
                // Any one condition disables the command; the null check comes first so the later
                // reads never touch a null panel.
                return false;
            }

            return true;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            //下空白行挿入は編集者でなければボタンが無効化されているので
            //編集可能権限のチェックは行わない
            if (this.Win.MitViewModel.IsShitaEmptyRow)
            {
                // The caption is the shared label text plus the ON suffix; this method only reads
                // the flag and does not change it.
                this.Win.MitViewModel.BtnShitaEmptyRow = Resource.Display.TXT_SHITA_EMPTY_ROW + Resource.Display.TXT_ON;
            }
            else
            {
                this.Win.MitViewModel.BtnShitaEmptyRow = Resource.Display.TXT_SHITA_EMPTY_ROW + Resource.Display.TXT_OFF;
            }
        }

        #endregion
    }
}
