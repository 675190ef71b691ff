/*
 * Finishes a paste into the active panel's detail grid. It writes back the recorded pasted cell
 * values and stretches the selection to the last pasted cell. If the paste followed a cut, it runs
 * spreadMeisaiUpdate over every cell of the cut source range. When isTeiKakePaste is set, each
 * pasted rate code is resolved to its name, and when SystemType is 1 the material data of all rows
 * is gathered for one overwrite call before the rows are re-coloured. Selection ranges, the cut
 * and paste flags and pasteMeisaiIdxCnt are shared through ActivePanel, and every step is awaited
 * in order, ending with an update mark and an undo snapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

using Infragistics.Windows.Ribbon;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// async void, so callers cannot await it, and an exception thrown after the first await is
        /// not returned to the caller.
        /// </summary>
        private async void pasteMeisai()
        {
            KSpreadGrid Spread = ActivePanel.spreadMeisho;
            // Each entry is keyed by row and column name, so values are put back by column name
            // whatever the grid's current column order.
            foreach (var item in ActivePanel.SpreadMeishoRedoForPasted)
            {
                Spread.Cells[item.Key.Row, item.Key.ColumnName].Value = item.Value;
            }
            if (ActivePanel.spreadMeishoSelRange != null)
            {
                // A negative column or a zero column count skips the resize, so the recorded range
                // is kept as it stands.
                if (ActivePanel.spreadMeishoSelRange.Column > -1 && ActivePanel.spreadMeishoSelRange.ColumnCount > 0)
                {
                    if (ActivePanel.VisibleColumnCountPrev != null)
                    {
                        var pasteColCount = 0;
                        var pasteRowCount = 0;
                        var area = ActivePanel.spreadMeishoSelRange;
                        // 最終表示カラムインデックスを取得
                        var vsblColIdx = Spread.Columns.Skip(area.Column).TakeWhile(cell => cell.IsVisible == true).Count();
                        // The new range runs from the old top-left cell to the last pasted cell:
                        // origin row 5, column 2 with last pasted row 7 and column 4 gives
                        // CellRange(5, 2, 3, 3).
                        pasteColCount = ActivePanel.LastPastedColumnIndex - area.Column + 1;
                        var vsblRowIdx = Spread.Rows.Skip(area.Row).TakeWhile(cell => cell.IsVisible == true).Count();
                        pasteRowCount = ActivePanel.LastPastedRowIndex - area.Row + 1;
                        // This range is selected again after the cut handling, after
                        // KeyboardEventShori and at the end.
                        ActivePanel.spreadMeishoSelRange = new CellRange(area.Row, area.Column, pasteRowCount, pasteColCount);
                    }
                }
                if (isSpreadMeishoCut)
                {
                    var currColCount = 0;
                    // Leaves currColCount at the index of the last visible column, not at a count;
                    // it is used below when the cut range has no column count.
                    foreach (var col in Spread.Columns)
                    {
                        if (col.IsVisible)
                        {
                            currColCount = col.Index;
                        }
                    }
                    Spread.Select(ActivePanel.spreadMeishoSelRange, SelectionType.Single);
                    // Clearing the flag before the loop means the source cells are processed once
                    // per cut, not on a second paste of the same content.
                    isSpreadMeishoCut = false;
                    var orgRowCnt = 0;
                    var orgRowIdx = 0;
                    var orgColIdx = 0;
                    var orgColCnt = 0;
                    // A cut range with a row count below 1 is treated as covering every row of the
                    // grid.
                    if (ActivePanel.spreadMeishoSelRangeCut.RowCount < 1)
                    {
                        orgRowCnt = Spread.RowCount;
                    }
                    else
                        orgRowCnt = ActivePanel.spreadMeishoSelRangeCut.RowCount;
                    if (ActivePanel.spreadMeishoSelRangeCut.Row < 0)
                    {
                        orgRowIdx = 0;
                    }
                    else
                        orgRowIdx = ActivePanel.spreadMeishoSelRangeCut.Row;
                    // A cut column below 1 starts at column 0, so a negative column and column 0
                    // both begin at the first column.
                    if (ActivePanel.spreadMeishoSelRangeCut.Column < 1)
                    {
                        orgColIdx = 0;
                    }
                    else
                        orgColIdx = ActivePanel.spreadMeishoSelRangeCut.Column;
                    // With no column count, the range spans columns 0 through the last visible
                    // column; if column 8 is the last visible one, 9 columns are processed.
                    if (ActivePanel.spreadMeishoSelRangeCut.ColumnCount < 1)
                    {
                        orgColCnt = currColCount + 1;
                    }
                    else
                        orgColCnt = ActivePanel.spreadMeishoSelRangeCut.ColumnCount;
                    // Cells are processed row by row and left to right, each update awaited before
                    // the next, so later cells see the effects of earlier ones.
                    for (var orgRowNum = 0; orgRowNum < orgRowCnt; orgRowNum++)
                    {
                        string colName = "";
                        for (var orgColNum = 0; orgColNum < orgColCnt; ++orgColNum)
                        {
                            colName = Spread.Columns[orgColNum + orgColIdx].Name;
                            await spreadMeisaiUpdate(Spread, colName, orgRowNum + orgRowIdx);
                        }
                    }
                }
                Spread.Select(ActivePanel.spreadMeishoSelRange, SelectionType.Single);
                ActivePanel.pasteMeisaiIdxCnt = 0;
                // pasteMeisaiIdxCnt is reset just before this call and counted up again below for
                // each row that is not overwritten.
                await KeyboardEventShori(Spread);
                if (ActivePanel.isTeiKakePaste)
                {
                    Int32 selCount = 0;
                    Int32 orgRowIdx = 0;
                    String clipboard = Clipboard.GetText();
                    String searchPattern = "\r\n";
                    // Counts lines as CRLF pairs plus one after trailing CR and LF characters are trimmed.
                    // "A\r\nB\r\nC\r\n" trims to "A\r\nB\r\nC" and gives 3.
                    Int32 rowCount = Regex.Matches(clipboard.TrimEnd(searchPattern.ToCharArray()), searchPattern).Count + 1;
                    // Each selected range is handled on its own with its own row count, start row
                    // and material list.
                    foreach (CellRange ranges_SelectedRanges in Spread.SelectedRanges)
                    {
                        // A row count below 1 stands for all rows of the grid.
                        if (ranges_SelectedRanges.RowCount < 1)
                        {
                            selCount = Spread.RowCount;
                        }
                        else
                            selCount = ranges_SelectedRanges.RowCount;
                        // If the clipboard holds more lines than are selected, the clipboard wins:
                        // 2 selected rows starting at row 10 with 3 clipboard lines process rows
                        // 10 to 12.
                        if (rowCount > selCount)
                        {
                            selCount = rowCount;
                        }
                        if (ranges_SelectedRanges.Row < 0)
                        {
                            orgRowIdx = 0;
                        }
                        else
                            orgRowIdx = ranges_SelectedRanges.Row;
                        UdtMstTeiKakeritsuB teikake;
                        String meisaiName;
                        // After the row loop this holds the last looked-up result, or a fresh
                        // object if none ran, and its SelectBuzaiInf is replaced by the gathered
                        // list.
                        DObjSelectBuzaiData SelctData = new DObjSelectBuzaiData();
                        List<UdtReadBuzaiListRet> udtReadBuzaiListRetReadTemp = new List<UdtReadBuzaiListRet>();
                        var ReadBuzaiListRetCount = 0;
                        for (Int32 i = 0; i < selCount; i++)
                        {
                            // Stops at the grid's last row, so a selection or clipboard that
                            // reaches past the end never indexes beyond Rows.Count.
                            if ((Int32)(i + orgRowIdx) >= ((GcSpreadGrid)Spread).Rows.Count)
                                break;
                            var cell = ((GcSpreadGrid)Spread).Rows[i + orgRowIdx].Cells[ActivePanel.retsuTeiKakeritsuCd.Index].Value;
                            // Codes are compared after trimming, and an empty cell is matched as
                            // an empty string, so an entry whose code is empty would match it.
                            teikake = ActivePanel.BukenInitData.TeiKakeritsuList.FirstOrDefault(elem => (cell == null ? string.Empty : cell.ToString().Trim()) == elem.TEI_KAKERITSU_CD);
                            // A code with no match writes an empty name into the name column
                            // instead of leaving the old name.
                            meisaiName = teikake == null ? string.Empty : teikake.TEI_KAKERITSU_NM;
                            // Reads the display text of the retsuMeisaiNo cell, used below to spot
                            // rows that have text there but no rate code.
                            var comment = ((GcSpreadGrid)Spread).Rows[i + orgRowIdx].Cells[ActivePanel.retsuMeisaiNo.Index].Text;
                            ((GcSpreadGrid)Spread).Rows[i + orgRowIdx].Cells[ActivePanel.retsuTeiKakeritsuNm.Index].Value = meisaiName;
                            if (this.SystemType == 1)
                            {
                                String code = cell == null ? null : cell.ToString().Trim();
                                // A null result is replaced by an empty object, so the checks
                                // below never touch a null SelctData.
                                SelctData = ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(code) ?? new DObjSelectBuzaiData();
                                // Only visible rows with at least one material entry add to the
                                // gathered list; hidden rows still get their name updated.
                                if (SelctData != null &&
                                    SelctData.SelectBuzaiInf != null &&
                                    SelctData.SelectBuzaiInf.Any() &&
                                    ((GcSpreadGrid)Spread).Rows[i + orgRowIdx].IsVisible)
                                {
                                    ReadBuzaiListRetCount++;
                                    udtReadBuzaiListRetReadTemp.AddRange(SelctData.SelectBuzaiInf);
                                }
                                //建材の上書き判定
                                bool isUwagakiWrite;
                                // For option OP20 with SystemType 1, a separate settings flag
                                // decides overwriting; other setups use the general flag.
                                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.OP20 && ((App)(Application.Current)).SystemType == 1)
                                {
                                    if (SelctData.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                                    {
                                        //利率が既存の行に貼り付けられたか否か
                                        isUwagakiWrite = true;
                                    }
                                    else
                                    {
                                        isUwagakiWrite = false;
                                    }
                                }
                                else
                                {
                                    if (SelctData.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                                    {
                                        //利率が既存の行に貼り付けられたか否か
                                        isUwagakiWrite = true;
                                    }
                                    else
                                    {
                                        isUwagakiWrite = false;
                                    }

                                }
                                // Rows that will be overwritten add nothing here; every other row
                                // raises pasteMeisaiIdxCnt by one.
                                if (isUwagakiWrite)
                                {
                                    var rowIndexs = new ReadOnlyCollection<CellRange>(new CellRange[]
                                    {
                                    new CellRange(i + orgRowIdx, 1, 1, 1)
                                    });
                                }
                                else
                                {
                                    ActivePanel.pasteMeisaiIdxCnt++;
                                }
                                // A row with no rate code but with text in the retsuMeisaiNo
                                // column is reset: code, summary and comment cells cleared, type
                                // set to 0, the ten change columns cleared and both comment
                                // backgrounds set back to white.
                                if (String.IsNullOrEmpty(code) && !String.IsNullOrEmpty(comment))
                                {
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeishoCd.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuTekiyoCd.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiComment.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiShubetsuKbn.Index].Value = 0;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiCommentColor.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiComment.Index].Background = Brushes.White;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiCommentColor2.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuMeisaiComment2.Index].Background = Brushes.White;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn1.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn2.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn3.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn4.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn5.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn6.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn7.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn8.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn9.Index].Value = null;
                                    Spread.Cells[i + orgRowIdx, ActivePanel.retsuHenkoKbn10.Index].Value = null;
                                }
                            }
                        }
                        // The overwrite is done once for the whole range with the list gathered
                        // from all rows, not per row.
                        if (this.SystemType == 1)//利率適用建材の追加
                        {
                            // The assigned list is never null, so here the overwrite decision
                            // rests only on the option code and the two settings flags.
                            SelctData.SelectBuzaiInf = udtReadBuzaiListRetReadTemp;
                            bool isUwagakiWrite;
                            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.OP20 && ((App)(Application.Current)).SystemType == 1)
                            {
                                if (SelctData.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
                                {
                                    //利率が既存の行に貼り付けられたか否か
                                    isUwagakiWrite = true;
                                }
                                else
                                {
                                    isUwagakiWrite = false;
                                }
                            }
                            else
                            {
                                if (SelctData.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
                                {
                                    //利率が既存の行に貼り付けられたか否か
                                    isUwagakiWrite = true;
                                }
                                else
                                {
                                    isUwagakiWrite = false;
                                }
                            }
                            if (isUwagakiWrite)
                            {
                                // Covers selCount rows from the start row in column 1, so rows
                                // past the grid's end or skipped above may fall inside this range.
                                CellRange selRange = new CellRange(orgRowIdx, 1, selCount, 1);
                                CellRange[] cellArray = { selRange };
                                ReadOnlyCollection<CellRange> selectCells = new ReadOnlyCollection<CellRange>(cellArray);
                                await ActivePanel.SetBuzaiOverWriteSpreadMeisai(SelctData, false, selectCells, true, false, false, null);
                            }
                        }
                        // Runs whether or not any material data was found, recolouring each
                        // processed row up to the grid's last row.
                        for (Int32 i = 0; i < selCount; i++)
                        {
                            if ((Int32)(i + orgRowIdx) >= ((GcSpreadGrid)Spread).Rows.Count)
                                break;
                            ActivePanel.initialMitsumoriKakusuMeisaiColor(i + orgRowIdx, 1, Spread);
                        }
                    }
                }
                // The recomputed paste range is selected again before the update mark and undo
                // snapshot are taken.
                Spread.Select(ActivePanel.spreadMeishoSelRange, SelectionType.Single);
                // Only the active row is marked "U", not every pasted row.
                Spread.Cells[Spread.ActiveRowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U" as String;
                await ActivePanel.addUndoRedoMeisaiSpread();
            }
            // Both paste flags are cleared even when no selection range was recorded, so the next
            // paste starts from a clean state.
            ActivePanel.isMeisaiSpreadPaste = false;
            ActivePanel.isTeiKakePaste = false;
            var columnNm = ActivePanel.spreadMeisho.ActiveColumn.Name as String;
            if (columnNm == ActivePanel.retsuYakanKubun.Name)
            {
                // Only the first selected range is passed on, so other ranges in a multi-range
                // selection are not locked here.
                lockYakanCells_zenMeisai(ActivePanel.spreadMeisho.SelectedRanges[0], ActivePanel.spreadMeisho);
            }
        }
    }
}
