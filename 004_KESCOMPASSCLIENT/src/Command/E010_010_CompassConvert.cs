/*
 * Runs the window's CompassConvertAsync with the command parameter cast to COMPASS_CONVERT. It is
 * enabled only while an active panel exists that is enabled, editable and not changing its tree.
 * Focus returns to the window only when the conversion reports success.
 */
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 「コンパス換価」の実行
    /// </summary>
    public class E010_010_CompassConvert : System.Windows.Input.ICommand
    {
        /// <summary>
        /// 親Window
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// 「コンパス換価」を実行するコマンドのコンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_CompassConvert(E010_010_InputMitsumori win)
        {
            this.Win = win;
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
            // With no active panel, the property checks below would have nothing to read, so the
            // command is disabled.
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (Win.ActivePanel.IsEnabled == false || Win.ActivePanel.CanEdit == false || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary> 
        /// <param name="parameter" ></param>
        public async void Execute(object parameter)
        {
            // The parameter is cast directly, so it must be a boxed COMPASS_CONVERT value or a
            // boxed value of its underlying integer type.
            bool ret = await Win.CompassConvertAsync((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COMPASS_CONVERT)parameter);

            // On false, Focus is not called and focus stays wherever the conversion left it.
            if (ret)
            {
                Win.Focus();
            }
        }
    }
}
