/*
 * Event handlers for the simulation grid window. When the selection changes, the handler totals
 * the numeric values in the selected visible cells for the status bar and decides whether copy and
 * paste are allowed. The reset, filter, sort and row-display buttons each act on the grid or the
 * table behind it. Undo takes the latest edit record and restores the earlier cell values or
 * background colours. The handlers share the window's fields: undoList and redoList, the canUndo,
 * canRedo, canCopy and canPaste flags, copyData, calcData, simSumData and updateChkFlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data;
using System.Collections;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Concurrent;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Linq.Expressions;
using System.Windows.Input.Manipulations;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Media.Animation;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Automation.Peers;
using System.Data.SqlClient;

namespace K_ESCOMPASS_CLIENT.View
{ /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {


        /// <summary>
        /// 選択範囲が変更された場合
        /// </summary>
        private void simulationSpread_SelectionChanged(object sender, EventArgs e)
        {
            // The grid can raise this event before it has finished loading, so nothing is counted
            // until it is loaded.
            if (!this.simulationSpread.IsLoaded)
                return;

            //選択されている行数と数値の合計値を求める
            //セルを選択しているときのみ
            int selectedRowCnt = 0;
            int selectedColCnt = 0;
            int selectedCellCnt = 0;
            decimal sum = 0;
            decimal processingValue = 0;

            // i is reset for each range so that a Row of -1 makes the scan start at row 0.
            int i = 0;  //行
            int j = 0;  //列
            int row = 0;
            int row_count = 0;
            int col_selected_col_count = 0;
            int col_col = 0;

            // Every selected range adds to the same totals, so selecting several ranges gives one
            // combined sum and cell count.
            foreach (var selectedRange in simulationSpread.SelectedRanges)
            {
                i = 0;

                //-1の場合tableview起動時や全行選択の状態でなので処理しない
                if (selectedRange.Row != -1) { row = selectedRange.Row; } else { row = i; }

                //-1の場合全行選択の状態なのでnullは処理しない
                if (selectedRange.RowCount != -1) { row_count = row + selectedRange.RowCount; } else { row_count = row + simulationSpread.RowCount - 1; }

                // When RowCount is -1, the end row is the start row plus the grid's RowCount minus
                // one. Otherwise it is the start row plus the range's row count.
                for (i = row; i < row_count; i++)
                {
                    // Only visible rows are counted, so rows hidden by a filter add nothing to the
                    // sum or the cell count.
                    if (simulationSpread.Rows[i].IsVisible)
                    {
                        j = 0;

                        //-1の場合tableview起動時や全行選択の状態でなので処理しない
                        if (selectedRange.Column != -1) { col_selected_col_count = selectedRange.Column; } else { col_selected_col_count = j; }

                        //-1の場合全行選択の状態なのでnullは処理しない
                        if (selectedRange.ColumnCount != -1) { col_col = col_selected_col_count + selectedRange.ColumnCount; } else { col_col = col_selected_col_count + simulationSpread.ColumnCount - 1; }

                        var cellRow = simulationSpread.Rows[i];
                        // This loop advances col_selected_col_count itself, so that value is
                        // recomputed from the range for each row above.
                        for (; col_selected_col_count < col_col; col_selected_col_count++)
                        {
                            // Each cell in the range is counted, whether or not it holds a number.
                            selectedCellCnt++;

                            var cell = cellRow.Cells[col_selected_col_count];
                            // A value is parsed from its text and added only if it succeeds. For a
                            // selection holding "12" and "abc", the sum becomes 12 while
                            // selectedCellCnt becomes 2.
                            if (cell.Value != null && decimal.TryParse(cell.Value.ToString(), out processingValue))
                            {
                                sum += processingValue;
                            }
                        }
                    }
                }

                // After the loop these hold the last range's column count and starting column,
                // despite their names. The copy and paste checks below use them that way.
                selectedRowCnt = selectedRange.ColumnCount;
                selectedColCnt = selectedRange.Column;
            }
            //選択範囲数を取得
            var column = simulationSpread.SelectedRanges.Count;

            // A single selected cell shows no total. Otherwise the sum is formatted with
            // "#,###.####", so 1234.5 appears as 1,234.5 and a zero sum formats as an empty
            // string.
            if (selectedCellCnt == 1)
            {
                statusSumValue.Content = "";
            }
            else
            {
                //結果として表示
                statusSumValue.Content = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_F010_STATUSBAR, sum.ToString("#,###.####"));
            }

            //フィルターをかけた時
            if (simulationSpread.CanUserFilterColumns)
            {
                //選択したセル数が１の時のみ処理
                if (selectedCellCnt == 1)
                {
                    // While filtering is on, copying is allowed only when exactly one cell is
                    // selected, counting visible rows only.
                    canCopy = true;
                }
                else
                {
                    canCopy = false;
                }
            }
            //フィルターをかけてない時(通常時)
            else
            {
                //選択範囲が１つで、列数が１、列位置が２より大きい時のみ処理
                if (column == 1 && selectedRowCnt == 1 && selectedColCnt > 2)
                {
                    // Without a filter, copying needs exactly one range that is one column wide
                    // and starts after column 2.
                    canCopy = true;
                }
                else
                {
                    canCopy = false;
                }
            }

            //貼り付けの可否
            //コピーデータがnullでない場合を確認
            if (copyData != null)
            {
                //フィルターをかけた時
                if (simulationSpread.CanUserFilterColumns)
                {
                    // Paste needs exactly one selected range starting at column 11, 12, 13 or 14.
                    // While filtering, the copied data must also hold exactly one item.
                    if (copyData.Count() == 1 && column == 1)
                    {
                        if (selectedColCnt == 14 || selectedColCnt == 12 || selectedColCnt == 11 || selectedColCnt == 13)
                        {
                            canPaste = true;
                            // Each branch returns right after setting canPaste, so nothing after
                            // this block runs.
                            return;
                        }
                    }
                    canPaste = false;
                    return;
                }
                else
                {
                    if (column == 1)
                    {
                        if (selectedColCnt == 14 || selectedColCnt == 12 || selectedColCnt == 11 || selectedColCnt == 13)
                        {
                            canPaste = true;
                            return;
                        }
                    }
                    canPaste = false;
                    return;
                }
            }
            else
            {
                // No copied data means nothing can be pasted.
                canPaste = false;
                return;
            }
        }

        /// <summary>
        /// 出力内容リセットボタン押下時
        /// </summary>
        private void reset_Click(object sender, RoutedEventArgs e)
        {
            // Nothing has been loaded into the grid yet, so there is nothing to reset.
            if (spreadTable == null)
            {
                return;
            }

            // RejectChanges returns every row of the DataTable to its original values and discards
            // rows that were added.
            spreadTable.RejectChanges(); //DB値に戻す

            //回送欄を最初の値に戻す
            simSumData.KaisouMoto = 0;
            simSumData.KaisouSaki = 0;
            if (simulationSpread.RowCount > 0)
            {
                // The first row's columns 5 and 13 supply the starting values. Both cells must
                // hold non-null numeric values, or Parse throws.
                simSumData.KaisouMoto = decimal.Parse(simulationSpread.Rows[0].Cells[5].Value.ToString());
                simSumData.KaisouSaki = decimal.Parse(simulationSpread.Rows[0].Cells[13].Value.ToString());
            }

            //物件欄を最初の値に戻す
            simSumData.BukenMoto = spreadTable.AsEnumerable().Select(all => all.Field<decimal>(DT_IN_KG)).Sum();
            simSumData.BukenSaki = spreadTable.AsEnumerable().Select(all => all.Field<decimal?>(DT_OUT_KG)).Sum();
            // The summary list is rebuilt around the same simSumData object.
            simSumDataList = new List<VmSimulationData>() { this.simSumData };

            //計算式
            foreach (var setsubiSimulationInf in calcData)
            {
                // Every calculation entry is marked unchanged again.
                setsubiSimulationInf.changeFlag = false;
            }

            //元に戻す、やり直し初期化
            undoList.Clear();
            redoList.Clear();
            canUndo = false;
            canRedo = false;
            updateChkFlg = false;
        }

        /// <summary>
        /// フィルター活性非活性処理
        /// </summary>
        private void filer_Clicked(object sender, RoutedEventArgs e)
        {
            //フィルター非活性化を行い表示変更
            //フィルターをかける
            if (!this.simulationSpread.CanUserFilterColumns)
            {
                // Turning filtering on only lets the user filter. No filter is applied until one
                // is chosen.
                this.simulationSpread.CanUserFilterColumns = true;
                this.filer.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_ON;
            }
            //フィルターを戻す
            else
            {
                // Filter descriptions are cleared before filtering is disabled, so rows hidden by
                // a filter become visible again. CanUserFilterColumns also selects which copy and
                // paste rules the selection handler applies.
                this.simulationSpread.FilterDescriptions.Clear();
                this.simulationSpread.CanUserFilterColumns = false;
                this.filer.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// ソート活性非活性処理
        /// </summary>
        private void sort_Clicked(object sender, RoutedEventArgs e)
        {
            //ソート非活性化を行い表示変更
            //ソートをかける
            if (!this.simulationSpread.CanUserSortColumns)
            {
                this.simulationSpread.CanUserSortColumns = true;
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_ON;
            }
            //ソートを戻す
            else
            {
                // Sort descriptions are cleared before sorting is disabled, so the grid goes back
                // to its unsorted order.
                this.simulationSpread.SortDescriptions.Clear();
                this.simulationSpread.CanUserSortColumns = false;
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// 要確認行表示に表示
        /// </summary>
        private void rowdisp_Clicked(object sender, RoutedEventArgs e)
        {
            // The caption is switched to the label for the other mode. rouAllDispFlg tells
            // rowdispproce which display rule to apply.
            this.rowdispmode.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ROWALLDISP;
            rouAllDispFlg = true;

            //行数を数える
            for (int i = 1; i < simulationSpread.RowCount; i++)
            {
                // The loop starts at index 1, so row 0 is never passed to rowdispproce.
                rowdispproce(i);
            }

            return;
        }

        /// <summary>
        /// 要確認行表示に表示(完全一致)
        /// </summary>
        private void rowalldisp_Clicked(object sender, RoutedEventArgs e)
        {
            // This is the reverse of rowdisp_Clicked: the caption goes back and the flag is
            // cleared before every row from index 1 is processed again.
            this.rowdispmode.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ROWDISP;
            rouAllDispFlg = false;
            //行数を数える
            for (var i = 1; i < simulationSpread.RowCount; i++)
            {
                rowdispproce(i);
            }

            return;
        }

        /// <summary>
        /// 原価集計(参照)起動ボタン押下
        /// 原価集計画面を呼ぶ
        /// </summary>
        private async void genkashukei_sansyo_Click(object sender, RoutedEventArgs e)
        {
            //原単台とそれ以外は分ける
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_6000_GENTANDAI)
            {
                // FirstOrDefault gives null when the grid has no rows. That null is passed on to
                // the dialog as it is.
                GrapeCity.Windows.SpreadGrid.Row row = simulationSpread.Rows.FirstOrDefault();
                var genkanWindow = new F010_020_Genkashukei_Torravio(row, spreadTable, this.source, this.dest, genkaShukeiKakeRtDic, this.bukenInfo);
                // This dialog is not given an Owner. ShowDialog blocks until it closes, and its
                // result is discarded.
                _ = genkanWindow.ShowDialog();

                return;
            }
            else
            {
                var genkanWindow = new F010_020_Genkashukei(this.bukenInfo);
                // Setting Owner ties this modal dialog to the simulation window.
                genkanWindow.Owner = this;
                _ = genkanWindow.ShowDialog();
            }
        }

        /// <summary>
        /// 見積No.紐付けボタン押下
        /// </summary>
        private async void mitsumoridisp_Click(object sender, RoutedEventArgs e)
        {
            // The button only closes this window.
            this.Close();
        }

        /// <summary>
        /// 表示No列が下げられたときに列を狭くする処理
        /// </summary>
        private void simulationTreeHyoji_Collapsed(object sender, RoutedEventArgs e)
        {
            // An Auto width makes the column shrink to fit its content once the tree is collapsed.
            this.wsimuTree.Width = new GridLength(1, GridUnitType.Auto);
        }

        private void simulationTreeHyoji_Expanded(object sender, RoutedEventArgs e)
        {
        }

        private void syukeiHyoji_Collapsed(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 元に戻す(Undo)
        /// </summary>
        public void UndoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // With an empty undo history nothing changes, but focus still goes back to the grid at
            // the end.
            if (undoList.Count() > 0)
            {
                // The most recent record is moved to the redo stack so that redo can apply it
                // again.
                var targetRecord = undoList.Pop();

                redoList.Push(targetRecord); //redoListに追加
                canRedo = true;

                // canUndo follows the remaining count. With three records, two undos leave canUndo
                // true and a third sets it false.
                if (undoList.Count() > 0)
                {
                    canUndo = true;
                }
                else
                {
                    canUndo = false;
                }

                //貼り付け実行の場合
                if (targetRecord.isPasted)
                {
                    // cellPosition, the before and after value lists and beforeDataColor are
                    // parallel lists. Index i refers to the same cell in each.
                    for (int i = 0; i < targetRecord.cellPosition.Count(); i++)
                    {
                        //セル色を更新、出力先の場合座標入力をやり直し
                        var targetCell = (CellPosition)targetRecord.cellPosition.ElementAt(i);
                        //回送未設定、回送全角、回送類型、回送細別をコピーしていたらここに入る
                        if (targetCell.Column == 29 || targetCell.Column == 1 || targetCell.Column == 2 || targetCell.Column == 3)
                        {
                            var beforeStr = targetRecord.beforeDatastr.ElementAt(i);
                            var afterStr = targetRecord.afterDatastr.ElementAt(i);

                            // A null or empty earlier value is written back as an empty string.
                            if (String.IsNullOrEmpty(beforeStr))
                            {
                                //nullだったら空文字を設定
                                simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = "";
                            }
                            else
                            {
                                simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = targetRecord.beforeDatastr.ElementAt(i);
                            }
                            // The pasted values are given to refInputValue as both after and
                            // before strings. The fifth argument is true here and false in the
                            // numeric branch.
                            refInputValue(targetCell, true, afterStr, beforeStr, true, false);
                        }
                        //それ以外は数値をそのまま入れる
                        else
                        {
                            var beforeData = targetRecord.beforeData.ElementAt(i);
                            var afterData = targetRecord.afterData.ElementAt(i);
                            // A numeric cell that was empty before is set to DBNull.Value rather
                            // than 0, so it shows as blank.
                            if (!beforeData.HasValue)
                            {
                                simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = DBNull.Value;
                            }
                            else
                            {
                                simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = beforeData;
                            }
                            refInputValue(targetCell, true, (object)afterData, (object)beforeData, false, false);
                        }
                    }
                }
                else
                {
                    //貼り付けでないなら処理を分ける
                    //fillは確実に貼り付けでないのでここに入る
                    for (int i = 0; i < targetRecord.cellPosition.Count(); i++)
                    {
                        //セル色を更新、出力先の場合座標入力をやり直し
                        var targetCell = (CellPosition)targetRecord.cellPosition.ElementAt(i);

                        //backgroundでないなら、変更後の色を変更前の色へ戻す
                        if (!targetRecord.isBackGround)
                        {
                            //回送未設定、回送全角、回送類型、回送細別を入力していたらここに入る（）
                            if (targetCell.Column == 29 || targetCell.Column == 1 || targetCell.Column == 2 || targetCell.Column == 3)
                            {
                                var beforeStr = targetRecord.beforeDatastr.ElementAt(i);

                                if (String.IsNullOrEmpty(beforeStr))
                                {
                                    //nullだったら空文字を設定
                                    simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = "";
                                }
                                else
                                {
                                    simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = targetRecord.beforeDatastr.ElementAt(i);
                                }
                            }
                            else
                            {
                                var beforeData = targetRecord.beforeData.ElementAt(i);
                                if (!beforeData.HasValue)
                                {
                                    simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = DBNull.Value;
                                }
                                else
                                {
                                    simulationSpread.Cells[targetCell.Row, targetCell.Column].Value = beforeData;
                                }
                            }
                            // For edits that were not pastes, refInputValue gets no before or
                            // after values.
                            refInputValue(targetCell, false, null, null, false, false);
                        }
                        //背景色だったら変更前の色へ戻す
                        else
                        {
                            // A colour change is undone by converting the stored integer colour
                            // back into a brush.
                            simulationSpread.Cells[targetCell.Row, targetCell.Column].Background = intToBrush(targetRecord.beforeDataColor.ElementAt(i));

                            // Hidden column 31 holds the row's index into calcData. It must hold
                            // an int, or Value throws.
                            var calcDataIndex = simulationSpread[targetCell.Row, 31].Value as int?;    //hidden
                            var calcDataInfo = calcData.ElementAt(calcDataIndex.Value);

                            //第１カラム（シミュレーション出力先）の背景色を処理する場合
                            if (targetCell.Column == 1)
                            {
                                // The restored colour is also stored in the row's first simulation
                                // entry. If that colour is null, setCellColor gives the row its
                                // default background again.
                                calcDataInfo.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR = targetRecord.beforeDataColor.ElementAt(i);
                                //もとに戻したときに色が存在しなかったとき
                                if (calcDataInfo.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR == null)
                                {
                                    //背景色を設定する
                                    setCellColor(targetCell.Row);
                                }
                            }
                            //第１３カラム（出力先　掛率）の背景色を処理する場合
                            else if (targetCell.Column == 12)
                            {
                                // Column 12 keeps its colour in the rate colour field and follows
                                // the same null rule as column 1.
                                calcDataInfo.setsubiSimulationList.First().SIM_KAKE_RT_COLOR = targetRecord.beforeDataColor.ElementAt(i);
                                if (calcDataInfo.setsubiSimulationList.First().SIM_KAKE_RT_COLOR == null)
                                {
                                    //背景色を設定する
                                    setCellColor(targetCell.Row);
                                }
                            }
                            // updateChkFlg marks that the grid has changed. reset_Click clears it
                            // again.
                            updateChkFlg = true;
                        }
                    }
                }

                //元に戻した時に、見た目上でも項目に変更がかかったのがわかるように、変更した項目のあるセルを選択する
                if (targetRecord.cellPosition.Count > 0)
                {
                    //最初に表示されている列を取得する
                    var firstVisibleCol = 0;
                    //列分ループ
                    foreach (var clm in simulationSpread.Columns)
                    {
                        // The first visible column is the target. If columns 0 and 1 are hidden,
                        // firstVisibleCol becomes 2.
                        if (clm.IsVisible)
                        {
                            // The active cell moves to the row of the first restored cell and the
                            // grid scrolls to it, so the user can see where the undo took effect.
                            firstVisibleCol = clm.Index;
                            break;
                        }
                    }
                    //変更された列から０列目を取得する
                    var row0Cell = (CellPosition)targetRecord.cellPosition.ElementAt(0);
                    //アクティブセルを変更した行番号、最初に表示する列番号にする
                    this.simulationSpread.ActiveCellPosition = new CellPosition(row0Cell.Row, firstVisibleCol);
                    //アクティブセルに合わせて、画面をスクロールさせる
                    this.simulationSpread.ShowCell(row0Cell.Row, firstVisibleCol, VerticalPosition.Nearest, HorizontalPosition.Left);

                }
            }
            // Focus goes back to the grid so that keyboard commands keep working after the undo.
            this.simulationSpread.Focus();


            return;
        }


    }
}
