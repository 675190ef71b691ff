/*
 * Decides whether the command is available from the window's active panel, and WPF re-runs that
 * decision whenever CommandManager raises RequerySuggested. A missing panel makes the command
 * unavailable. A panel that cannot be edited also makes it unavailable, and in that case
 * CanExecute clears five IsBuzaiUpdate flags on the view model as a side effect. An editable panel
 * is refused only when the spreadMeisho grid is hidden and the data kind is UCHIWAKE.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>補材代ボタンクリック処理の定義</summary>
    public class E010_010_BuzaiButton : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_BuzaiButton(E010_010_InputMitsumori win)
        {
            // Every later check reads ActivePanel and MitViewModel through this reference, so it
            // must be set before WPF first queries the command.
            Win = win;
        }

        /// <summary>
        /// 条件によって、コマンドを無効化するとき
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute by itself
            // after input and focus changes, because the command never raises the event on its
            // own.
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
            var panelView = Win.ActivePanel;
            if (panelView == null)
            {
                return false;
            }
            if (!panelView.CanEdit)
            {
                // CanExecute runs on every requery, so each check on a non-editable panel resets
                // all five flags to false again.
                Win.MitViewModel.IsBuzaiUpdate1 = false;
                Win.MitViewModel.IsBuzaiUpdate2 = false;
                Win.MitViewModel.IsBuzaiUpdate3 = false;
                Win.MitViewModel.IsBuzaiUpdate4 = false;
                Win.MitViewModel.IsBuzaiUpdate5 = false;
                return false;
            }
            // The data kind matters only while spreadMeisho is hidden. For example, an UCHIWAKE
            // panel with the grid hidden returns false, while the same panel with the grid visible
            // falls through to true.
            if (!panelView.spreadMeisho.IsVisible)   //明書は受け取らない
            {
                DATA_KBN state = panelView.DataKbn;

                switch (state)
                {
                    //内訳はフリー見積書・一式用見積書のみ使用可能
                    case DATA_KBN.UCHIWAKE:
                        return false;
                }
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
