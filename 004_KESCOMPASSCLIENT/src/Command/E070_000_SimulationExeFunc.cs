/*
 * Starts a simulation for the estimate window's active panel. If the panel's SimulationFunc is
 * GROUP, Execute awaits the group simulation and ignores the parameter. Otherwise it casts the
 * parameter to EXECUTE_FUNC and, for DISPLAY or EXECUTE, awaits the condition-setting window with
 * JOKEN_SETEI_FUNC.SIMULATION and that value. Being async void, any exception is raised on the
 * captured synchronization context rather than returned to the caller.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// シンプルシミュレーション画面のコマンドです。
    /// </summary>
    class E070_000_SimulationExeFunc : ICommand
    {
        #region コマンド実行可否チェック

        /// <summary>
        /// 入力画面
        /// </summary>
        private View.E010_010_InputMitsumori _win;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">入力画面</param>
        public E070_000_SimulationExeFunc(View.E010_010_InputMitsumori win)
        {
            _win = win;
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
        /// シンプルシミュレーションを実行するかの判定
        /// </summary>
        /// <param name="parameter">シミュレーション種別</param>
        /// <returns>false：非活性、true：活性</returns>
        public bool CanExecute(object parameter)
        {
            // 物件を開いていないとき
            if (_win.ActivePanel == null) return false;

            // The parameter is not examined here; Execute only casts it outside GROUP mode.
            return true;
        }

        #endregion コマンド実行可否チェック

        #region コマンド実行処理

        /// <summary>
        /// シンプルシミュレーションを実行する
        /// </summary>
        /// <param name="parameter">シミュレーション種別</param>
        public async void Execute(object parameter)
        {
            #region グループシミュレーション実行
            if (_win.ActivePanel.SimulationFunc == SIMILATION_FUNC.GROUP)
            {
                await _win.ActivePanel.SimulationControl.executeGroupSimulationAsync(true);
                return;
            }
            #endregion グループシミュレーション実行

            // Any EXECUTE_FUNC value other than DISPLAY and EXECUTE matches no case and does
            // nothing.
            EXECUTE_FUNC executeFunc = (EXECUTE_FUNC)parameter;

            #region シンプルシミュレーション条件設定状態切替
            switch (executeFunc)
            {
                case EXECUTE_FUNC.DISPLAY:
                    // Both cases make the same call and differ only in the executeFunc value
                    // passed on.
                    await _win.ActivePanel.ShowSimulationJokenSeteiWindow(JOKEN_SETEI_FUNC.SIMULATION, executeFunc);
                    break;

                case EXECUTE_FUNC.EXECUTE:
                    await _win.ActivePanel.ShowSimulationJokenSeteiWindow(JOKEN_SETEI_FUNC.SIMULATION, executeFunc);
                    break;
            }
            #endregion シンプルシミュレーション条件設定状態切替
        }

        #endregion コマンド実行処理

    }
}
