/*
 * Moves the active cell in the direction given by a MOVE_KBN parameter. When spreadMeisho is
 * visible, that grid takes precedence: it needs only an active cell, and MoveCellMeisai moves it
 * without initialising undo. Otherwise ShoriMode picks the target. KAMOKUBETSU uses
 * KamokubetsuSpread and KamokuControl, and every other mode uses Spread and the panel's own
 * MoveCell. Unlike the editing commands, this one checks neither CanEdit nor IsTreeChanging.
 */
namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_MoveCell : System.Windows.Input.ICommand
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <param name="win"></param>
        public E010_010_MoveCell(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        /// <param name="parameter"></param>
        public bool CanExecute(object parameter)
        {
            if(this.Win.ActivePanel == null || !this.Win.ActivePanel.IsEnabled)
            {
                return false;
            }

            if(this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                if (this.Win.ActivePanel.spreadMeisho.ActiveCell == null)
                {
                    return false;
                }
                return true;
            }

            GC_CLIENT_CUSTOM.KSpreadGrid spread = null;
            // This selection mirrors the ShoriMode switch in Execute, so the active cell is
            // checked on the same grid that will be moved in.
            switch (this.Win.ActivePanel.ShoriMode)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    spread = this.Win.ActivePanel.KamokubetsuSpread;
                    break;

                default:
                    spread = this.Win.ActivePanel.Spread;
                    break;
            }

            if (spread.ActiveCell == null)
            {
                return false;
            }
            return true;
        }

        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // The parameter must be a boxed MOVE_KBN; it is unboxed before the spreadMeisho check,
            // so both branches receive the same value.
            K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_KBN kbn = (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_KBN)parameter;

            // This branch returns before InitUndo, so cell moves in spreadMeisho leave the undo
            // state as it was.
            if(this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                this.Win.ActivePanel.MoveCellMeisai(kbn);
                return;
            }

            // 更新前のParent要素を設定
            // なお、以下2処理で異動が掛かるので、先に初期化を掛ける
            this.Win.ActivePanel.InitUndo();

            switch (this.Win.ActivePanel.ShoriMode)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    this.Win.ActivePanel.KamokuControl.MoveCell(kbn);
                    break;

                default:
                    this.Win.ActivePanel.MoveCell(kbn);
                    break;
            }
        }
    }
}
