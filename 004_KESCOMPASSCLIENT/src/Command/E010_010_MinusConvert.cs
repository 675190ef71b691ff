/*
 * Enables the panel's MinusConvert only when the active panel is enabled, editable and not
 * changing its tree, has an active cell, and has a selection that is not whole rows. The active
 * range must also cover the quantity column for the panel's DataKbn: UCHIWAKE_SU for UCHIWAKE, or
 * MEISAI_SU for MEISAI. Execute initialises undo, then calls MinusConvert. System.Linq supplies
 * the Count() used on the matched columns.
 */
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_MinusConvert : System.Windows.Input.ICommand
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <param name="win"></param>
        public E010_010_MinusConvert(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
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
            var panel = this.Win.ActivePanel;
            if (panel == null)
            {
                return false;
            }
            var spread = panel.Spread;

            if (!panel.IsEnabled || !panel.CanEdit || panel.IsTreeChanging)
            {
                return false;
            }
            if (spread.ActiveCell == null)
            {
                return false;
            }

            var range = spread.SelectedRanges[0];
            // A selection of whole rows disables the command, even when those rows contain the
            // quantity column.
            if(range.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.Rows)
            {
                return false;
            }

            // GetTargetColumnByRange filters this column set down to the named column. On a MEISAI
            // panel where the active range covers only name columns, the count is 0 and the
            // command is disabled.
            var colset = panel.DataControl.GetActiveCellRange(spread);

            string columnName = null;

            switch (panel.DataKbn)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    columnName = "UCHIWAKE_SU";
                    if (panel.GetTargetColumnByRange(spread, colset, columnName).Count() == 0)
                    {
                        return false;
                    }
                    break;

                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    columnName = "MEISAI_SU";
                    if (panel.GetTargetColumnByRange(spread, colset, columnName).Count() == 0)
                    {
                        return false;
                    }
                    break;

                // Any DataKbn other than UCHIWAKE or MEISAI disables the command, because no
                // quantity column is defined for it.
                default:
                    return false;
            }

            return true;
        }

        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // 更新前のParent要素を設定
            this.Win.ActivePanel.InitUndo();

            // Execute does not repeat CanExecute's checks; it relies on WPF invoking it only while
            // the command is enabled.
            this.Win.ActivePanel.MinusConvert();
        }
    }
}
