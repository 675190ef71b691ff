/*
 * Implements redo, clear, rate refill and copy for the simulation window's spread grid, using two
 * stacks of operation records, undoList and redoList. Each record keeps parallel lists indexed
 * alike: cell positions, row numbers, before and after numbers, before and after strings, and for
 * background edits the after colours. RedoExecute pops a record from redoList, moves it onto
 * undoList and writes its after values or colours back into the grid. setOutKakeRt and
 * executeClear build new records, push them onto undoList and empty redoList, so any fresh edit
 * discards the redo history. Value changes are passed to refInputValue so that dependent figures
 * follow the edited cells.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    using System.Windows;
    using System.Windows.Input;
    using Newtonsoft.Json;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Data;
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_COMMON_LIB;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using IG_CLIENT_CUSTOM;
    using SYMETEC_CLIENT_CUSTOM;
    using GC_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT_USER;
    using BRATEFEN;

    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region 元に戻す／やり直し

        /// <summary>
        /// 「やり直し」実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RedoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // With an empty redo stack nothing is reapplied and only focus is returned to the grid
            // at the end.
            if (redoList.Count() > 0)
            {
                // Moving the popped record onto undoList lets the same step be undone again, so
                // undo becomes available whatever its state was before.
                DObjOperationRecord ope = redoList.Pop();
                undoList.Push(ope);
                this.canUndo = true;

                // Redo stays enabled only while further records remain; after popping the last one
                // canRedo turns false.
                if (redoList.Count() > 0)
                {
                    this.canRedo = true;
                }
                else
                {
                    this.canRedo = false;
                }
                // Pasted records keep text and numeric values in separate lists that share the
                // index of cellPosition, so index i must exist in both afterDatastr/beforeDatastr
                // and afterData/beforeData.
                if (ope.isPasted)
                {
                    for (int index = 0; index < ope.cellPosition.Count(); index++)
                    {
                        CellPosition pos = (CellPosition)ope.cellPosition.ElementAt(index);
                        // These four columns hold text, so their values come from the string
                        // lists; every other column is read from the decimal lists.
                        if (pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_NM
                            || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_CD
                            || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_KUBUN_CD
                            || pos.Column == (int)SimulationSpreadCols.SIM_TUKEMONO_KUBUN_CD)
                        {
                            string insData = ope.afterDatastr.ElementAt(index);
                            string addData = ope.beforeDatastr.ElementAt(index);
                            // The cell is written before refInputValue runs, which receives the
                            // before value as addData and the after value as insData, with the
                            // final true marking a string value.
                            simulationSpread.Cells[pos.Row, pos.Column].Value = insData;
                            refInputValue(pos, true, addData, insData, true);
                        }
                        else
                        {
                            decimal? insData = ope.afterData.ElementAt(index);
                            decimal? addData = ope.beforeData.ElementAt(index);
                            // A null number is stored as DBNull.Value so the cell shows empty,
                            // matching the DBNull checks used when records are built.
                            if (insData == null)
                            {
                                simulationSpread.Cells[pos.Row, pos.Column].Value = DBNull.Value;
                            }
                            else
                            {
                                simulationSpread.Cells[pos.Row, pos.Column].Value = insData;
                            }
                            refInputValue(pos, true, addData, insData, false);
                        }
                    }
                }
                else
                {
                    // Non-pasted records are either value edits or background colour edits, chosen
                    // per record by isBackGround.
                    if (ope.cellPosition.Count() > 0)
                    {
                        for (int index = 0; index < ope.cellPosition.Count(); index++)
                        {
                            CellPosition pos = (CellPosition)ope.cellPosition.ElementAt(index);
                            if (!ope.isBackGround)
                            {
                                if (pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_NM
                                    || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_CD
                                    || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_KUBUN_CD
                                    || pos.Column == (int)SimulationSpreadCols.SIM_TUKEMONO_KUBUN_CD)
                                {
                                    string insData = ope.afterDatastr.ElementAt(index);
                                    // A null or empty string is stored as DBNull.Value rather than
                                    // as an empty text.
                                    if (String.IsNullOrEmpty(insData))
                                    {
                                        simulationSpread.Cells[pos.Row, pos.Column].Value = DBNull.Value;
                                    }
                                    else
                                    {
                                        simulationSpread.Cells[pos.Row, pos.Column].Value = insData;
                                    }
                                }
                                else
                                {
                                    decimal? insData = ope.afterData.ElementAt(index);
                                    if (insData == null)
                                    {
                                        simulationSpread.Cells[pos.Row, pos.Column].Value = DBNull.Value;
                                    }
                                    else
                                    {
                                        simulationSpread.Cells[pos.Row, pos.Column].Value = insData;
                                    }
                                }
                                // Unlike the paste path, only the position and false are passed
                                // here, with no before or after values.
                                refInputValue(pos, false);
                            }
                            else
                            {
                                ((SpreadElement)simulationSpread.Cells[pos.Row, pos.Column]).Background = this.intToBrush(ope.afterDataColor.ElementAt(index));
                                // The hidden ROW_NO cell of the row is used as an index into
                                // calcData; for example a value of 3 selects
                                // calcData.ElementAt(3). rowNo.Value throws if that cell does not
                                // hold an int.
                                int? rowNo = simulationSpread[pos.Row, (int)SimulationSpreadCols.SIM_ROW_NO].Value as int?;
                                WsSimulationCalcData simulationCalc = calcData.ElementAt(rowNo.Value);

                                #region 色変更も計算項目定義にそれぞれ持たせる
                                // Only the name and rate columns also store the colour in the
                                // first setsubiSimulationList entry; other columns get the brush
                                // alone.
                                if (pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_NM)
                                {
                                    simulationCalc.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR = ope.afterDataColor.ElementAt(index);

                                    // A null colour means the custom colour was removed, so
                                    // setCellColor recomputes the default colouring of that row.
                                    if (simulationCalc.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR == null)
                                    {
                                        setCellColor(pos.Row);
                                    }
                                }
                                else if (pos.Column == (int)SimulationSpreadCols.SIM_KAKE_RT)
                                {
                                    simulationCalc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR = ope.afterDataColor.ElementAt(index);

                                    if (simulationCalc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR == null)
                                    {
                                        setCellColor(pos.Row);
                                    }
                                }
                                #endregion
                                // Marks the screen as changed after a colour redo, since no
                                // refInputValue call runs on this path.
                                this.updateChkFlg = true;
                            }
                        }
                    }
                }
                // After reapplying, the grid scrolls to the row of the first recorded cell,
                // placing the active cell in the leftmost visible column.
                if (ope.cellPosition.Count > 0)
                {
                    // Stays 0 when no column is visible.
                    int col = 0;
                    foreach (Column gcCol in simulationSpread.Columns)
                    {
                        if (gcCol.IsVisible)
                        {
                            col = gcCol.Index;
                            break;
                        }
                    }
                    CellPosition pos = (CellPosition)ope.cellPosition.ElementAt(0);
                    simulationSpread.ActiveCellPosition = new CellPosition(pos.Row, col);
                    simulationSpread.ShowCell(pos.Row, col, VerticalPosition.Nearest, HorizontalPosition.Left);
                }
            }
            // Focus goes back to the grid whether or not anything was redone.
            simulationSpread.Focus();
        }

        /// <summary>
        /// 掛け率・定価率を出精値引き率の値から参照し反映する
        /// </summary>
        /// <param name="mode"></param>
        public void setOutKakeRt(int mode, IEnumerable<UdtIOTeikakeritsuRtInf> RtList)
        {
            // Row 0 is skipped; the loop starts at 1, as executeClear also leaves row 0 untouched.
            for (int irow = 1; irow < simulationSpread.RowCount; irow++)
            {
                Row rowData = simulationSpread.Rows[irow];
                // Only rows whose set category is non-empty and not 0 take part; the value is cast
                // to int, so it must hold an int when it is not empty.
                if (rowData.Cells[(int)SimulationSpreadCols.SIM_SET_KUBUN_CD].Value != null
                    && rowData.Cells[(int)SimulationSpreadCols.SIM_SET_KUBUN_CD].Value.ToString() != ""
                    && (int)rowData.Cells[(int)SimulationSpreadCols.SIM_SET_KUBUN_CD].Value != 0)
                {
                    // A row, its rate cell or the whole rate column being locked skips the row; a
                    // null Locked counts as not locked.
                    if (!(rowData.Locked == true && rowData.Locked != null))
                    {
                        if (!(rowData.Cells[(int)SimulationSpreadCols.SIM_KAKE_RT].Locked == true
                               && rowData.Cells[(int)SimulationSpreadCols.SIM_KAKE_RT].Locked != null))
                        {
                            if (!(simulationSpread.Columns[(int)SimulationSpreadCols.SIM_KAKE_RT].Locked == true
                                  && simulationSpread.Columns[(int)SimulationSpreadCols.SIM_KAKE_RT].Locked != null))
                            {
                                // The row's first column is compared, trimmed, with
                                // TEI_KAKERITSU_CD to find its rate entry; rows without a match
                                // are left unchanged.
                                var filterData = RtList.Where(rt => rt.TEI_KAKERITSU_CD.Trim() == rowData.Cells[0].Value.ToString().Trim());
                                if (filterData.Count() > 0)
                                {
                                    // 元に戻すに追加
                                    opeRec = new DObjOperationRecord();
                                    opeRec.cellPosition = new List<object>();
                                    opeRec.rowNo = new List<int>();
                                    opeRec.beforeData = new List<decimal?>();
                                    opeRec.afterData = new List<decimal?>();

                                    CellPosition pos = simulationSpread[irow, (int)SimulationSpreadCols.SIM_KAKE_RT].Position;
                                    opeRec.cellPosition.Add(pos);
                                    // The DT_ROW_NO column value is stored alongside the position
                                    // and is cast to int.
                                    int intRowNo = (int)simulationSpread.Cells[pos.Row, DT_ROW_NO].Value;
                                    opeRec.rowNo.Add(intRowNo);
                                    decimal? readData = null;
                                    if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                    {
                                        readData = (decimal?)simulationSpread.Cells[pos.Row, pos.Column].Value;
                                    }
                                    opeRec.beforeData.Add(readData);

                                    decimal? outData = null;
                                    // A new rate is only computed when the cell already holds a
                                    // value; an empty cell gets null written back.
                                    if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                    {
                                        // The chosen rate is turned into a percentage, e.g. HJ_RT
                                        // 0.85 gives 85. Modes 0 and 4 both use HJ_RT; any other
                                        // mode leaves outData null.
                                        switch (mode)
                                        {
                                            case 0:
                                                outData = filterData.First().HJ_RT * 100;
                                                break;
                                            case 1:
                                                outData = filterData.First().L_RT * 100;
                                                break;
                                            case 2:
                                                outData = filterData.First().M_RT * 100;
                                                break;
                                            case 3:
                                                outData = filterData.First().S_RT * 100;
                                                break;
                                            case 4:
                                                outData = (filterData.First().HJ_RT) * 100;
                                                break;
                                        }
                                    }

                                    opeRec.afterData.Add(outData);
                                    rowData.Cells[(int)SimulationSpreadCols.SIM_KAKE_RT].Value = outData;

                                    undoList.Push(opeRec);
                                    this.canUndo = true;

                                    // Passes no before or after values to refInputValue, unlike
                                    // the clear and paste paths.
                                    refInputValue(pos, false, null, null, false);

                                    // A new edit invalidates the redo history, so redoList is
                                    // emptied.
                                    redoList.Clear();
                                    this.canRedo = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 「クリア」実行
        /// </summary>
        public void executeClear()
        {
            // One record collects every cell cleared across all selected ranges, so a single undo
            // restores the whole clear.
            IEnumerable<CellRange> selRangeList = simulationSpread.SelectedRanges;
            if (selRangeList != null && selRangeList.Count() > 0)
            {
                opeRec = new DObjOperationRecord();
                opeRec.cellPosition = new List<object>();
                opeRec.rowNo = new List<int>();
                opeRec.beforeData = new List<decimal?>();
                opeRec.afterData = new List<decimal?>();
                opeRec.beforeDatastr = new List<String>();
                opeRec.afterDatastr = new List<String>();
                opeRec.isString = new List<bool>();

                foreach (CellRange selRange in selRangeList)
                {
                    for (int row = selRange.Row; row < selRange.Row + selRange.RowCount; row++)
                    {
                        Row rowData = simulationSpread.Rows[row];
                        for (int col = selRange.Column; col < selRange.Column + selRange.ColumnCount; col++)
                        {
                            Cell cell = rowData.Cells[col];
                            // Row 0 is never cleared.
                            if (row != 0)
                            {
                                // Cell, column and row locks are checked in turn; a cell is
                                // cleared only when none is locked, with null Locked treated as
                                // unlocked.
                                if (!((simulationSpread.Cells[row, col].Locked == true)
                                      && (simulationSpread.Cells[row, col].Locked != null)))
                                {
                                    if (!((simulationSpread.Columns[col].Locked == true)
                                          && (simulationSpread.Columns[col].Locked != null)))
                                    {
                                        if (!((simulationSpread.Rows[row].Locked == true)
                                              && (simulationSpread.Rows[row].Locked != null)))
                                        {
                                            CellPosition pos = simulationSpread[row, col].Position;
                                            opeRec.cellPosition.Add(pos);
                                            // The DT_ROW_NO column value is cast to int and
                                            // recorded for each cleared cell.
                                            int intRowNo = (int)simulationSpread.Cells[pos.Row, DT_ROW_NO].Value;
                                            opeRec.rowNo.Add(intRowNo);
                                            if (pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_NM
                                                || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_CD
                                                || pos.Column == (int)SimulationSpreadCols.SIM_TEISHUTSU_KUBUN_CD
                                                || pos.Column == (int)SimulationSpreadCols.SIM_TUKEMONO_KUBUN_CD)
                                            {
                                                // Text columns record their old text, or
                                                // String.Empty when the cell is DBNull.
                                                String readData = String.Empty;
                                                if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                                {
                                                    readData = (String)simulationSpread.Cells[pos.Row, pos.Column].Value;
                                                }
                                                opeRec.beforeDatastr.Add(readData);

                                                // The after text becomes null when the cell had a
                                                // value and stays String.Empty when it was already
                                                // empty.
                                                String insData = String.Empty;
                                                if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                                {
                                                    insData = null;
                                                }
                                                opeRec.afterDatastr.Add(insData);
                                                // isString tells undo which list pair holds this
                                                // entry; the other pair gets nulls so all lists keep
                                                // the same index.
                                                opeRec.isString.Add(true);

                                                opeRec.beforeData.Add(null);
                                                opeRec.afterData.Add(null);

                                                // refInputValue runs while the cell still holds its
                                                // old value; the cell is emptied only afterwards.
                                                refInputValue(pos, true, readData, insData, true);
                                            }
                                            else
                                            {
                                                decimal? readData = null;
                                                if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                                {
                                                    readData = (decimal?)simulationSpread.Cells[pos.Row, pos.Column].Value;
                                                }
                                                opeRec.beforeData.Add(readData);

                                                // The after number is null in every case, since
                                                // clearing removes the value.
                                                decimal? insData = null;
                                                if (simulationSpread.Cells[pos.Row, pos.Column].Value != DBNull.Value)
                                                {
                                                    insData = null;
                                                }
                                                opeRec.afterData.Add(insData);
                                                opeRec.isString.Add(false);

                                                opeRec.beforeDatastr.Add(null);
                                                opeRec.afterDatastr.Add(null);

                                                refInputValue(pos, true, readData, insData, false);
                                            }
                                            // Cleared cells are set to DBNull.Value so they read
                                            // as empty rather than as zero or empty text.
                                            cell.Value = DBNull.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The record is pushed once after all ranges are processed, then redoList is
                // emptied because a new edit ends the redo history.
                undoList.Push(opeRec);
                this.canUndo = true;

                redoList.Clear();
                this.canRedo = false;
            }
        }

        /// <summary> コピー </summary>
        public void executeCopy()
        {
            if (simulationSpread.SelectedRanges.Count > 0)
            {
                // The first selected range is saved before copying; only the first range is kept
                // even if several are selected.
                simulationSpreadSelPrev = simulationSpread.SelectedRanges[0];
                simulationSpread.EditCommands.Copy.Execute(null);
            }
        }
        #endregion 元に戻す／やり直し
    }
}
