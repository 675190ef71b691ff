using System;
using System.Windows.Input;
using System.Windows;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>画面切り替え</summary>
    class E010_010_GyoushabetsuFunc : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_GyoushabetsuFunc(E010_010_InputMitsumori win)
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
            // Only a GYOUSHABETSU_FUNC parameter enables the command.
            if (parameter == null || !(parameter is GYOUSHABETSU_FUNC))
                return false;
            if (Win.ActivePanel == null)
                return false;
            // Already in the per-contractor mode, the switch is always allowed so the user can
            // leave it.
            if (Win.ActivePanel.ShoriMode == SHORI_MODE.GYOUSHABETSU)
            {
                return true;
            }

            // Read-only, disabled or tree-changing panels return false here, so the checks below
            // apply only to enabled, editable panels not changing the tree.
            if (Win.ActivePanel.IsReadOnly || !Win.ActivePanel.IsEnabled || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            // An enabled panel that is not editable is rejected.
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
                return false;


            
            var value = (GYOUSHABETSU_FUNC)parameter;
            switch (value)
            {
                case GYOUSHABETSU_FUNC.TRANSITION:
                    if (Win.ActivePanel.IsReadOnly)
                    {
                        return false;
                    }
                    break;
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
            var value = (GYOUSHABETSU_FUNC)parameter;
            switch (value)
            {
                case GYOUSHABETSU_FUNC.TRANSITION:
                    // Focus goes back to the window after the switch so keyboard commands keep
                    // working.
                    await Win.ActivePanel.ChangeGyoushabetsuAsync();
                    Win.Focus();
                    break;
            }
        }


    }
}
