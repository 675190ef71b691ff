/*
 * Wires the paste button of the F010_010_SimulationNew window to its executePaste method; the
 * command is always enabled and ignores its parameter.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// テンプレート選択画面展開
    /// ペーストボタン押下イベント
    /// </summary>
    public class F010_010_New_Paste : ICommand
    {
        private F010_010_SimulationNew f010
        {
            get;
            set;
        }
        #region コンストラクタ

        /// <summary>
        /// テンプレート選択画面展開
        /// ペーストボタン押下イベント
        /// </summary>
        /// <param name="win">テンプレート選択画面インスタンス</param>
        public F010_010_New_Paste(F010_010_SimulationNew win)
        {
            // The window instance is held for the command's lifetime and used on every execution.
            this.f010 = win;
        }
        #endregion
        #region ICommand メンバ

        /// <summary>
        /// Handlers go to CommandManager.RequerySuggested; since CanExecute is constant, requeries
        /// never change the button state.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }


        ///<summary>
        /// 実行可能かどうか
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// ペーストを実行
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // All paste behaviour lives in the window's executePaste.
            f010.executePaste();
        }
        #endregion
    }
}
