/*
 * Adds a blank detail row to a spread grid bound to a list of monthly detail records, keeps the
 * row-header numbering in step with it, and asks for confirmation before the window closes
 * unsaved. insertRow reads only the first selected range. It inserts the new record into the bound
 * collection and then calls rowHeaderDispChange, which numbers rows within each group. The closing
 * handler depends on closeFlg.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        private void insertRow(GcSpreadGrid spread)
        {
            if (spread.SelectedRanges == null ||
                !spread.SelectedRanges.Any())
            {
                return;
            }

            int selectedRowIndex = spread.SelectedRanges[0].Row;
            int rowCount = spread.SelectedRanges[0].RowCount;

            // Row 0 is rejected because the row above the selection is read for the flag, and rows
            // whose first cell holds the Kokyaku or Seikyusho attribute never get a row inserted
            // at them.
            if (selectedRowIndex < 1 ||
               rowCount == 0 ||
               (spread.Rows[selectedRowIndex].Cells[0].Value ?? string.Empty).ToString() == ((int)ZokuseiKbn.Kokyaku).ToString() ||
               (spread.Rows[selectedRowIndex].Cells[0].Value ?? string.Empty).ToString() == ((int)ZokuseiKbn.Seikyusho).ToString())
            {
                return;
            }
            else
            {
                CellCollection cBeforeCells = spread.Rows[selectedRowIndex - 1].Cells;
                CellCollection cSelectedCell = spread.Rows[selectedRowIndex].Cells;
                // The record is inserted into the ItemsSource collection rather than into the
                // grid's rows.
                ObservableCollection<UdtIOGeppoDetail> listIOGeppoDetail = spread.ItemsSource as ObservableCollection<UdtIOGeppoDetail>;


                UdtIOGeppoDetail udtIOGeppoDetail = new UdtIOGeppoDetail();

                udtIOGeppoDetail.SHITEN_CD = this.udtIOGeppo.SHITEN_CD;
                udtIOGeppoDetail.YEAR = this.udtIOGeppo.YEAR;
                udtIOGeppoDetail.MONTH = this.udtIOGeppo.MONTH;
                udtIOGeppoDetail.ZOKUSEI = ((int)ZokuseiKbn.MukeCompni).ToString();
                udtIOGeppoDetail.KANKOKI_KBN = (int)cSelectedCell[(int)IOGeppoDetailClmInx.KANKOKI_KBN].Value;
                // JOTYU_FLG is set to false when column 7 is false in both the row above and the
                // selected row, and to true when it is true in both. When the two differ, the
                // record keeps whatever value it was created with.
                if (!(bool)cBeforeCells[7].Value &&
                    !(bool)cSelectedCell[7].Value)
                {
                    udtIOGeppoDetail.JOTYU_FLG = false;
                }
                else if ((bool)cBeforeCells[7].Value &&
                    (bool)cSelectedCell[7].Value)
                {
                    udtIOGeppoDetail.JOTYU_FLG = true;
                }

                // Inserting at the selected index places the new record above the selected row, so
                // a selection at row 3 puts the new record at index 3 and moves the old row to
                // index 4.
                listIOGeppoDetail.Insert(selectedRowIndex, udtIOGeppoDetail);
                this.rowHeaderDispChange(spread);
            }
        }

        /// <summary>
        /// 行ヘッダー表示変更
        /// </summary>
        /// <param name="spread">対象スプレッド</param>
        private void rowHeaderDispChange(GcSpreadGrid spread)
        {
            // Rows with a null first cell, or one equal to MukeCompni, are numbered, while any
            // other row gets an empty header and restarts the count. For example, Kokyaku, Muke,
            // Muke, Seikyusho, Muke gives "", 1, 2, "", 1.
            int dispNum = 1;
            int cnt = 0;

            foreach (var item in spread.Rows)
            {
                if (item.Cells[0].Value != null)
                {
                    // A non-string value turns into null through as string, so it is treated as a
                    // group row.
                    if (item.Cells[0].Value as string != ((int)ZokuseiKbn.MukeCompni).ToString())
                    {
                        (spread.RowHeader[cnt, (int)CmnGrdClmInx.ID]).Value = string.Empty;
                        dispNum = 1;
                        cnt++;
                        continue;
                    }
                }

                (spread.RowHeader[cnt, (int)CmnGrdClmInx.ID]).Value = dispNum;
                dispNum++;
                cnt++;
            }
        }

        /// <summary>
        /// この画面を閉じた際に呼び出されます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">System.ComponentModel.CancelEventArgs</param>
        private void C160_020_Closing(object sender, CancelEventArgs e)
        {
            // OK sets DialogResult and lets the window close, while Cancel stops the close.
            if(!this.closeFlg)
            {
                MessageBoxResult result = MessageBox.Show("保存せずに閉じます。よろしいですか？",
                        Resource.Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);

                if (result == MessageBoxResult.OK)
                {
                    this.DialogResult = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
