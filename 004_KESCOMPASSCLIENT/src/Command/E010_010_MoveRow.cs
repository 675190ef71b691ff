/*
 * Moves the selected rows in the direction given by a CONTROL_KBN parameter. The target grid is
 * spreadMeisho when it is visible, otherwise Spread. The command is enabled only when that grid
 * has a selection whose first range covers whole rows. Enabled, CanEdit and tree-changing states
 * are not checked. Only the Spread path initialises undo before moving, and it passes false to
 * MoveRow.
 */
namespace K_ESCOMPASS_CLIENT.Command
{

    /// <summary>
    /// 行移動
    /// </summary>
    public class E010_010_MoveRow : System.Windows.Input.ICommand
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <param name="win"></param>
        public E010_010_MoveRow(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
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
            if(this.Win.ActivePanel == null)
            {
                return false;
            }
            if (this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // The count check comes before indexing [0], so an empty selection disables the
                // command instead of throwing.
                if (this.Win.ActivePanel.spreadMeisho.SelectedRanges.Count == 0)
                {
                    return false;
                }

                // Only the first entry in SelectedRanges is inspected; any further ranges do not
                // affect the result.
                var srange = this.Win.ActivePanel.spreadMeisho.SelectedRanges[0].RangeType;
                if (srange != GrapeCity.Windows.SpreadGrid.CellRangeType.Rows)
                {
                    return false;
                }
            }
            else
            {
                if (this.Win.ActivePanel.Spread.SelectedRanges.Count == 0)
                {
                    return false;
                }

                // This repeats the spreadMeisho rule for Spread: the command needs a selection
                // whose first range is of type Rows.
                var range = this.Win.ActivePanel.Spread.SelectedRanges[0];
                if(range.RangeType != GrapeCity.Windows.SpreadGrid.CellRangeType.Rows)
                {
                    return false;
                }
            }

            return true;
        }

        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            if (this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // The parameter is unboxed to CONTROL_KBN, and this path moves rows in
                // spreadMeisho without calling InitUndo.
                this.Win.ActivePanel.MoveRowSpreadMeisai((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CONTROL_KBN)parameter);
            }
            else
            {
                // 更新前のParent要素を設定
                // MoveRowで異動が掛かるので、先に初期化を掛ける
                this.Win.ActivePanel.InitUndo();

                this.Win.ActivePanel.MoveRow((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CONTROL_KBN)parameter, false);
            }
        }
    }
}
