/*
 * Lets the user recolor a spread-grid column header. A click in the column header area opens a
 * color dialog, paints the chosen ARGB color onto that header cell and stores the same value in
 * the matching detail row of the grid's VmBukenSetei data context. Clicks in any other area are
 * ignored.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class C120_010_ChangeColor : ICommand
    {
        /// <summary>
        /// Grid whose header cell is recolored and whose DataContext supplies the detail list.
        /// </summary>
        private GcSpreadGrid _gcSpreadGrid
        {
            get;
            set;
        }
        //行ヘッダーの行インデックス
        private const int ROW_INDEX_COLUMN_HEADER = 0;

        public C120_010_ChangeColor(GcSpreadGrid gcSpreadGrid)
        {
            this._gcSpreadGrid = gcSpreadGrid;
        }

        //CanExecute
        public bool CanExecute(object parameter)
        {
            return true;
        }

        //CanExecuteChangedイベント処理
        public event EventHandler CanExecuteChanged;

        public void OnCanExecuteChanged()
        {
            if (this.CanExecuteChanged != null)
                this.CanExecuteChanged(this, EventArgs.Empty);
        }

        //Execute
        public void Execute(object parameter)
        {
            CellCommandParameter cmdArgs = (CellCommandParameter)parameter;

            if (cmdArgs.Area == SpreadArea.ColumnHeader)
            {
                KColorDialog frm = new KColorDialog();

                //色選択
                System.Windows.Forms.DialogResult dialogRes = frm.ShowDialog();

                // Cancel or any other non-OK result leaves both the header and the stored color
                // unchanged.
                if (dialogRes != System.Windows.Forms.DialogResult.OK) return;

                //色変更
                ((SpreadElement)_gcSpreadGrid.ColumnHeader[ROW_INDEX_COLUMN_HEADER, cmdArgs.CellPosition.Column]).Background = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(frm.ColorARGB));

                //選択した色を保持する。
                VmBukenSetei vmBukenSetei = _gcSpreadGrid.DataContext as VmBukenSetei;
                // Detail rows are matched to columns by position, so a click on column index 3
                // updates the fourth element of BukenSeteiDetailList; the list order must follow
                // the column order.
                UdtIOBukenSeteiDetail udt = vmBukenSetei.BukenSeteiDetailList.ElementAt(cmdArgs.CellPosition.Column);
                // The integer ARGB value is what gets kept with the row data, while the header
                // receives a brush built from that same value by Int2Color.
                udt.GAMEN_BACK_COLOR = frm.ColorARGB;
            }
        }
    }
}
