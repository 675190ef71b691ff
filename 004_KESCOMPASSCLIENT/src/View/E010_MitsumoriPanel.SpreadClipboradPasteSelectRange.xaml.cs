/*
 * Works from the spread grid's current selection: it collects the view-model rows behind the
 * selected ranges, pastes tab-separated clipboard text into the selected cells, and totals the
 * numeric cells in the selection. It also builds the Yoto and Seko lists from BukenInitData
 * filtered by shumokuCd and kamokuCd. It converts the lower-detail column-width map, held in
 * shitaMeisaiSpreadWidthInfo, to and from the pair of ArrayLists kept in application settings.
 * MakeShitaSpreadWidthInfo rebuilds the dictionary from the two lists that
 * setShitaSpreadInfoForSave writes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged 
    {
        #region メソッド
        /// <summary>
        /// 画面で選択しているスプレッドの内訳/明細/新規行を取得する。
        /// 内訳/明細で重複してあるデータは排除する
        /// </summary>
        /// <returns>画面で選択しているスプレッドの内訳/明細/新規行</returns>
        private IList getSpreadSelectRangeViews(bool isNewRow = false)
        {
            // Returns null when DataKbn is neither UCHIWAKE nor MEISAI, so callers must handle a
            // null list as well as an empty one.
            var cellRanges = spread.SelectedRanges;

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                List<VmUchiwakeView> retUchiSelViews = new List<VmUchiwakeView>();

                foreach (CellRange preView in cellRanges)
                {
                    // Each selected range is converted to a row index and count through
                    // GetSpreadIndex before the matching views are fetched; isNewRow is passed
                    // through unchanged.
                    var range = DataControl.GetSpreadIndex(Spread, preView);
                    IEnumerable<VmUchiwakeView> selectedViews =
                        DataControl.GetUchiwakeViewByRange(range.RowIndex, range.RowCount, isNewRow);

                    foreach (var view in selectedViews)
                    {
                        // Overlapping or repeated selections can return the same view more than
                        // once, so a view is added only if no Equals match is already in the list.
                        // The result keeps first-seen order.
                        if (!retUchiSelViews.Any(retView => retView.Equals(view)))
                        {
                            retUchiSelViews.Add(view);
                        }
                    }
                }

                return retUchiSelViews;
            }
            else if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                List<VmMeisaiView> retMeisaiSelViews = new List<VmMeisaiView>();

                foreach (CellRange preView in cellRanges)
                {
                    // Same flow as the UCHIWAKE branch, but it produces VmMeisaiView items through
                    // GetMeisaiViewByRange.
                    var range = DataControl.GetSpreadIndex(Spread, preView);
                    IEnumerable<VmMeisaiView> selectedViews =
                        DataControl.GetMeisaiViewByRange(range.RowIndex, range.RowCount, isNewRow);

                    foreach (var view in selectedViews)
                    {
                        if (!retMeisaiSelViews.Any(retView => retView.Equals(view)))
                        {
                            retMeisaiSelViews.Add(view);
                        }
                    }
                }

                return retMeisaiSelViews;
            }

            return null;
        }

        /// <summary>
        /// 範囲指定から行インデックスコレクションを返す。
        /// </summary>
        /// <param name="cellRanges">範囲指定</param>
        /// <returns>行インデックスコレクション</returns>
        public ReadOnlyCollection<int> GetCellRowIndex(ReadOnlyCollection<CellRange> cellRanges)
        {
            // Builds the union of the rows covered by all ranges, in first-seen order. For
            // example, ranges (Row 3, RowCount 2) and (Row 4, RowCount 3) give 3, 4, 5, 6. A range
            // with zero or negative RowCount adds nothing.
            List<int> retRowIndices = new List<int>();

            foreach (CellRange range in cellRanges)
            {
                int rowIndex = range.Row;

                for (int i = 0; i < range.RowCount; i++)
                {
                    int retIndex = rowIndex + i;
                    if (!retRowIndices.Contains(retIndex))
                    {
                        retRowIndices.Add(retIndex);
                    }
                }
            }

            return retRowIndices.AsReadOnly();
        }

        /// <summary>
        /// Excelから貼り付け（ユーザが範囲選択した場所から貼り付け
        /// </summary>
        /// <param name="spreadGrid">対象スプレッド</param>
        public void SpreadClipboradPasteSelectRange(GcSpreadGrid spreadGrid)
        {
            if (!Clipboard.ContainsText()) return;
            string pasteStr = Clipboard.GetText();
            // RemoveEmptyEntries drops blank lines, including the empty piece after a trailing
            // newline, so splitRows holds only the non-empty clipboard rows.
            var splitRows = pasteStr.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            ReadOnlyCollection<CellRange> cellRanges = spreadGrid.SelectedRanges;

            if (cellRanges == null || cellRanges.Count == 0) return;

            foreach (CellRange cellRange in cellRanges)
            {
                int copyRowIdx = 0;
                int pasteRowIdx = 0;

                // A negative Row is treated as starting at the top row. A negative RowCount means
                // the whole grid height is used.
                int pasteRowIndex = cellRange.Row < 0 ? 0 : cellRange.Row;
                int pasteRowCount = cellRange.RowCount < 0 ? spreadGrid.RowCount : cellRange.RowCount;
                // The paste covers at least as many rows as the clipboard has, so a single
                // selected cell still receives every copied row.
                if (pasteRowCount < splitRows.Length)
                {
                    pasteRowCount = splitRows.Length;
                }

                for (int i = 0; i < pasteRowCount; i++)
                {
                    pasteRowIdx = pasteRowIndex + i;

                    string[] splitCols = null;

                    // Clipboard rows repeat cyclically when the target is taller. For example, 2
                    // copied rows into a 5-row selection paste rows 0, 1, 0, 1, 0.
                    if (splitRows.Length <= copyRowIdx)
                    {
                        copyRowIdx = 0;
                    }
                    // When every clipboard line was blank, splitCols is the empty array, and the
                    // column loop below stops at once without writing anything.
                    splitCols = (splitRows.Length == 0) ? splitRows : splitRows[copyRowIdx].Split(new string[] { "\t" }, StringSplitOptions.None);

                    int pasteColIndex = cellRange.Column < 0 ? 0 : cellRange.Column;
                    int pasteColCount = cellRange.ColumnCount;
                    // A whole-row selection always pastes from column 0 across every grid column.
                    if (cellRange.RangeType == CellRangeType.RowRange)
                    {
                        pasteColIndex = 0;
                        pasteColCount = spreadGrid.ColumnCount;
                    }
                    else
                    {
                        // When the copied row has exactly as many fields as the grid has columns,
                        // the paste is aligned to column 0 whatever column was selected. The
                        // column count is then widened to cover every copied field.
                        if (spreadGrid.ColumnCount == splitCols.Length)
                        {
                            pasteColIndex = 0;
                        }
                        if (pasteColCount < splitCols.Length)
                        {
                            pasteColCount = splitCols.Length;
                        }
                    }

                    int pasteColIdx = 0;
                    for (int j = 0; j < pasteColCount; j++)
                    {
                        pasteColIdx = pasteColIndex + j;

                        // The copy into this row stops at the first of three limits: the end of
                        // the copied fields, the last grid column, or a row past the end of the
                        // grid.
                        if (splitCols.Length <= j) break;
                        if (spreadGrid.ColumnCount <= pasteColIdx) break;
                        if (spreadGrid.RowCount <= pasteRowIdx) break;

                        string copyStr = splitCols[j];

                        Cell cell = spreadGrid[pasteRowIdx, pasteColIdx];

                        // Locked cells, including those locked through their row or column, are
                        // skipped, and their clipboard field is consumed without being written.
                        if (!cell.InheritedLocked)
                        {
                            #region ★★★変数の型ごとに値をコンバート★★★

                            // The type of the cell's current value selects the conversion. Bool
                            // and decimal cells are only updated when the text parses, so
                            // unparsable input leaves the old value in place.
                            if (cell.Value is bool)
                            {
                                bool tempVal;
                                if (Boolean.TryParse(copyStr, out tempVal))
                                {
                                    cell.Value = tempVal;
                                }
                            }
                            else if (cell.Value is decimal)
                            {
                                decimal tempVal;
                                if (Decimal.TryParse(copyStr, out tempVal))
                                {
                                    cell.Value = tempVal;
                                }
                            }
                            else if (spreadGrid.Columns[pasteColIdx].CellType is NumberCellType)
                            {
                                decimal tempVal;
                                if (Decimal.TryParse(copyStr, out tempVal))
                                {
                                    cell.Value = tempVal;
                                }
                            }
                            else
                            {
                                // Any other cell receives the raw clipboard field as a string.
                                cell.Value = copyStr;
                            }

                            #endregion
                        }
                    }

                    copyRowIdx++;   // コピー配列の添え字を進める
                }
            }
        }

        /// <summary>
        /// 選択戦域の合計を算出
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        public decimal? GetSumSelectedRangeValue(GcSpreadGrid spread)
        {
            // Null means nothing could be summed: the selection or the grid is empty, or no cell
            // parsed as a number. sum stays null until the first successful parse, so a result of
            // 0 means real values that add up to zero.
            if (spread.SelectedRanges.Count == 0 || spread.Rows.Count == 0) return null;

            decimal? sum = null;

            decimal cnvVal = 0;

            int rowIdx = 0;
            int rowCnt = 0;
            int colIdx = 0;
            int colCnt = 0;

            foreach (CellRange range in spread.SelectedRanges)
            {
                rowIdx = range.Row;
                rowCnt = range.RowCount;
                colIdx = range.Column;
                colCnt = range.ColumnCount;

                // Whole-row, whole-column and viewport selections are widened to the full grid
                // extent on the open side. Plain cell ranges keep their own row and column bounds.
                switch (range.RangeType)
                {
                    case CellRangeType.RowRange:
                        colIdx = 0;
                        colCnt = spread.Columns.Count;
                        break;
                    case CellRangeType.ColumnRange:
                        rowIdx = 0;
                        rowCnt = spread.Rows.Count;
                        break;
                    case CellRangeType.ViewportRange:
                        rowIdx = 0;
                        rowCnt = spread.Rows.Count;
                        colIdx = 0;
                        colCnt = spread.Columns.Count;
                        break;
                }

                VmGroupSimulationView grpView = new VmGroupSimulationView();
                // colName is the text name of the StrKeisanSakiShukeiKg property, taken from a
                // throwaway instance. It is compared with the grid column names.
                string colName = CommonUtility.GetPropertyName(() => grpView.StrKeisanSakiShukeiKg);

                // The columns summed are the number columns in the range. In GROUP simulation mode
                // the StrKeisanSakiShukeiKg column is also included. The query is deferred, so it
                // is evaluated again for each row.
                var query =
                    from column in spread.Columns
                    where (
                        (column.CellType is NumberCellType ||
                        (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP && column.Name == colName))
                        && column.Index >= colIdx && column.Index < colIdx + colCnt)
                    select column;

                for (int i = rowIdx; i < (rowIdx + rowCnt); i++)
                {
                    // Hidden rows are left out of the total.
                    if (!spread.Rows[i].IsVisible) continue;

                    foreach (Column column in query)
                    {
                        Cell targetCell = spread.Rows[i].Cells[column.Index];

                        if (column.Name == colName)
                        {
                            string val = "";
                            if (targetCell.Value != null)
                            {
                                // Values in this column carry a three-character "(C)" prefix,
                                // which is cut off before parsing. For example, "(C)12.5" adds
                                // 12.5.
                                val = targetCell.Value.ToString().Substring("(C)".Length);
                            }

                            if (!string.IsNullOrWhiteSpace(val))
                            {
                                if (decimal.TryParse(val, out cnvVal))
                                {
                                    if (!sum.HasValue)
                                    {
                                        sum = 0;
                                    }
                                    sum += cnvVal;
                                }
                            }
                        }
                        else
                        {
                            if (targetCell.Value != null)
                            {
                                // Other columns are parsed from the value's ToString, so a cell
                                // that does not parse adds nothing.
                                if (decimal.TryParse(targetCell.Value.ToString(), out cnvVal))
                                {
                                    if (!sum.HasValue)
                                    {
                                        sum = 0;
                                    }
                                    sum += cnvVal;
                                }
                            }
                        }
                    }
                }
            }

            return sum;
        }

        /// <summary>
        /// 見積書物件情報より用途を取得します。
        /// </summary>
        /// <param name="shumokuCd">種目コード</param>
        /// <param name="kamokuCd">科目コード</param>
        /// <returns></returns>
        public IEnumerable<UdtReadYotoListRet> SelectYotoRec(string shumokuCd, string kamokuCd)
        {
            var retList = new List<UdtReadYotoListRet>();

            // With only shumokuCd given, matching rows are reduced to distinct code and name
            // pairs. Distinct on the anonymous type compares by value, which removes repeats that
            // differ only in KAMOKU_CD and other fields.
            if (!string.IsNullOrWhiteSpace(shumokuCd) && string.IsNullOrWhiteSpace(kamokuCd))
            {
                var yotoView =
                    (from A in BukenInitData.YotoList
                     where A.SHUMOKU_CD == shumokuCd
                     orderby A.DISP_NO
                     select new { YOTO_CD = A.YOTO_CD, YOTO_NM = A.YOTO_NM }).Distinct();

                retList.AddRange(
                    (from view in yotoView
                     select new UdtReadYotoListRet { YOTO_CD = view.YOTO_CD, YOTO_NM = view.YOTO_NM }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(shumokuCd) && !string.IsNullOrWhiteSpace(kamokuCd))
            {
                // With both codes given, the full matching records are returned as they are,
                // ordered by DISP_NO and without de-duplication.
                retList.AddRange(
                    (from A in BukenInitData.YotoList
                     where A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd
                     orderby A.DISP_NO
                     select A).ToList());
            }
            else
            {
                // When shumokuCd is blank, kamokuCd is ignored, and every distinct code and name
                // pair in YotoList is returned.
                var yotoView =
                    (from A in BukenInitData.YotoList
                     orderby A.DISP_NO
                     select new { YOTO_CD = A.YOTO_CD, YOTO_NM = A.YOTO_NM }).Distinct();

                retList.AddRange(
                    (from view in yotoView
                     select new UdtReadYotoListRet { YOTO_CD = view.YOTO_CD, YOTO_NM = view.YOTO_NM }).ToList());
            }

            // An empty result is replaced by one default-constructed entry, so callers always get
            // at least one item.
            if (!retList.Any())
            {
                retList.Add(new UdtReadYotoListRet());
            }

            return retList;
        }

        /// <summary>
        /// 見積書物件情報より施工条件を取得します。
        /// </summary>
        /// <param name="shumokuCd"></param>
        /// <param name="kamokuCd"></param>
        /// <returns></returns>
        public IEnumerable<UdtReadSekoListRet> SelectSekoRec(string shumokuCd, string kamokuCd)
        {
            var retList = new List<UdtReadSekoListRet>();

            // Same three-way filtering as SelectYotoRec, applied to SekoList and the SEKO code and
            // name pair.
            if (!string.IsNullOrWhiteSpace(shumokuCd) && string.IsNullOrWhiteSpace(kamokuCd))
            {
                var sekoView =
                    (from A in BukenInitData.SekoList
                     where A.SHUMOKU_CD == shumokuCd
                     orderby A.DISP_NO
                     select new { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM }).Distinct().ToList();

                retList.AddRange(
                    (from view in sekoView
                     select new UdtReadSekoListRet { SEKO_CD = view.SEKO_CD, SEKO_NM = view.SEKO_NM }).ToList());
            }
            else if (!string.IsNullOrWhiteSpace(shumokuCd) && !string.IsNullOrWhiteSpace(kamokuCd))
            {
                retList.AddRange(
                    (from A in BukenInitData.SekoList
                     where A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd
                     orderby A.DISP_NO
                     select A).ToList());
            }
            else
            {
                var sekoView =
                    (from A in BukenInitData.SekoList
                     orderby A.DISP_NO
                     select new { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM }).Distinct().ToList();

                retList.AddRange(
                    (from view in sekoView
                     select new UdtReadSekoListRet { SEKO_CD = view.SEKO_CD, SEKO_NM = view.SEKO_NM }).ToList());
            }

            // As in SelectYotoRec, an empty result becomes a single default-constructed entry.
            if (retList.Count() == 0)
            {
                retList.Add(new UdtReadSekoListRet());
            }

            return retList;
        }

        /// <summary>
        /// 下明細の列幅情報を作成する
        /// </summary>
        /// <param name="colList">列インデックスコレクション</param>
        /// <param name="widthList">列幅コレクション</param>
        /// <returns>作成した下明細の列幅情報</returns>
        public Dictionary<int, double> MakeShitaSpreadWidthInfo(ArrayList colList, ArrayList widthList)
        {
            Dictionary<int, double> retDic = new Dictionary<int, double>();

            int index;
            double width;

            // The lists are paired by position up to the shorter one, so extra entries in either
            // list are ignored. The elements must be boxed int and double, or the unboxing casts
            // throw InvalidCastException.
            for (int i = 0; (i < colList.Count) && (i < widthList.Count); i++)
            {
                index = (int)colList[i];
                width = (double)widthList[i];

                // For a repeated column index the first width wins. For example, columns [2, 5, 2]
                // with widths [10, 20, 30] give {2: 10, 5: 20}.
                if (!retDic.ContainsKey(index))
                {
                    retDic.Add(index, width);
                }
            }

            return retDic;
        }

        /// <summary>
        /// 下明細情報を退避情報にセットする
        /// </summary>
        public void setShitaSpreadInfoForSave()
        {
            ArrayList colList = new ArrayList();
            ArrayList widthList = new ArrayList();

            // Keys and values are appended in the same enumeration order, so position i in each
            // list forms one pair. MakeShitaSpreadWidthInfo relies on this when it rebuilds the
            // map.
            foreach (KeyValuePair<int, double> pair in shitaMeisaiSpreadWidthInfo)
            {
                colList.Add(pair.Key);
                widthList.Add(pair.Value);
            }

            // Only the in-memory settings values are assigned here; Settings.Save is not called in
            // this method.
            Properties.Settings.Default.SHITA_SPREAD_COLUMN = colList;
            Properties.Settings.Default.SHITA_SPREAD_WIDTH = widthList;
        }
        #endregion mEnd
    }
}
