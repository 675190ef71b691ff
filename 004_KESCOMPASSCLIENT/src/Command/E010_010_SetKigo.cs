/*
 * Applies the KIGO_KBN passed as the parameter to the active panel through SetKigo, after
 * preparing undo with InitUndo. CanExecute requires a KIGO_KBN parameter and an enabled, editable
 * panel whose tree is not changing and whose spreadMeisho grid is hidden. It also requires that
 * GetBaseMainViewAll returns at least one row for the main grid.
 */
using System;
using System.Linq;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_SetKigo : ICommand
    {
        #region プロパティ

        public View.E010_010_InputMitsumori Win { get; set; }
        #endregion

        #region イベント

        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }
        #endregion

        #region メソッド

        public E010_010_SetKigo(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可能か判定
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // A null or non-KIGO_KBN parameter disables the command, which guards the cast in
            // Execute.
            if (!(parameter is KIGO_KBN)) return false;

            View.E010_MitsumoriPanel panel = this.Win.ActivePanel;
            if (panel == null) return false;

            GC_CLIENT_CUSTOM.KSpreadGrid spread = panel.Spread;

            // The command is unavailable while the detail-name grid is shown, the same condition
            // that sends saving down its detail path.
            if (panel.spreadMeisho.IsVisible) return false;

            // 参照または不活性または他者編集中の場合
            if (!panel.IsEnabled || !panel.CanEdit || panel.IsTreeChanging) return false;

            // Count() walks the whole sequence returned for the main grid each time WPF re-queries
            // the command. Zero rows disables it.
            int count = panel.DataControl.GetBaseMainViewAll(spread, false, false).Count();

            if (count == 0) return false;

            return true;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // As in the row attribute command, InitUndo is called before the change is made.
            this.Win.ActivePanel.InitUndo();

            this.Win.ActivePanel.SetKigo((KIGO_KBN)parameter);
        }

        #endregion
    }
}
