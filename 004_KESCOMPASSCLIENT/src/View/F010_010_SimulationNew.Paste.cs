/*
 * Writes tab- and line-separated clipboard text into the simulation grid from the active cell
 * onward, then records everything written as one undo step. splitClipboardText turns the text into
 * rows of cell strings. executePaste places row i and cell j on the i-th visible grid row and the
 * j-th visible column counted from the active cell. Each written cell adds one entry to every list
 * of the shared opeRec, which keeps those lists aligned by index, and refInputValue is called for
 * the cell after its new value is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // With no text on the clipboard or no active cell, the method returns before opeRec is
            // touched, so the undo and redo stacks stay as they were.
            if (!Clipboard.ContainsText() || simulationSpread.ActiveCell == null)
            {
                return;
            }
            List<string[]> lines = splitClipboardText(Clipboard.GetText());
            int startRow = simulationSpread.ActiveCell.Position.Row;
            int startCol = simulationSpread.ActiveCell.Position.Column;
            // コピーは非表示の行・列を飛ばすので、貼り付けも表示されている行・列に順に書く
            List<int> pasteRows = Enumerable.Range(startRow, simulationSpread.RowCount - startRow).Where(r => simulationSpread.Rows[r].IsVisible).ToList();
            // Both lists hold only visible indexes from the start position. Example: the cursor is
            // on column 3 and column 5 is hidden, so clipboard cells 0, 1 and 2 land in columns 3,
            // 4 and 6. Clipboard rows or cells beyond the last visible row or column are dropped.
            List<int> pasteCols = Enumerable.Range(startCol, simulationSpread.ColumnCount - startCol).Where(c => simulationSpread.Columns[c].IsVisible).ToList();

            // opeRec is rebuilt on every paste but is pushed onto undoList only when at least one
            // cell was written.
            opeRec = new DObjOperationRecord();
            opeRec.cellPosition = new List<object>();
            opeRec.rowNo = new List<int>();
            opeRec.beforeData = new List<decimal?>();
            opeRec.afterData = new List<decimal?>();
            opeRec.beforeDatastr = new List<String>();
            opeRec.afterDatastr = new List<String>();
            opeRec.isString = new List<bool>();
            // 手入力の記録（simulationSpread_CellEditEnded）と同じく、元に戻す・やり直しがセルごとの前後の値を読む
            opeRec.isPasted = true;

            for (int i = 0; i < lines.Count && i < pasteRows.Count; i++)
            {
                int row = pasteRows[i];
                string[] values = lines[i];
                for (int j = 0; j < values.Length && j < pasteCols.Count; j++)
                {
                    int col = pasteCols[j];
                    // Row 0 and any locked cell, column or row are never written. A skipped cell
                    // adds nothing to opeRec, and the next clipboard cell still moves on to the
                    // next visible column rather than taking the skipped one.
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
                        // An empty or DBNull cell is recorded as an empty string for its
                        // before-value.
                        string readData = current == null || current == DBNull.Value ? String.Empty : current.ToString();
                        string insData = values[j];
                        opeRec.beforeDatastr.Add(readData);
                        opeRec.afterDatastr.Add(insData);
                        // The numeric lists get null placeholders so that index k points to the
                        // same cell in every list of opeRec.
                        opeRec.beforeData.Add(null);
                        opeRec.afterData.Add(null);
                        simulationSpread.Cells[row, col].Value = insData;
                        refInputValue(pos, true, readData, insData, true);
                    }
                    else
                    {
                        decimal parsed;
                        // Thousands separators and percent signs are removed before parsing, so
                        // 1,234% is read as 1234. Text that still does not parse leaves the cell
                        // unchanged and unrecorded.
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
                        if (pos.ColumnName == DT_OUT_TEIKA_RT)
                        {
                            // 手入力と同じく、本体画面で定価率を変えた行として保存時の再計算に渡す
                            hontaiGamenIndex.Add((int)simulationSpread.Cells[row, DT_ROW_NO].Value);
                            checkIshikiIndexList(hontaiGamenIndex);
                        }
                        refInputValue(pos, true, readData, (decimal?)parsed, false);
                    }
                    opeRec.cellPosition.Add(pos);
                    opeRec.rowNo.Add((int)simulationSpread.Cells[pos.Row, DT_ROW_NO].Value);
                    opeRec.isString.Add(isString);
                }
            }

            // A paste that wrote nothing leaves both stacks alone. Otherwise the new undo step
            // also clears any redo history.
            if (opeRec.cellPosition.Count > 0)
            {
                undoList.Push(opeRec);
                canUndo = true;
                redoList.Clear();
                canRedo = false;
            }
        }

        /// <summary>
        /// クリップボードのテキストを行・セルに分ける。タブでセル、改行（CRLF・LF）で行を分け、最後の改行は行を作らない。
        /// ダブルクォートで始まるセルは、タブ・改行・末尾の前で閉じるダブルクォートまでを一つのセルとし（スプレッドの
        /// コピーは改行・タブ・ダブルクォートを含むテキストをこの形にする）、中の二重のダブルクォートを一つにする
        /// </summary>
        private static List<string[]> splitClipboardText(string text)
        {
            var lines = new List<string[]>();
            var cells = new List<string>();
            var cell = new System.Text.StringBuilder();
            // Example: a<TAB>"x""y"<CR><LF>b yields two rows, ["a", "x"y"] and ["b"]. The quoted
            // cell keeps its inner text, and the doubled quote becomes one quote.
            for (int i = 0; i < text.Length; i++)
            {
                int close = -1;
                // A quote opens a quoted cell only as the first character of a cell; a quote later
                // in the cell is kept as an ordinary character.
                if (cell.Length == 0 && text[i] == '"')
                {
                    for (int k = i + 1; k < text.Length && close < 0; k++)
                    {
                        if (text[k] != '"') continue;
                        if (k + 1 < text.Length && text[k + 1] == '"') { k++; continue; }
                        // A quote counts as closing only when a tab, CR, LF or the end of the text
                        // follows it. Otherwise close becomes text.Length and the opening quote is
                        // kept literally, so "ab"c stays "ab"c. With no closing quote at all,
                        // close stays -1 with the same effect.
                        close = k + 1 == text.Length || "\t\r\n".IndexOf(text[k + 1]) >= 0 ? k : text.Length;
                    }
                }
                if (close >= 0 && close < text.Length)
                {
                    cell.Append(text.Substring(i + 1, close - i - 1).Replace("\"\"", "\""));
                    i = close;
                }
                else if (text[i] == '\t' || text[i] == '\n' || (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n'))
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                    if (text[i] != '\t')
                    {
                        i += text[i] == '\r' ? 1 : 0;
                        lines.Add(cells.ToArray());
                        cells.Clear();
                    }
                }
                else
                {
                    cell.Append(text[i]);
                }
            }
            // A final line break adds no empty row, but a final tab still adds an empty cell:
            // a<TAB> gives one row ["a", ""]. Empty text returns an empty list.
            if (cell.Length > 0 || cells.Count > 0)
            {
                cells.Add(cell.ToString());
                lines.Add(cells.ToArray());
            }
            return lines;
        }
    }
}
