/*
 * Asks for a row number in a modal dialog and moves the active panel's spread to that row. The
 * command is enabled only for an existing, enabled panel that is not changing its tree and whose
 * spread has at least one row. Unlike the editing commands it does not require CanEdit.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// セル階層JUMP
    /// </summary>
    public class E010_010_JumpRow : System.Windows.Input.ICommand
    {
        /// <summary>
        /// 本体ウィンドウ
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_JumpRow(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行できるかどうかを返却します
        /// </summary>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            var panel = this.Win.ActivePanel;
            if (panel == null) { return false; }

            // CanEdit is not checked, so jumping also works on a read-only panel.
            if (!panel.IsEnabled || panel.IsTreeChanging) { return false; }

            //スプレッドのレコード存在チェック
            if (panel.Spread.RowCount == 0) { return false; }

            return true;
        }

        /// <summary>
        /// 実行します
        /// </summary>
        public void Execute(object parameter)
        {
            // The dialog's ReturnValue is read only after a confirmed close, and it is passed to
            // JumpSpread as the target row.
            var win = new E010_160_InputRowNumber();
            win.Owner = this.Win;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var dialogResults = win.ShowDialog();

            // A null or false result, meaning the dialog was closed without confirming, leaves the
            // spread where it is.
            if (dialogResults.HasValue && dialogResults.Value)
            {
                //キャレットポイント行をスプレッド行にジャンプする
                this.Win.ActivePanel.JumpSpread(win.ReturnValue);
            }
        }
    }
}
