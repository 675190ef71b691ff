/*
 * Handles change propagation and cell colouring for the simulation spread grid. refAllValue walks
 * the grid rows and finds each row's before-edit and current DataRow by row number. It passes any
 * changed name, maker, comment or external rate value to refInputValue. The colour button handler
 * either picks a name or rate colour through a colour dialog that is created once and stores it,
 * or applies or clears colours on the rows of the current selection. Colouring by row index goes
 * through setCellColor(rowIdx...), which writes the colour into the row's simulation data, appends
 * one undo entry and then hands painting to the Cell overload; the handler creates opeRec before
 * that loop and pushes it onto the undo stack afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using System.Collections.Generic;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using System.Data;
using System.Windows.Threading;
using System.Media;
using Cell = GrapeCity.Windows.SpreadGrid.Cell;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// 編集をスプレッドに戻す
        /// </summary>
        private void refAllValue()
        {
            // Row 0 is not visited; each remaining grid row is matched to its data by the row
            // number held in DT_ROW_NO, not by its grid index.
            for (int row = 1; row < simulationSpread.RowCount; row++)
            {
                int? changeRowNo = (int?)simulationSpread.Cells[row, F010_010_SimulationNew.DT_ROW_NO].Value;
                // A row without a row number has no backing DataRow, so nothing can be compared
                // for it.
                if (!changeRowNo.HasValue)
                {
                    continue;
                }
                // The same filter runs on the before-edit table and the current table, so
                // beforeRow and nextRow describe one logical row; only the first match of each is
                // used.
                DataRow[] beforeRow = spreadTableBeforeData.Select(DT_ROW_NO + " = ' " + changeRowNo.ToString() + "' ", "");
                DataRow[] nextRow = spreadTable.Select(DT_ROW_NO + " = ' " + changeRowNo.ToString() + "' ", "");
                // Rows missing from either table are left untouched, as are rows whose
                // TEI_KAKERITSU_CD is "*" in either table.
                if (beforeRow.Count() <= 0 || nextRow.Count() <= 0 || (string)beforeRow.FirstOrDefault()[DT_TEI_KAKERITSU_CD] == "*" ||
                    (string)nextRow.FirstOrDefault()[DT_TEI_KAKERITSU_CD] == "*") { continue; }

                // 定掛名称
                string beforeNm = beforeRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM] == DBNull.Value ? null : beforeRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM].ToString();
                // DBNull is turned into null, so two empty values compare equal and no change is
                // reported for them.
                string nextNm = nextRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM] == DBNull.Value ? null : nextRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM].ToString();
                // メーカー名称
                string beforeMnm = beforeRow.FirstOrDefault()[DT_MAKER_NM] == DBNull.Value ? null : beforeRow.FirstOrDefault()[DT_MAKER_NM].ToString();
                // Maker names follow the same DBNull-to-null rule, so an empty maker on both sides
                // is not treated as a change.
                string nextMnm = nextRow.FirstOrDefault()[DT_MAKER_NM] == DBNull.Value ? null : nextRow.FirstOrDefault()[DT_MAKER_NM].ToString();
                // コメント
                string before = beforeRow.FirstOrDefault()[DT_COMMENT] == DBNull.Value ? null : beforeRow.FirstOrDefault()[DT_COMMENT].ToString();
                // Comments are compared as strings after the same conversion; whitespace
                // differences count as changes.
                string next = nextRow.FirstOrDefault()[DT_COMMENT] == DBNull.Value ? null : nextRow.FirstOrDefault()[DT_COMMENT].ToString();
                CellPosition cellPos;

                // 定掛が変わっていた場合
                if (beforeNm != nextNm)
                {
                    // Each changed value goes to refInputValue with its cell position and both raw
                    // column values, which may still be DBNull; the text columns pass true as the
                    // fifth argument and the rate columns below pass false.
                    cellPos = simulationSpread.Cells[row, (int)COL_HOKEN.COL_TEIKAKE_NM].Position;
                    refInputValue(cellPos, true, beforeRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM], nextRow.FirstOrDefault()[DT_TEI_KAKERITSU_NM], true, false);
                }
                // メーカー名が変わっている場合
                if (beforeMnm != nextMnm)
                {
                    cellPos = simulationSpread.Cells[row, (int)COL_HOKEN.COL_MAKER_NM].Position;
                    refInputValue(cellPos, true, beforeRow.FirstOrDefault()[DT_MAKER_NM], nextRow.FirstOrDefault()[DT_MAKER_NM], true, false);
                }
                // コメントが変わっている場合
                if (before != next)
                {
                    cellPos = simulationSpread.Cells[row, (int)COL_HOKEN.COL_COMMENT].Position;
                    refInputValue(cellPos, true, beforeRow.FirstOrDefault()[DT_COMMENT], nextRow.FirstOrDefault()[DT_COMMENT], true, false);
                }

                // 明細行数が0以下でない場合
                if (!((int?)beforeRow.FirstOrDefault()[DT_MEISAI_LINE_CNT] <= 0) && !((int?)nextRow.FirstOrDefault()[DT_MEISAI_LINE_CNT] <= 0))
                {
                    // A null line count passes the check above, because null <= 0 is false; only a
                    // count of zero or less in either table skips the rate comparison. Rows whose
                    // subtotal type is LEASE_RENTAL or higher also skip it, while a DBNull type
                    // does not.
                    if (nextRow.FirstOrDefault()[DT_SHOKEIHI_SHUBETSU_KBN] != DBNull.Value
                        && (int?)nextRow.FirstOrDefault()[DT_SHOKEIHI_SHUBETSU_KBN] >= (int)F010_010_SimulationNew.ShokeihiType.LEASE_RENTAL)
                    { continue; }

                    // 外部料率
                    decimal? beforeExt = beforeRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT] == DBNull.Value ? null : (decimal?)beforeRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT];
                    // The rates are compared as decimal?, so a change from empty to any value, or
                    // back, counts as a change.
                    decimal? nextExt = nextRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT] == DBNull.Value ? null : (decimal?)nextRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT];
                    // 外部定価料率
                    decimal? beforeExtTei = beforeRow.FirstOrDefault()[DT_OUT_TEIKA_RT] == DBNull.Value ? null : (decimal?)beforeRow.FirstOrDefault()[DT_OUT_TEIKA_RT];
                    decimal? nextExtTei = nextRow.FirstOrDefault()[DT_OUT_TEIKA_RT] == DBNull.Value ? null : (decimal?)nextRow.FirstOrDefault()[DT_OUT_TEIKA_RT];

                    // 外部料率が変わっている場合
                    if (beforeExt != nextExt)
                    {
                        // A changed external unit rate is shown in the GAIBU_NETTEIKA_RT column of
                        // the simulation layout.
                        cellPos = simulationSpread.Cells[row, (int)COL_SIMU.COL_GAIBU_NETTEIKA_RT].Position;
                        refInputValue(cellPos, true, beforeRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT], nextRow.FirstOrDefault()[DT_OUT_TANKA_KAKE_RT], false, false);
                    }

                    // 外部定価料率が変わっている場合
                    if (beforeExtTei != nextExtTei)
                    {
                        cellPos = simulationSpread.Cells[row, (int)COL_SIMU.COL_NETTEIKA_RT].Position;
                        // Unlike the other calls, this one passes the already converted decimal?
                        // values, so refInputValue receives null rather than DBNull for an empty
                        // rate.
                        refInputValue(cellPos, true, beforeExtTei, nextExtTei, false, false);
                    }
                }
            }
        }

        #region カラー設定
        /// <summary>
        /// セルカラー設定処理
        /// </summary>
        private void CellCollorButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The clicked button's Name selects the operation; the two Label swatches inside the
            // combo templates show the colours picked so far.
            Button btn = sender as Button;
            Label color1 = this.comFusenColor1.Template.FindName("ButtonColor1", this.comFusenColor1) as Label;
            Label color2 = this.comFusenColor2.Template.FindName("ButtonColor2", this.comFusenColor2) as Label;
            // The dialog is created on first use and reused on later clicks.
            if (colorDialog == null)
            {
                colorDialog = new KColorDialog();
            }
            if (btn.Name == "meishoColorSelect" || btn.Name == "kakeritsuColorSelect")
            {
                // Cancelling leaves the stored colour and its swatch unchanged.
                if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // The ARGB int is kept in meishoColor or kakeritsuColor for later "Set" clicks and
                // is also drawn on the matching swatch.
                int colorARGB = colorDialog.ColorARGB;
                SolidColorBrush brush = intToBrush(colorARGB);
                if (btn.Name == "meishoColorSelect")
                {
                    color1.Background = brush;
                    meishoColor = colorARGB;
                }
                else
                {
                    color2.Background = brush;
                    kakeritsuColor = colorARGB;
                }
                return;
            }
            else if (this.simulationSpread.SelectedRanges != null && this.simulationSpread.SelectedRanges.Any())
            {
                // A fresh undo record with empty parallel lists; setCellColor(rowIdx...) appends
                // to these lists through this.opeRec, so the record must exist before the row
                // loop. isBackGround marks it as a colour change.
                opeRec = new DObjOperationRecord();
                opeRec.isBackGround = true;
                opeRec.cellPosition = new List<Object>();
                opeRec.rowNo = new List<int>();
                opeRec.beforeData = new List<decimal?>();
                opeRec.afterData = new List<decimal?>();
                opeRec.beforeDatastr = new List<string>();
                opeRec.afterDatastr = new List<string>();
                opeRec.beforeDataColor = new List<int?>();
                opeRec.afterDataColor = new List<int?>();
                opeRec.isString = new List<bool>();

                foreach (var selectedRange in this.simulationSpread.SelectedRanges)
                {
                    int startIndex = 0;
                    int endIndex = 0;
                    // endIndex is a row count passed to Enumerable.Range, not an end row. A Cells
                    // range at Row 5 with RowCount 3 yields rows 5, 6 and 7; All and Columns cover
                    // rows 0 to RowCount - 1; any other range type yields no rows.
                    switch (selectedRange.RangeType)
                    {
                        case CellRangeType.All:
                            startIndex = 0;
                            endIndex = this.simulationSpread.RowCount;
                            break;
                        case CellRangeType.Cells:
                            startIndex = selectedRange.Row;
                            endIndex = selectedRange.RowCount;
                            break;
                        case CellRangeType.Columns:
                            startIndex = 0;
                            endIndex = this.simulationSpread.RowCount;
                            break;
                        case CellRangeType.Rows:
                            startIndex = selectedRange.Row;
                            endIndex = selectedRange.RowCount;
                            break;
                    }
                    // ignoreFlag stays true, so the two Set operations colour cells even when they
                    // are locked.
                    bool ignoreFlag = true;
                    foreach (int rowIdx in Enumerable.Range(startIndex, endIndex))
                    {
                        // The grid's row number is the index into calcData; rows without one, or
                        // with one outside calcData, fail the range checks below.
                        int? targetRowNo = this.simulationSpread[rowIdx, (int)COL_SIMU.COL_ROW_NO].Value as int?;
                        // 名称色クリア
                        if (btn.Name == "meishoColorClear")
                        {
                            // Name clearing passes ignoreLock false, so a locked name cell keeps
                            // its colour and gets no undo entry.
                            setCellColor(rowIdx, null, COL_SIMU.COL_SHUKEI1_NM, false);
                        }
                        // 掛率色クリア
                        else if (btn.Name == "kakeritsuColorClear")
                        {
                            if (targetRowNo.HasValue && calcData != null && 0 <= targetRowNo.Value && targetRowNo.Value < calcData.Count)
                            {
                                // The first step clears SIM_KAKE_RT_COLOR to null. The second
                                // condition then reads the new value, so a row just cleared can at
                                // once get gaibuNetteikaRtColor on GAIBU_NETTEIKA_RT when
                                // doSetCellColor returns true for the TEKI_UGAI and
                                // GAIBU_NETTEIKA_RT values. That painting uses the Cell overload
                                // and adds no undo entry; both steps need isInGaibuOutNet and skip
                                // group code "*".
                                WsSimulationCalcData calc = calcData[targetRowNo.Value];
                                // 掛率色をクリア
                                if (isInGaibuOutNet && calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any() && calc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR != null
                                    && calc.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*")
                                    setCellColor(rowIdx, null, COL_SIMU.COL_SAKI_KG_RT, true);
                                // 摘要内外料率が入力されていて、外部数値表示の掛率背景色入力があれば
                                if (isInGaibuOutNet && calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any()
                                && calc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR == null
                                && doSetCellColor(this.simulationSpread[rowIdx, (int)COL_SIMU.COL_TEKI_UGAI].Value, this.simulationSpread[rowIdx, (int)COL_SIMU.COL_GAIBU_NETTEIKA_RT].Value)
                                && calc.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*")
                                    setCellColor(this.simulationSpread[rowIdx, (int)COL_SIMU.COL_GAIBU_NETTEIKA_RT], gaibuNetteikaRtColor, true);                                    
                            }
                        }
                        // 名称色設定
                        else if (btn.Name == "meishoColorSet")
                        {
                            if (targetRowNo.HasValue && calcData != null && 0 <= targetRowNo.Value && targetRowNo.Value < calcData.Count)
                            {
                                WsSimulationCalcData calc = calcData[targetRowNo.Value];
                                // A row is coloured only when it has at least one setsubi entry
                                // and its first entry's group code is not "*".
                                if (calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any()
                                    && calc.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*")
                                    setCellColor(rowIdx, meishoColor, COL_SIMU.COL_SHUKEI1_NM, ignoreFlag);
                            }
                        }
                        // 掛率色設定
                        else if (btn.Name == "kakeritsuColorSet")
                        {
                            if (targetRowNo.HasValue && calcData != null && 0 <= targetRowNo.Value && targetRowNo.Value < calcData.Count)
                            {
                                WsSimulationCalcData calc = calcData[targetRowNo.Value];
                                // The same group code rule as for names applies to the rate
                                // colour.
                                if (calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any()
                                    && calc.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*")
                                    setCellColor(rowIdx, kakeritsuColor, COL_SIMU.COL_SAKI_KG_RT, ignoreFlag);
                            }
                        }
                    }
                }
                // The record is pushed even when no cell was added to it; a new operation makes
                // the old redo history unusable, so redo is cleared.
                undoList.Push(opeRec);
                this.canUndo = true;
                redoList.Clear();
                this.canRedo = false;
            }
        }

        /// <summary>
        /// 設備シミュレーションスプレッドに色を設定する
        /// </summary>
        /// <param name="rowIdx">対象行</param>
        /// <param name="color">設定色（nullの場合は白）</param>
        /// <param name="ignoreLock">セルのロック判定を無視するか</param>
        /// <param name="column">対象列</param>
        private void setCellColor(int rowIdx, int? color, COL_SIMU column, bool ignoreLock)
        {
            // The row number read from COL_ROW_NO is used as the calcData index through ElementAt.
            int? targetRowNo = this.simulationSpread[rowIdx, (int)COL_SIMU.COL_ROW_NO].Value as int?;
            if (!targetRowNo.HasValue) { return; }
            WsSimulationCalcData calc = this.calcData.ElementAt(targetRowNo.Value);
            Cell cell = this.simulationSpread[rowIdx, (int)column];
            // 行が表示されていない場合は色を付けない
            if (!this.simulationSpread.Rows[rowIdx].IsVisible) { return; }
            // ロック判定を無視する場合、またはセルがロックされていない場合（セル未設定時は行のロックに従う）
            if (ignoreLock 
                || !(cell.Locked == true
                || (cell.Locked == null && ((SpreadBand)this.simulationSpread.Rows[rowIdx]).Locked == true)))
            {
                ///// Undo用 ↓↓↓↓
                var position = cell.Position;
                // Every per-cell undo list gets one entry per coloured cell, and they must stay in
                // step by index. beforeDataColor is appended further down, with null when no data
                // row exists.
                this.opeRec.cellPosition.Add(position);
                // rowNo is read again, from DT_ROW_NO, at the cell's own row, which is the same
                // grid row as rowIdx.
                int rowNo = (int)this.simulationSpread.Cells[position.Row, DT_ROW_NO].Value;
                this.opeRec.rowNo.Add(rowNo);
                // The numeric and string slots stay null and isString stays false; only the colour
                // slots carry data in this undo entry.
                this.opeRec.beforeData.Add(null);
                this.opeRec.afterData.Add(null);
                this.opeRec.isString.Add(false);
                this.opeRec.beforeDatastr.Add(null);
                this.opeRec.afterDatastr.Add(null);
                // The new colour is recorded before the data changes; null here means the colour
                // was cleared.
                this.opeRec.afterDataColor.Add(color);
                ///// Undo用 ↑↑↑↑

                // 数値表示に行がなかった場合は追加する。
                if (this.rouAllDispFlg && (calc.setsubiSimulationList == null || ! calc.setsubiSimulationList.Any()))
                {
                    // Only an existing empty list gets a new row. A null list stays null, so the
                    // column branch below records a null before-colour and stores nothing.
                    if (calc.setsubiSimulationList != null)
                    {
                        keyInfo selectedKeyItem = new keyInfo();
                        // The group code comes from the grid column whose key keyDic holds for the
                        // selected setsubi frame key.
                        keyDic.TryGetValue(selectedKeyValue[(int)SimulationCommonInfo.selectedKeyIndex.設備太枠], out selectedKeyItem);
                        string targetCd = (this.simulationSpread.Cells[rowIdx, selectedKeyItem.Code].Value as string).TrimEnd();
                        // 数値表示行追加
                        int sourceTeikei = int.Parse(source.SelectedValue.ToString());
                        int destTeikei = int.Parse(dest.SelectedValue.ToString());
                        UdtSetsubiSimulationInf addRow = new UdtSetsubiSimulationInf();
                        addRow.BUKEN_NO = bukenInfo.BUKEN_NO;
                        addRow.SIM_GROUP_KBN = selectedKeyValue[(int)SimulationCommonInfo.selectedKeyIndex.設備太枠];
                        addRow.SIM_GROUP_CD = targetCd;
                        addRow.SIM_FROM_MOTO_TEI_KBN = sourceTeikei;
                        addRow.SIM_TO_MOTO_TEI_KBN = destTeikei;
                        // The audit fields get empty strings and DateTime.Today, which is today's
                        // date at midnight.
                        addRow.CREATE_LOGIN_ID = string.Empty;
                        addRow.CREATE_DT = DateTime.Today;
                        addRow.CREATE_PG = string.Empty;
                        addRow.UPDATE_LOGIN_ID = string.Empty;
                        addRow.UPDATE_DT = DateTime.Today;
                        addRow.UPDATE_PG = string.Empty;
                        ((List<UdtSetsubiSimulationInf>)calc.setsubiSimulationList).Add(addRow);
                    }
                }

                // Only these two columns store a colour in the data; for any other column no
                // beforeDataColor entry is added.
                if (column == COL_SIMU.COL_SHUKEI1_NM)
                {
                    if (calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any())
                    {
                        // The first setsubi entry holds the row's name colour. Its old value goes
                        // into the undo record before it is overwritten, and the first
                        // meisaiDispOnly entry is given the same colour.
                        this.opeRec.beforeDataColor.Add(calc.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR);
                        calc.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR = color;
                        if (calc.meisaiDispOnlyList != null && calc.meisaiDispOnlyList.Any())
                        {
                            calc.meisaiDispOnlyList.First().SIM_TEISHUTSU_NM_COLOR = color;
                        }
                    }
                    else
                    {
                        this.opeRec.beforeDataColor.Add(null);
                    }
                }
                else if (column == COL_SIMU.COL_SAKI_KG_RT)
                {
                    if (calc.setsubiSimulationList != null && calc.setsubiSimulationList.Any())
                    {
                        // The rate colour follows the same pattern: the old value goes to undo,
                        // then the first setsubi entry and the first meisaiDispOnly entry are
                        // updated.
                        this.opeRec.beforeDataColor.Add(calc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR);
                        calc.setsubiSimulationList.First().SIM_KAKE_RT_COLOR = color;
                        if (calc.meisaiDispOnlyList != null && calc.meisaiDispOnlyList.Any())
                        {
                            calc.meisaiDispOnlyList.First().SIM_KAKE_RT_COLOR = color;
                        }
                    }
                    else
                    {
                        this.opeRec.beforeDataColor.Add(null);
                    }
                }

                // Both flags mark unsaved changes: updateChkFlg for the screen and changeFlag for
                // this calcData entry.
                updateChkFlg = true;
                calc.changeFlag = true;
            }
            // Painting happens outside the lock branch, but the Cell overload repeats the same
            // lock test with the same ignoreLock. A locked cell is therefore neither recorded nor
            // painted.
            setCellColor(cell, color, ignoreLock);
        }

        /// <summary>
        /// スプレッドにセット色を設定する
        /// </summary>
        /// <param name="cell">セルオブジェクト</param>
        /// <param name="color">色</param>
        /// <param name="ignoreLock">セルのロック判定を無視するか</param>
        private void setCellColor(Cell cell, int? color, bool ignoreLock = false)
        {
            /// ロックされたセルは処理しない
            if (!(cell.Locked == true || (cell.Locked == null && this.simulationSpread.Rows[cell.Position.Row].Locked == true)) || ignoreLock)
            {
                // Null means white, so clearing paints the cell white instead of removing its
                // background.
                var cellColor = color.HasValue ? intToBrush(color.Value) : new SolidColorBrush(Colors.White);
                var cellElement = cell.Background as SolidColorBrush;
                if (cellElement != null)
                {
                    // The brush is replaced only when its colour differs, so asking for the
                    // current colour leaves the existing brush object in place.
                    if (cellColor.Color != cellElement.Color)
                    {
                        cell.Background = cellColor;
                    }
                }
                else
                {
                    // A background that is missing or is not a SolidColorBrush is always replaced.
                    cell.Background = cellColor;
                }
            }
        }
        #endregion

    }
}
