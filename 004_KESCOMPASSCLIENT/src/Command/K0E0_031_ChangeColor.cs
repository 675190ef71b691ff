/*
 * Lets the user pick a colour for one comment column of a detail grid, and stores it both on the
 * cell and on the bound item. The constructor fixes the grid, the column index to paint and which
 * of two comment colour fields to write. Execute expects a CellCommandParameter and asks for the
 * colour through KColorDialog. It stops without any change at each rejected step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 明細コメントの背景色を変更する
    /// </summary>
    public class K0E0_031_ChangeColor : ICommand
    {
        private GcSpreadGrid _gcSpreadGrid { get; set; }

        private int _meisaiCommentColumnIndex { get; set; }

        private int _meisaiCommentNo { get; set; }

        public K0E0_031_ChangeColor(GcSpreadGrid gcSpreadGrid, int meisaiCommentColumnIndex, int meisaiCommentNo)
        {
            _gcSpreadGrid = gcSpreadGrid;
            _meisaiCommentColumnIndex = meisaiCommentColumnIndex;
            _meisaiCommentNo = meisaiCommentNo;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// A plain event raised only through OnCanExecuteChanged; because CanExecute always returns
        /// true, raising it never changes availability.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void OnCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        public void Execute(object parameter)
        {
            // Any parameter that is not a CellCommandParameter makes this cast throw.
            CellCommandParameter cellParameter = (CellCommandParameter)parameter;
            // Clicks outside the area whose SpreadArea value is 3 are ignored.
            if (cellParameter.Area != (SpreadArea)3)
            {
                return;
            }

            int row = cellParameter.CellPosition.Row;
            // The new-row line is skipped, as is a cancelled dialog below.
            if (row == _gcSpreadGrid.NewRowIndex)
            {
                return;
            }

            KColorDialog colorDialog = new KColorDialog();
            if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            _gcSpreadGrid.Cells[row, _meisaiCommentColumnIndex].Background = new SolidColorBrush(CommonUtility.Int2Color(colorDialog.ColorARGB));

            IEnumerable<UdtMstBuzaiDetail> details = _gcSpreadGrid.ItemsSource as IEnumerable<UdtMstBuzaiDetail>;
            // A _meisaiCommentNo of 1 writes MEISAI_COMMENT_COLOR, and any other value, such as 2
            // or 0, writes MEISAI_COMMENT_COLOR_2. The item is taken by the same row index as the
            // painted cell.
            if (_meisaiCommentNo == 1)
            {
                details.ElementAt(row).MEISAI_COMMENT_COLOR = colorDialog.ColorARGB;
                return;
            }
            details.ElementAt(row).MEISAI_COMMENT_COLOR_2 = colorDialog.ColorARGB;
        }
    }
}
