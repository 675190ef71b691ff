/*
 * Parses tab-separated text into a list of rows of cell strings, in two variants that differ in
 * how a row ends. Both methods first drop every pair of double quotes, then scan one character at
 * a time: a double quote toggles quoted mode and is itself dropped, and inside quotes tabs and
 * line breaks stay part of the cell. Outside quotes a tab closes a cell, and a row is closed by
 * CRLF in AnalyzeSpread or by LF in AnalyzeExcel. Each call resets RowCount and ColumnCount and,
 * unless the input is null, replaces Result; rows shorter than the widest then get one empty cell
 * appended.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Holds the outcome of the last analysis; each Analyze call overwrites all three properties,
    /// except that null input leaves Result as it was.
    /// </summary>
    public class E010_TextAnalyzer
    {
        #region private const
        private const char TAB = '\t';
        private const char CR = '\r';
        private const char LF = '\n';
        private const char DOUBLE_QUATATION = '"';
        /// <summary>
        /// Two consecutive quotes are removed before scanning, so an escaped quote yields no
        /// character and an empty quoted cell "" becomes an empty cell.
        /// </summary>
        private const string ESCAPE_DOUBLE_QUATATION = "\"\"";
        #endregion

        #region プロパティ

        /// <summary>
        /// Excelの行数
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// Excelの最大列数(同値の場合は先にあるほうを優先)
        /// </summary>
        public int ColumnCount { get; set; }

        /// <summary>
        /// 解析結果
        /// </summary>
        public IList<IList<string>> Result { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_TextAnalyzer()
        {
            this.RowCount = 0;
            this.ColumnCount = 0;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Spread用の解析を行います
        /// </summary>
        public void AnalyzeSpread(string str)
        {
            // Counters are cleared first, so a null input leaves RowCount and ColumnCount at 0
            // while Result keeps its previous value.
            this.RowCount = 0;
            this.ColumnCount = 0;
            if (str == null)
            {
                return;
            }

            bool quatationFlg = false;    // ダブルクォート開始判定フラグ
            // Set by a CR outside quotes, and the next LF outside quotes ends the row only while
            // it is still set. A tab or quote clears it, but other characters do not, so in
            // "a\rb\n" the LF still ends a row with the cell "ab".
            bool yenFlg = false;          // CR判定フラグ
            // True only when the last character processed closed a row, so the flush after the
            // loop adds no empty row after a trailing line break.
            bool rowCompleteFlg = false;  // 行完了判定フラグ

            int rowCount = 0;                        // 行数
            int colCount = 0;                        // 列数
            int maxColumnCount = 0;                  // 最大列数

            List<IList<string>> result = new List<IList<string>>();
            IList<string> row = new List<string>();  // 行
            IList<char> word = new List<char>();  // 単語

            // エスケープされたダブルクォートを除去して解析
            string analyzeString = str.Replace(ESCAPE_DOUBLE_QUATATION, string.Empty);

            foreach (char c in analyzeString)
            {
                rowCompleteFlg = false;
                if (c == TAB || c == CR || c == LF || c == DOUBLE_QUATATION)
                {
                    switch (c)
                    {
                        case TAB:
                            if (quatationFlg)
                            {
                                word.Add(c);
                            }
                            else
                            {
                                yenFlg = false;
                                // colCount counts separators and the row end adds one more, so a
                                // row with two tabs has three columns.
                                colCount++;
                                row.Add(new string(word.ToArray()));
                                word.Clear();
                            }
                            break;
                        case CR:
                            if (quatationFlg)
                            {
                                word.Add(c);
                            }
                            else
                            {
                                // A CR outside quotes is not stored in the cell; it only arms the
                                // row break.
                                yenFlg = true;
                            }
                            break;
                        case LF:
                            if (quatationFlg)
                            {
                                word.Add(c);
                            }
                            else
                            {
                                // A bare LF outside quotes is dropped and ends no row.
                                if (yenFlg)
                                {
                                    rowCount++;
                                    colCount++;
                                    if (colCount > maxColumnCount) { maxColumnCount = colCount; }
                                    colCount = 0;
                                    rowCompleteFlg = true;

                                    row.Add(new string(word.ToArray()));
                                    word.Clear();
                                    // A new list is stored because row is cleared and reused for
                                    // the next row.
                                    result.Add(new List<string>(row));
                                    row.Clear();
                                }
                                yenFlg = false;
                            }
                            break;
                        case DOUBLE_QUATATION:
                            // The quote character itself never reaches the cell.
                            quatationFlg = !quatationFlg;
                            yenFlg = false;
                            break;
                        default:
                            // 来ることはありません
                            break;
                    }
                }
                else
                {
                    // 文字と判定
                    word.Add(c);
                }
            }

            // Flushes the pending cell and row when the text does not end with a row break; an
            // empty string therefore gives one row with one empty cell, RowCount 1 and ColumnCount
            // 1.
            if (!rowCompleteFlg)
            {
                rowCount++;
                colCount++;
                if (colCount > maxColumnCount) { maxColumnCount = colCount; }

                row.Add(new string(word.ToArray()));
                result.Add(new List<string>(row));
            }

            // ColumnCount is the widest row's cell count, taken before the padding below.
            this.RowCount = rowCount;
            this.ColumnCount = maxColumnCount;

            // 補正
            int maxRowCount = result.Max(x => x.Count());
            // result always holds at least one row here, so Max never sees an empty sequence. Each
            // row with fewer cells than the widest gets one empty string appended; e.g. rows of 3
            // and 2 cells both end with 3.
            var lessRows = result.Where(row2 => row2.Count() < maxRowCount);
            foreach (var list in lessRows)
            {
                list.Add(string.Empty);
            }

            this.Result = result;
        }

        /// <summary>
        /// ExcelCreater用の解析を行います
        /// </summary>
        public void AnalyzeExcel(string str)
        {
            this.RowCount = 0;
            this.ColumnCount = 0;
            if (str == null)
            {
                return;
            }

            bool quatationFlg = false;    // ダブルクォート開始判定フラグ
            bool rowCompleteFlg = false;  // 行完了判定フラグ
            int rowCount = 0;                        // 行数
            int colCount = 0;                        // 列数
            int maxColumnCount = 0;                  // 最大列数
            List<IList<string>> result = new List<IList<string>>();
            IList<string> row = new List<string>();  // 行
            IList<char> word = new List<char>();  // 単語

            // エスケープされたダブルクォートを除去して解析
            string analyzeString = str.Replace(ESCAPE_DOUBLE_QUATATION, string.Empty);

            foreach (char c in analyzeString)
            {
                rowCompleteFlg = false;
                if (c == TAB)
                {
                    if (quatationFlg)
                    {
                        word.Add(c);
                    }
                    else
                    {
                        colCount++;
                        row.Add(new string(word.ToArray()));
                        word.Clear();
                    }
                }
                else if (c == LF)
                {
                    if (quatationFlg)
                    {
                        word.Add(c);
                    }
                    else
                    {
                        // Any LF outside quotes ends the row, including one that follows a CR.
                        rowCount++;
                        colCount++;
                        if (colCount > maxColumnCount) { maxColumnCount = colCount; }
                        colCount = 0;
                        rowCompleteFlg = true;

                        row.Add(new string(word.ToArray()));
                        word.Clear();
                        result.Add(new List<string>(row));
                        row.Clear();
                    }
                }
                else if (c == DOUBLE_QUATATION)
                {
                    quatationFlg = !quatationFlg;
                }
                else
                {
                    // CR is not special in this variant and falls through to here, so with CRLF
                    // text the last cell of each row ends with a CR.
                    word.Add(c);
                }
            }

            // Same final flush as AnalyzeSpread: text ending in LF adds no empty row, and an empty
            // string gives one row with one empty cell.
            if (!rowCompleteFlg)
            {
                rowCount++;
                colCount++;
                if (colCount > maxColumnCount) { maxColumnCount = colCount; }

                row.Add(new string(word.ToArray()));
                result.Add(new List<string>(row));
            }

            this.RowCount = rowCount;
            this.ColumnCount = maxColumnCount;

            // 補正
            int maxRowCount = result.Max(x => x.Count());
            // Pads each shorter row with one empty cell, as AnalyzeSpread does.
            var lessRows = result.Where(row2 => row2.Count() < maxRowCount);
            foreach (var list in lessRows)
            {
                list.Add(string.Empty);
            }

            this.Result = result;
        }
        #endregion
    }
}
