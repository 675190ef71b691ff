/*
 * Runs KamokuControl.kamokuWarikakeFunc on the active panel when given the WARIKAKE value of
 * KAMOKUBETSU_UPDATE, then returns focus to the estimate window. CanExecute requires a parameter
 * of that enum type and an active panel that is enabled, not read-only and has IsKamokuHaitaOn
 * set. It does not check IsTreeChanging or CanEdit.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    ///  見積書入力 科目別割掛集計更新コマンドクラス
    /// </summary>
    public class E010_010_KamokubetsuUpdate : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_KamokubetsuUpdate(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可否状態変更本体
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // CommandManager経由で主にGUIから呼ばれる
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行可否判定
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>実行可：true/不可：false</returns>
        public bool CanExecute(object parameter)
        {
            // This type test guards the direct cast in Execute, which assumes CanExecute returned
            // true first.
            if (parameter == null || !(parameter is E010_MitsumoriCommon.KAMOKUBETSU_UPDATE))
            {
                return false;
            }
            // TAB内部未取得
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // All three conditions must hold. For example, an enabled, editable panel with
            // IsKamokuHaitaOn off still returns false.
            if (!Win.ActivePanel.IsEnabled || Win.ActivePanel.IsReadOnly || !Win.ActivePanel.IsKamokuHaitaOn)
            {
                return false;
            }

            E010_MitsumoriCommon.KAMOKUBETSU_UPDATE _kbn = (E010_MitsumoriCommon.KAMOKUBETSU_UPDATE)parameter;

            switch (_kbn)
            {
                case E010_MitsumoriCommon.KAMOKUBETSU_UPDATE.WARIKAKE:
                    // メイン画面の参照モードの場合、科目別割掛は非活性にする
                    if (Win.ActivePanel.IsReadOnly) { return false; }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 科目別の割掛集計更新処理実行
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public async void Execute(object parameter)
        {
            E010_MitsumoriCommon.KAMOKUBETSU_UPDATE _kbn = (E010_MitsumoriCommon.KAMOKUBETSU_UPDATE)parameter;

            switch (_kbn)
            {
                case E010_MitsumoriCommon.KAMOKUBETSU_UPDATE.WARIKAKE:
                    // The await keeps Win.Focus from running until the update has completed.
                    // Because Execute is async void, exceptions from it are raised on the UI
                    // synchronization context rather than returned to the caller.
                    await Win.ActivePanel.KamokuControl.kamokuWarikakeFunc();
                    Win.Focus();
                    break;
                // Any other KAMOKUBETSU_UPDATE value does nothing.
                default:
                    break;
            }
        }
    }
}
