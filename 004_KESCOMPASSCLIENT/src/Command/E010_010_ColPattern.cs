using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>表示列形式変更</summary>
    public class E010_010_ColPattern : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_ColPattern(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// 条件によって、コマンドを無効化するとき
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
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
            // Column layout cannot change while the name-sheet grid is visible.
            if (panelView.spreadMeisho.IsVisible)
            {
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
            // 表示列パターン一覧表示（登録処理はスレッドプールから呼ぶので画面のスレッドで開く）
            await Win.Dispatcher.InvokeAsync(() => Win.buttonColumnPattern_changeAsync(Win, null));
        }
    }
}
