/*
 * Totals the numeric cells in a spread grid's current selection and shows the result as status
 * text. A selection change on the active panel's ShitaSpread, while that panel is in
 * SHITA_MITSUMORI mode, leads to ShitaSpreadSelectionChangedAction. That method skips all work
 * while the panel's tree is changing, then calls shitaSumRangeValue and so sumRangeValue.
 * sumRangeValue turns each selected range into row and column indices through
 * ActivePanel.GetSpreadIndex, keeps only value-type columns known to ActivePanel.ColumnInf, and
 * adds the parsable cells of visible rows. When sumAllRangeFlg is false, breakdown and detail rows
 * are also filtered by their attribute, their exclusion flag and their amount kind before their
 * cells are added.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Infragistics.Windows;
using Infragistics.Windows.Helpers;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region スプレッドの行列集計
        /// <summary>
        /// スプレッドの範囲集計値を表示します
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private decimal? sumRangeValue(KSpreadGrid spread)
        {
            // With no selection or no rows there is nothing to add; null, not zero, tells the
            // caller to clear the status total.
            if (spread.SelectedRanges.Count == 0 || spread.Rows.Count == 0)
            {
                return null;
            }

            // ret stays null until the first cell parses as a decimal, so a selection holding only
            // blanks or text yields null rather than 0; num is only the TryParse output.
            decimal? ret = null;
            decimal num = 0;

            int rowIdx = 0;
            int rowCnt = 0;
            int colIdx = 0;
            int colCnt = 0;
            // With sumAllRangeFlg set, every visible row in each range is summed with no row-kind
            // or detail filtering; the else branch applies those filters.
            if (sumAllRangeFlg == true)
            {
                // Ranges are not merged, so a cell lying in two overlapping selected ranges is
                // added once for each range.
                foreach (CellRange cellRange in spread.SelectedRanges)
                {
                    // Index and column lookups read ActivePanel, whatever spread is passed in.
                    E010_MitsumoriDataControl.SpreadIndex spreadIndex = ActivePanel.GetSpreadIndex(spread, cellRange);
                    rowIdx = spreadIndex.RowIndex;
                    rowCnt = spreadIndex.RowCount;
                    colIdx = spreadIndex.ColumnIndex;
                    colCnt = spreadIndex.ColumnCount;

                    // Only grid columns whose header item name has an entry in ColumnInf and whose
                    // cell type is a number (enmCellType.Value) take part; columns with no match drop out of the join
                    // and are never summed.
                    var col = spread.Columns
                            .Join(
                                ActivePanel.ColumnInf,
                                A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName,
                                B => B.Key,
                                (A, B) => new { A, B })
                            .Where(a =>
                                a.A.Index >= colIdx &&
                                a.A.Index < (colIdx + colCnt) &&
                                a.B.Value.CellType == (int)E010_MitsumoriDataControl.enmCellType.Value)
                            .Select(a => a.A.Index)
                            .ToArray();
                    
                    // Rows run from rowIdx up to but not including rowIdx + rowCnt; for example
                    // RowIndex 3 and RowCount 2 visit rows 3 and 4, and hidden rows among them are
                    // skipped.
                    for (int i = rowIdx; i < (rowIdx + rowCnt); i++)
                    {
                        if (!spread.Rows[i].IsVisible)
                        {
                            continue;
                        }

                        foreach (var c in col)
                        {
                            GrapeCity.Windows.SpreadGrid.Cell cell = spread.Rows[i].Cells[c];
                            if (cell.Value != null)
                            {
                                // Values are parsed from their string form, so numbers held as
                                // text also count and non-numeric text is passed over; cells 10,
                                // "abc" and 2.5 give 12.5.
                                if (decimal.TryParse(cell.Value.ToString(), out num))
                                {
                                    if (!ret.HasValue)
                                    {
                                        ret = 0;
                                    }
                                    ret += num;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (CellRange cellRange in spread.SelectedRanges)
                {
                    E010_MitsumoriDataControl.SpreadIndex spreadIndex = ActivePanel.GetSpreadIndex(spread, cellRange);
                    rowIdx = spreadIndex.RowIndex;
                    rowCnt = spreadIndex.RowCount;
                    colIdx = spreadIndex.ColumnIndex;
                    colCnt = spreadIndex.ColumnCount;

                    // Same column filter as in the sumAllRangeFlg branch: only value-type columns
                    // known to ColumnInf inside the range's column span.
                    var col = spread.Columns
                            .Join(
                                ActivePanel.ColumnInf,
                                A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName,
                                B => B.Key,
                                (A, B) => new { A, B })
                            .Where(a =>
                                a.A.Index >= colIdx &&
                                a.A.Index < (colIdx + colCnt) &&
                                a.B.Value.CellType == (int)E010_MitsumoriDataControl.enmCellType.Value)
                            .Select(a => a.A.Index)
                            .ToArray();


                    for (int i = rowIdx; i < (rowIdx + rowCnt); i++)
                    {
                        if (!spread.Rows[i].IsVisible)
                        {
                            continue;
                        }

                        // Row kind comes from the row's Tag: a VmUchiwakeView or a VmMeisaiView
                        // gets the attribute checks below, and a row tagged with neither is summed
                        // without them.
                        var uchiRow = spread.Rows[i].Tag as VmUchiwakeView;
                        if (uchiRow != null)
                        {
                            // In view types 2 and 3, an "M" row with branch number 0 is checked against
                            // the row below it, and that next row's attribute decides whether the
                            // row is counted; a next row that is not an item row skips this one.
                            if (MitViewModel.ViewType >= 2 && uchiRow.KanriRowType == "M" && uchiRow.KanriRowEdaban == 0)
                            {
                                // The bounds check keeps the last grid row from reading past the
                                // end; an M row at the bottom with nothing below it is skipped.
                                var uchiItemRow = (i + 1 < spread.Rows.Count) ? spread.Rows[i + 1].Tag as VmUchiwakeView : null;
                                if (uchiItemRow == null)
                                {
                                    continue;
                                }
                                if (uchiItemRow.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KBN.NORMAL)
                                {
                                    continue;
                                }
                            }
                            else if (uchiRow.KanriRowType == "M")
                            {
                                // Outside that paired case an M row is judged by its own
                                // attribute; rows of any other KanriRowType are not filtered here.
                                if (uchiRow.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != (int)E010_MitsumoriCommon.UCHIWAKE_ZOKUSEI_KBN.NORMAL)
                                {
                                    continue;
                                }
                            }
                        }

                        var meiRow = spread.Rows[i].Tag as VmMeisaiView;
                        if (meiRow != null)
                        {
                            // Same pairing rule as for breakdown rows: an M row with branch number
                            // 0 is counted only when the row below is a VmMeisaiView with the
                            // NORMAL attribute.
                            if (MitViewModel.ViewType >= 2 && meiRow.KanriRowType == "M" && meiRow.KanriRowEdaban == 0)
                            {
                                int mergeIdx = i + 1;
                                if (mergeIdx >= spread.Rows.Count)
                                {
                                    continue;
                                }

                                var meiDetailRow = spread.Rows[i + 1].Tag as VmMeisaiView;
                                if (meiDetailRow == null)
                                {
                                    continue;
                                }

                                if (meiDetailRow.MeisaiKihon.MEISAI_ZOKUSEI_KBN != (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.NORMAL)
                                {
                                    continue;
                                }
                            }
                            else if (meiRow.KanriRowType == "M")
                            {
                                if (meiRow.MeisaiKihon.MEISAI_ZOKUSEI_KBN != (int)E010_MitsumoriCommon.MEISAI_ZOKUSEI_KBN.NORMAL)
                                {
                                    continue;
                                }
                            }
                        }

                        foreach (var c in col)
                        {
                            // Header info names the table and the MototeiKbn key of the detail
                            // record that governs this cell; columns of other tables, or rows of
                            // the other kind, go straight to the sum.
                            var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[c].Name);
                            if (columnHeader.TableName == "UdtIOUchiwakeDetail" && uchiRow != null)
                            {
                                // A row with no detail of the column's kind (kind 90 is added to item
                                // rows only) falls back to a new default detail, so its cells are
                                // still summed unless the default's flags say otherwise.
                                var detail = new UdtIOUchiwakeDetail();

                                if (uchiRow.UchiwakeDetail.ContainsKey(columnHeader.MototeiKbn.Value))
                                {
                                    detail = uchiRow.UchiwakeDetail[columnHeader.MototeiKbn.Value];
                                }

                                // The ?? operator binds looser than ==, so this reads as HAIJO_FLG
                                // ?? false: a true exclusion flag drops the cell and a null flag
                                // counts as not excluded.
                                if (detail.HAIJO_FLG ?? false == true)
                                {
                                    continue;
                                }

                                // A null amount kind is treated as 0; cells whose amount kind is
                                // MANUAL are left out of the total.
                                if ((detail.UCHIWAKE_KIN_UCHI_KBN ?? 0) == (int)E010_MitsumoriCommon.UCHIWAKE_KIN_UCHI_KBN.MANUAL)
                                {
                                    continue;
                                }
                            }
                            else if (columnHeader.TableName == "UdtIOMeisaiDetail" && meiRow != null)
                            {
                                // A row with no detail of the column's kind (kind 90 on view 2's upper row
                                // or a remark row) is read through a new default detail, as a breakdown row is.
                                var detail = meiRow.MeisaiDetail.ContainsKey(columnHeader.MototeiKbn.Value) ? meiRow.MeisaiDetail[columnHeader.MototeiKbn.Value] : new UdtIOMeisaiDetail();

                                // Same exclusion rule as for breakdown details: true drops the
                                // cell, null keeps it.
                                if (detail.HAIJO_FLG ?? false == true)
                                {
                                    continue;
                                }

                                // A null amount kind is treated as 0, and cells whose detail
                                // amount kind is MANUAL are left out.
                                if ((detail.MEISAI_KIN_UCHI_KBN ?? 0) == (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.MANUAL)
                                {
                                    continue;
                                }
                            }

                            GrapeCity.Windows.SpreadGrid.Cell cell = spread.Rows[i].Cells[c];
                            if (cell.Value != null)
                            {
                                if (decimal.TryParse(cell.Value.ToString(), out num))
                                {
                                    if (!ret.HasValue)
                                    {
                                        ret = 0;
                                    }
                                    ret += num;
                                }
                            }
                        }
                    }
                }
            }

            // Null when no cell parsed, otherwise the running total across all selected ranges.
            return ret;
        }
        #endregion

        #region スプレッドのフォーカス変更
        private void ShitaSpread_SelectionChanged(object sender, System.EventArgs e)
        {
            // Events from any spread other than the active panel's ShitaSpread are ignored; the
            // cast to object makes this an object.Equals check against the sender.
            if (!((object)ActivePanel.ShitaSpread).Equals(sender))
            {
                return;
            }

            // The total is only refreshed while the active panel is in SHITA_MITSUMORI mode.
            if (ActivePanel.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI)
            {
                return;
            }

            ShitaSpreadSelectionChangedAction(ActivePanel);
        }
        #endregion

        /// <summary>
        /// 下見積スプレッドの選択範囲の合計
        /// </summary>
        private decimal? shitaSumRangeValue(E010_MitsumoriPanel panel)
        {
            // The panel supplies only the spread; sumRangeValue still takes index and column info
            // from ActivePanel.
            return sumRangeValue(panel.ShitaSpread);
        }

        public void ShitaSpreadSelectionChangedAction(E010_MitsumoriPanel panel)
        {
            // While the panel's tree is changing, no sum is computed and the status text is left
            // as it was.
            if (panel.IsTreeChanging)
            {
                return;
            }

            decimal? sum;

            sum = shitaSumRangeValue(panel);

            if (!sum.HasValue)
            {
                // A null sum, from no selection or no parsable cell, clears the status text.
                SetStatusSumValue(string.Empty);
            }
            else
            {
                // The custom format groups thousands and keeps up to four decimals without
                // trailing zeros: 1234567.50 shows as 1,234,567.5, 0.5 as .5, and a total of
                // exactly 0 as an empty string.
                SetStatusSumValue(sum.Value.ToString("#,###.####"));
            }
        }
    }
}
