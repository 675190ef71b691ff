using System;
using System.Collections.Generic;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew: paste of the clipboard into the simulation sheet
    /// </summary>
    public partial class F010_010_SimulationNew
    {
        /// <summary>
        /// クリップボードの内容をアクティブセルから貼り付ける（Ctrl+V・貼り付けボタン）
        /// 入力可能なセルだけに書き、再計算と Undo 記録は executeClear と同じ形で行う
        /// </summary>
        public void executePaste()
        {
            if (!Clipboard.ContainsText() || simulationSpread.ActiveCell == null)
            {
                return;
            }
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            int startRow = simulationSpread.ActiveCell.Position.Row;
            int startCol = simulationSpread.ActiveCell.Position.Column;

            opeRec = new DObjOperationRecord();
            opeRec.cellPosition = new List<object>();
            opeRec.rowNo = new List<int>();
            opeRec.beforeData = new List<decimal?>();
            opeRec.afterData = new List<decimal?>();
            opeRec.beforeDatastr = new List<String>();
            opeRec.afterDatastr = new List<String>();
            opeRec.isString = new List<bool>();

            for (int i = 0; i < lines.Length && startRow + i < simulationSpread.RowCount; i++)
            {
                int row = startRow + i;
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && startCol + j < simulationSpread.ColumnCount; j++)
                {
                    int col = startCol + j;
                    if (row == 0 || simulationSpread.Cells[row, col].Locked == true
                        || simulationSpread.Columns[col].Locked == true || simulationSpread.Rows[row].Locked == true)
                    {
                        continue;
                    }
                    CellPosition pos = simulationSpread[row, col].Position;
                    object current = simulationSpread.Cells[row, col].Value;
                    bool isString = col == (int)SimulationSpreadCols.SIM_TEISHUTSU_NM
                        || col == (int)SimulationSpreadCols.SIM_TEISHUTSU_CD
                        || col == (int)SimulationSpreadCols.SIM_TEISHUTSU_KUBUN_CD
                        || col == (int)SimulationSpreadCols.SIM_TUKEMONO_KUBUN_CD;
                    if (isString)
                    {
                        string readData = current == null || current == DBNull.Value ? String.Empty : current.ToString();
                        string insData = values[j];
                        opeRec.beforeDatastr.Add(readData);
                        opeRec.afterDatastr.Add(insData);
                        opeRec.beforeData.Add(null);
                        opeRec.afterData.Add(null);
                        simulationSpread.Cells[row, col].Value = insData;
                        refInputValue(pos, true, readData, insData, true);
                    }
                    else
                    {
                        decimal parsed;
                        if (!decimal.TryParse(values[j].Replace(",", "").Replace("%", ""), out parsed))
                        {
                            continue;
                        }
                        decimal? readData = current == null || current == DBNull.Value ? null : (decimal?)Convert.ToDecimal(current);
                        opeRec.beforeData.Add(readData);
                        opeRec.afterData.Add(parsed);
                        opeRec.beforeDatastr.Add(null);
                        opeRec.afterDatastr.Add(null);
                        simulationSpread.Cells[row, col].Value = parsed;
                        refInputValue(pos, true, readData, (decimal?)parsed, false);
                    }
                    opeRec.cellPosition.Add(pos);
                    opeRec.rowNo.Add((int)simulationSpread.Cells[pos.Row, DT_ROW_NO].Value);
                    opeRec.isString.Add(isString);
                }
            }

            if (opeRec.cellPosition.Count > 0)
            {
                undoList.Push(opeRec);
                canUndo = true;
                redoList.Clear();
                canRedo = false;
            }
        }
    }
}
