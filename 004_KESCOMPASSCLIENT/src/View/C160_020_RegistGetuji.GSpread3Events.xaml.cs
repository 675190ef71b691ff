/*
 * Event handlers for the second and third completion-period grids of the monthly report window,
 * plus a recalculation of the management grids. Cell edits, Delete, Ctrl+X and pastes each end in
 * geppoDetailCalc for the active or edited row, passing the grid's completion-period value. Pastes
 * then refresh that grid and both K grids. G2Spread_EditFlg and G3Spread_EditFlg link key handling
 * to the paste handlers: a key press arms the flag and the paste handler consumes and clears it.
 * kanriSpreadReCalc reads the item sources of all three G grids and writes a progress ratio into
 * K_spread_2.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        /// <summary>
        /// 変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_2_ClipboardPasted(object sender, EventArgs e)
        {
            // The flag is set elsewhere before a paste, so only a paste armed that way
            // recalculates the active row and refreshes the grids.
            if (G2Spread_EditFlg)
            {
                //月報明細を再計算
                geppoDetailCalc(G_spread_2.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells, G_spread_2.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, ((GcSpreadGrid)sender).ActiveRowIndex, GEPPO_KANKOKI_KBN.第二完工期);

                // 差分再表示
                G_spread_2.RefreshCellValue();
                K_spread_1.RefreshCellValue();
                K_spread_2.RefreshCellValue();
            }

            // The flag is cleared whether or not recalculation ran, so a later paste that nobody
            // armed does nothing.
            G2Spread_EditFlg = false;
        }

        private void G_spread_3_title_LostFocus(object sender, RoutedEventArgs e)
        {
            // 工事名が変更になった場合は
            // 第三完工のG工事レベル2の工事名もあわせて変更する
            UdtIOGeppoDetail row = (G_spread_3.ItemsSource as ObservableCollection<UdtIOGeppoDetail>).Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault();
            // Only the first row whose ZOKUSEI is "2" is renamed, using the title text followed by
            // DAIKEI_KOJI_NM_GOKEI.
            row.KOJI_NM = G_spread_3_title.Text + DAIKEI_KOJI_NM_GOKEI;
        }

        /// <summary>
        /// セル編集終了イベント
        /// 編集された行の月報明細を再計算する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_3_CellEditEnded(object sender, GrapeCity.Windows.SpreadGrid.SpreadCellEditEndedEventArgs e)
        {
            // The row index comes from the event's cell position, not the active row, so the row
            // that was actually edited is recalculated.
            geppoDetailCalc(G_spread_3.Rows[e.CellPosition.Row].Cells, G_spread_3.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, e.CellPosition.Row, GEPPO_KANKOKI_KBN.第三完工期);
        }

        /// <summary>
        /// 第三完工のスプレッドのキー入力処理
        /// Deleteキーを押された場合は入力値をnullにし、月報明細を再計算する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_3_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Every key press clears the flag first, so only a Ctrl+V press that comes just before
            // a paste leaves it armed for G_spread_3_ClipboardPasted.
            G3Spread_EditFlg = false;

            // Deleteキーならnull挿入
            if (e.Key == Key.Delete)
            {
                //編集しているセルがロックされていなかったら削除する
                if (!G_spread_3.Columns.Where(x => x.Name == G_spread_3.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells[((GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault()?.Locked ?? true)
                {
                    // A column lookup that finds no match yields null, and `?? true` turns that
                    // into true, so the cell is still cleared.
                    G_spread_3.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells[((GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                    G3Spread_EditFlg = true;
                    // The paste handler is called directly with the flag set, so the cleared cell
                    // is recalculated and the grids refreshed as after a paste.
                    G_spread_3_ClipboardPasted(sender, null);
                }
                // Returning here stops Delete from reaching the Ctrl handling below.
                return;
            }

            // CtrlVやCtrlXの処理
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // CtrlV処理(貼り付け)
                if (e.Key == Key.V)
                {
                    // Only arms the flag; the grid's own paste then raises ClipboardPasted, which
                    // does the recalculation.
                    G3Spread_EditFlg = true;

                }
                // CtrlX処理(切取り)
                else if (e.Key == Key.X)
                {
                    // Cut clears the cell through the same lock check and recalculation path as
                    // Delete.
                    if (!G_spread_3.Columns.Where(x => x.Name == G_spread_3.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells[((GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault()?.Locked ?? true)
                    {
                        G_spread_3.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells[((GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                        G3Spread_EditFlg = true;
                        G_spread_3_ClipboardPasted(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// 貼り付け後処理（第三完工）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_3_ClipboardPasted(object sender, EventArgs e)
        {
            // Runs the recalculation only when the key handler armed the flag, for example after
            // Ctrl+V, Delete or Ctrl+X.
            if (G3Spread_EditFlg)
            {
                // 月報明細を再計算
                geppoDetailCalc(G_spread_3.Rows[((GcSpreadGrid)sender).ActiveRowIndex].Cells, G_spread_3.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, ((GcSpreadGrid)sender).ActiveRowIndex, GEPPO_KANKOKI_KBN.第三完工期);

                // 差分再表示
                G_spread_3.RefreshCellValue();
                K_spread_1.RefreshCellValue();
                K_spread_2.RefreshCellValue();
            }

            // Resetting here means each armed flag triggers one recalculation at most.
            G3Spread_EditFlg = false;
        }

        /// <summary>
        /// 管理データの再集計
        /// </summary>
        private void kanriSpreadReCalc()
        {
            // Both management grids are unlocked so their cells can be written during the
            // recalculation.
            K_spread_1.Locked = false;
            K_spread_2.Locked = false;

            // The numerator sums PROGRESS_KOJIDAKA across all three grids. It counts only rows
            // where the value is non-null, JOTYU_FLG is false and ZOKUSEI is null or "0".
            var gIoGeppo = G_spread_1.ItemsSource as IEnumerable<UdtIOGeppoDetail>;
            var gNiIoGeppo = G_spread_2.ItemsSource as IEnumerable<UdtIOGeppoDetail>;
            var gSanIoGeppo = G_spread_3.ItemsSource as IEnumerable<UdtIOGeppoDetail>;

            //分子　'先日までの業務高率　　　　　　　　　　　合計(工事原価比例方式)
            //分母　工事原価比例法　　の 合計値
            var bunshi = gIoGeppo.Where(G_1 => G_1.PROGRESS_KOJIDAKA != null &&
                                                G_1.JOTYU_FLG == false &&
                                                (G_1.ZOKUSEI == null || G_1.ZOKUSEI == 0.ToString()))
                                                     .Select(G_1 => G_1.PROGRESS_KOJIDAKA).Sum()
                       + gNiIoGeppo.Where(G_2 => G_2.PROGRESS_KOJIDAKA != null &&
                                                 G_2.JOTYU_FLG == false &&
                                                 (G_2.ZOKUSEI == null || G_2.ZOKUSEI == 0.ToString()))
                                                 .Select(G_2 => G_2.PROGRESS_KOJIDAKA).Sum()
                       + gSanIoGeppo.Where(G_3 => G_3.PROGRESS_KOJIDAKA != null &&
                                                  G_3.JOTYU_FLG == false &&
                                                  (G_3.ZOKUSEI == null || G_3.ZOKUSEI == 0.ToString())).
                                                  Select(G_3 => G_3.PROGRESS_KOJIDAKA).Sum();
            // Convert.ToDecimal turns an empty (null) cell into 0, which sends the calculation
            // into the zero branch below.
            var bunbo = Convert.ToDecimal(K_spread_2.Cells[1, 3].Value);
            if (bunbo != null && bunbo != 0)
            {
                // For example, sums of 100, 150 and 50 give 300; with 1200 in cell [1,3], 300 /
                // 1200 = 0.25 goes through EffectiveDigit with 4 into cell [3,3].
                K_spread_2.Cells[3, 3].Value = CommonUtility.EffectiveDigit(bunshi / bunbo, 4);
            }
            else
            {
                // A zero denominator writes 0 instead of dividing.
                K_spread_2.Cells[3, 3].Value = 0;
            }
            // Only K_spread_2 is locked again here.
            K_spread_2.Locked = true;
        }
    }
}
