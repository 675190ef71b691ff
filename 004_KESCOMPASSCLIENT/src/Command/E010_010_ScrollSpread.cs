/*
 * Pages the active panel's grid up or down. CanExecute needs only an enabled active panel. Execute
 * picks the grid that matches the panel's ShoriMode: Spread, ShitaSpread or KamokubetsuSpread. It
 * then runs that grid's built-in MoveUpByPage or MoveDownByPage navigation command according to
 * the MOVE_KBN parameter.
 */
using System;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_ScrollSpread : ICommand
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

        public E010_010_ScrollSpread(View.E010_010_InputMitsumori win)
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
            View.E010_MitsumoriPanel panel = this.Win.ActivePanel;
            if (panel == null) return false;

            // Unlike the editing commands, paging ignores CanEdit and IsTreeChanging, so it also
            // works in read-only panels.
            if (!panel.IsEnabled) return false;

            return true;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid spread = null;

            // The grid that receives the page move depends on the current processing mode, because
            // each mode shows a different grid.
            switch (this.Win.ActivePanel.ShoriMode)
            {
                case SHORI_MODE.NORMAL:
                    spread = this.Win.ActivePanel.Spread;
                    break;

                case SHORI_MODE.SHITA_MITSUMORI:
                    spread = this.Win.ActivePanel.ShitaSpread;
                    break;

                case SHORI_MODE.KAMOKUBETSU:
                    spread = this.Win.ActivePanel.KamokubetsuSpread;
                    break;

            }

            // The parameter is unboxed as MOVE_KBN and also passed on unchanged to the navigation
            // command. Values other than PREV and NEXT do nothing.
            switch ((MOVE_KBN)parameter)
            {
                case MOVE_KBN.PREV: // Page Up
                    spread.NavigationCommands.MoveUpByPage.Execute(parameter);
                    break;

                case MOVE_KBN.NEXT: // Page Down
                    spread.NavigationCommands.MoveDownByPage.Execute(parameter);
                    break;
            }
        }

        #endregion
    }
}
