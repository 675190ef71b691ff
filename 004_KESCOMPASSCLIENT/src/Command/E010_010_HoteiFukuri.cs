/*
 * Saves the active panel's estimate data and, only when that save reports success, opens the
 * N020_010_SelectCalc dialog as a modal child of the estimate window. The dialog receives the
 * panel's ProjectBukenInf and a name list built from the window's MitsumoriInitData. CanExecute
 * enables the command only for an existing panel that is enabled and not changing its tree.
 */
using System;
using System.Windows.Input;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 見積書入力 法定福利費作成コマンドクラス
    /// 
    /// </summary>
    class E010_010_HoteiFukuri : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_HoteiFukuri(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可否判定
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>実行可：true/不可：false</returns>
        public bool CanExecute(object parameter)
        {
            // TAB内部未取得
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // デフォルトのロジック
            if (!Win.ActivePanel.IsEnabled || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 実行可否状態変更本体
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // CommandManager経由で主にGUIから呼ばれる
            add { CommandManager.RequerySuggested += value; }
            // Forwarding handlers to CommandManager.RequerySuggested lets WPF re-run CanExecute on
            // its own triggers, or after CommandManager.InvalidateRequerySuggested. This class
            // never raises the event itself.
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 法定福利費作成コマンド実行処理
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public async void Execute(object parameter)
        {
            // 自動保存メッセージ表示なし 
            if (await Win.ActivePanel.SaveMitsumoriDataAsync())
            {
                // ActivePanel is used without a null check, so this path relies on Execute running
                // only after CanExecute returned true.
                UdtIOProjectBukenInf projectBukenInf = Win.ActivePanel.ProjectBukenInf;
                N020_010_SelectCalc n020_010_SelectCalc = new N020_010_SelectCalc(projectBukenInf, HanyoNameUtility.GetHanyoNameList(Win.MitsumoriInitData.HanyoNameList, 1, false));
                n020_010_SelectCalc.Owner = Win;
                // Owner is set before ShowDialog so the dialog belongs to the estimate window.
                // ShowDialog blocks here until the dialog closes.
                n020_010_SelectCalc.ShowDialog();
            }
        }
    }
}
