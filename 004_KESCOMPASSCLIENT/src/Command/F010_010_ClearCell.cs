using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// クリア処理を実行するコマンド
    /// </summary>
    public class F010_010_ClearCell : ICommand
    {
        /// <summary>
        /// 親Window
        /// </summary>
        private F010_010_SimulationNew f010 { get; set; }

        /// <summary>
        /// クリア処理を実行するコマンドのコンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public F010_010_ClearCell(F010_010_SimulationNew win)
        {
            // Stores the owning simulation window; every call in this command goes through it.
            this.f010 = win;
        }

        /// <summary>
        /// 呼び出し可能状態が変化した時に発生
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// コマンドの呼び出し可能状態を返します。
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <returns>コマンドの呼び出し可能状態</returns>
        public bool CanExecute(object parameter)
        {
            // The window's canClear flag alone decides this; the parameter is ignored.
            return this.f010.canClear;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="parameter" ></param>
        public async void Execute(object parameter)
        {
            // Not awaited, so the command returns as soon as executeClear does, and the parameter
            // is not used.
            this.f010.executeClear();
        }
    }
}
