/*
 * Decides whether the command is available from the window's active panel, and WPF re-runs that
 * decision on every RequerySuggested. A missing panel makes the command unavailable. A panel that
 * cannot be edited also makes it unavailable, and in that case CanExecute resets IsGaibuEdit and
 * the BtnGaibuLock caption on the view model.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>外部編集ボタンクリック処理の定義</summary>
    public class E010_010_GaibuEdit : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_GaibuEdit(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// 条件によって、コマンドを無効化するとき
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute by itself
            // after input and focus changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 処理を実行できるかどうかを判定します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        /// <returns>メソッドが true を返した場合、このコマンドを実行できます。false の場合、このコマンドを実行できません。</returns>
        public bool CanExecute(object parameter)
        {
            E010_MitsumoriPanel panelView = Win.ActivePanel;
            if (panelView == null)
            {
                return false;
            }
            if (!panelView.CanEdit)
            {
                // CanExecute runs on every requery, so a non-editable panel keeps forcing
                // IsGaibuEdit to false.
                Win.MitViewModel.IsGaibuEdit = false;
                // The button caption is rebuilt from Display.BTN_GAIBU_LOCK_OFF through
                // CaptionChangeUtility each time this branch runs.
                Win.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Display.BTN_GAIBU_LOCK_OFF);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 処理を実行します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        public async void Execute(object parameter)
        {
        }
    }
}
