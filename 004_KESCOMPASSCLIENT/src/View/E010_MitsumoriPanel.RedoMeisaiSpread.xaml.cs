/*
 * Steps the estimate detail grid forward through a bounded history of snapshots, and records a new
 * snapshot after each edit. The history lives in meisaiUndoRedo as parallel lists, all indexed
 * together by curIdx: grid rows, deleted rows, a saved row number, the active cell position and
 * the weight totals. The MITSUMORI_MAX_UNDO_REDO setting caps that history.
 * checkUndoRedoMidMeisaiSpread captures the state before an edit, and addUndoRedoMeisaiSpread
 * appends the state after it, first dropping any redo entries above curIdx. RedoMeisaiSpread
 * advances curIdx and rebuilds the grid from the stored entry, restoring row visibility, colours
 * and cell types.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using BRATEFEN;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// コスM工事毎入力画面見積りタブ
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl {
        /// <summary>
        /// Reset to false each time addUndoRedoMeisaiSpread appends a snapshot to a non-empty
        /// history.
        /// </summary>
        public bool isKeyboardInput;
        /// <summary>
        /// When true, addUndoRedoMeisaiSpread records an empty filter column name for the new entry
        /// instead of filterColumnName.
        /// </summary>
        public bool iszenRetsuKaijo;
        /// <summary>
        /// 見積書タブのredoボタン押下時。（メモリに保存されたデータをデータベースに戻す）
        /// </summary>
        public void RedoMeisaiSpread() {
            // The finally block restores the screen state and requeries commands whether the redo
            // completes, does nothing or throws.
            try {
                //呼び出し先でPercentageProgressBarとTimeProgressBarの同時表示が可能かチェックするので、
                //カーソルは変更するがスクリーンロックは変更しない様にする為に引数にfalseを設定している
                Win.ChangeScreenStateOnHighLoadProc(false);

                // Becomes true at the first row matching the saved row number, so later rows with
                // the same number do not move rowIdx.
                bool isFirst = false;
                switchFilterAction(false);
                meisaiUndoRedo.colIdx = spreadMeisho.ActiveCell.Position.Column;
                meisaiUndoRedo.rowIdx = spreadMeisho.ActiveCell.Position.Row;
                // The redo flag is raised only while the grid is rebuilt and is lowered after the
                // redo block.
                meisaiUndoRedo.isRedoFlg = true;
                // Redo applies only when an entry exists above curIdx. For example, with Count 4,
                // curIdx 2 advances to 3, while curIdx 3 skips straight to the filter image
                // refresh.
                if (meisaiUndoRedo.curIdx + 1 < meisaiUndoRedo.meisaiSpreadUndoRedo.Count) {
                    // curIdx is held at or below the maximum setting, matching the cap used when
                    // snapshots are added.
                    if (meisaiUndoRedo.curIdx < Properties.Settings.Default.MITSUMORI_MAX_UNDO_REDO) { meisaiUndoRedo.curIdx++; }
                    if (meisaiUndoRedo.curIdx < meisaiUndoRedo.meisaiSpreadUndoRedo.Count) {
                        meisaiUndoRedo.spreadMeisaiDb = CommonUtility.DeepCopy(meisaiUndoRedo.meisaiSpreadUndoRedo[meisaiUndoRedo.curIdx]);
                    }
                    // The grid is rebound before any styling, because the loop below addresses
                    // spreadMeisho rows by the same position as the items in this list.
                    spreadMeisho.ItemsSource = meisaiUndoRedo.spreadMeisaiDb;
                    // The deleted rows, totals and cell position are all read at the same curIdx
                    // as the rows, so the parallel lists must stay the same length.
                    meisaiUndoRedo.deleteMeisaiAllList = CommonUtility.DeepCopy(meisaiUndoRedo.meisaiSpreadDeleteUndoRedo[meisaiUndoRedo.curIdx]);
                    dispTotalKgList(meisaiUndoRedo.TotalKgList[meisaiUndoRedo.curIdx]);

                    // The column and row saved with this entry decide where the grid scrolls and
                    // which row becomes active after the rebuild.
                    int col = meisaiUndoRedo.CellPositionList[meisaiUndoRedo.curIdx].ColumnIndex;
                    int row = meisaiUndoRedo.CellPositionList[meisaiUndoRedo.curIdx].RowIndex;

                    //ソート状態だった場合
                    if (isMeisaiSortOn) {
                        //状態はそのままで昇順降順を入れ替えてから呼び出すことで
                        //昇順までは決定がしているのでソートすることでソート状態に戻して表示される
                        sortMeisaiSpread(false);
                    } else {
                        Brush nBrushImagekannmi = null;
                        int idx = 0;
                        // idx counts list items and grid rows together; it relies on the grid
                        // holding one row per item in the same order.
                        foreach (UdtReadMeisaiAll val in meisaiUndoRedo.spreadMeisaiDb) {
                            if (!isFirst) {
                                // A positive saved number is matched against the detail number
                                // column, and a negative one against the buken number column. A 0,
                                // which is stored for the first snapshot, skips the search. A cell
                                // that long.Parse cannot read throws and ends the redo through the
                                // outer catch.
                                if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx] > 0 && spreadMeisho.Cells[idx, retsuMeisaiNo.Index].Value != null) {
                                    if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx] == long.Parse(spreadMeisho.Cells[idx, retsuMeisaiNo.Index].Value.ToString())) {
                                        meisaiUndoRedo.rowIdx = idx;
                                        isFirst = true;
                                    }
                                } else if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx] < 0 && spreadMeisho.Cells[idx, retsuBukenNo.Index].Value != null) {
                                    if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx] == long.Parse(spreadMeisho.Cells[idx, retsuBukenNo.Index].Value.ToString())) {
                                        meisaiUndoRedo.rowIdx = idx;
                                        isFirst = true;
                                    }
                                }
                            }

                            // A row is shown when FILTER_HIDDEN_FLG is true and hidden when it is
                            // false or null.
                            if (val.FILTER_HIDDEN_FLG == true) {
                                spreadMeisho.Rows[idx].IsVisible = true;
                            } else {
                                spreadMeisho.Rows[idx].IsVisible = false;
                            }

                            // Row height and the base row colouring come first, so the cell-level
                            // backgrounds set below take precedence over them.
                            RowHeightAdjustMeisai(idx);
                            initialMitsumoriKakusuMeisaiColorRow(idx, val.HAIJO_FLG_0, val.MEISAI_ZOKUSEI_KBN);

                            // Each non-null colour field becomes a brush through getCommentBrush
                            // and is painted on its own column; a null field leaves that cell's
                            // background untouched.
                            if (val.MEISAI_COMMENT_COLOR != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEISAI_COMMENT_COLOR);
                                spreadMeisho.Cells[idx, retsuMeisaiComment.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEISAI_COMMENT_COLOR_2 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEISAI_COMMENT_COLOR_2);
                                spreadMeisho.Cells[idx, retsuMeisaiComment2.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEISAI_COMMENT_COLOR_2 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEISAI_COMMENT_COLOR_2);
                                spreadMeisho.Cells[idx, retsuMeisaiComment2.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEISAI_COMMENT_2 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEISAI_COMMENT_COLOR_2);
                                spreadMeisho.Cells[idx, retsuMeisaiComment2.Index].Background = nBrushImagekannmi;
                            }

                            //金額表示
                            if (val.MEI_TEIKA_COLOR != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_TEIKA_COLOR);
                                spreadMeisho.Cells[idx, retsuTeikaKgDisp.Index].Background = nBrushImagekannmi;
                            }
                            //名称,数量
                            if (val.MEI_MEISHO_COLOR_0 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_MEISHO_COLOR_0);
                                spreadMeisho.Cells[idx, retsuMeisaiNm0.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEI_MEISHO_COLOR_1 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_MEISHO_COLOR_1);
                                spreadMeisho.Cells[idx, retsuMeisaiNm1.Index].Background = nBrushImagekannmi;
                            }

                            if (val.MEI_TEKIYO_COLOR_0 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_TEKIYO_COLOR_0);
                                spreadMeisho.Cells[idx, retsuTekiyoNm0.Index].Background = nBrushImagekannmi;
                            }

                            if (val.MEI_TEKIYO_COLOR_1 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_TEKIYO_COLOR_1);
                                spreadMeisho.Cells[idx, retsuTeikyoNm1.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEI_SURYO_COLOR_0 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_SURYO_COLOR_0);
                                spreadMeisho.Cells[idx, retsuMeisaiSu0Disp.Index].Background = nBrushImagekannmi;
                            }
                            if (val.MEI_SURYO_COLOR_1 != null) {
                                nBrushImagekannmi = getCommentBrush(val.MEI_SURYO_COLOR_1);
                                spreadMeisho.Cells[idx, retsuMeisaiSu1Disp.Index].Background = nBrushImagekannmi;
                            }
                            // Cell settings and cell type are applied last for each row, using
                            // that row's data object.
                            SetCellSpreadMeisho(idx);
                            changeCellType(idx, val);
                            idx++;
                        }
                    }
                    // UpdateFlg 2 is preserved; any other value becomes 1.
                    if (meisaiUndoRedo.UpdateFlg != 2) { meisaiUndoRedo.UpdateFlg = 1; }
                    // CurrentCellPositionChangedが発生する前なので、RowIndexは存在しないIndexになってしまっていた。
                    // これを防ぐため、データが無くなるまでrowIdxを1つずつ戻していく。
                    while (meisaiUndoRedo.rowIdx >= spreadMeisho.RowCount) {
                        // For example, with RowCount 5 a rowIdx of 7 ends at 4; an empty grid
                        // leaves -1.
                        meisaiUndoRedo.rowIdx -= 1;
                    }

                    try {
                        // Scrolls only when the saved cell is off screen, centring that row
                        // vertically with the leftmost column in view.
                        if (!spreadMeisho.IsCellInView(row, col)) {
                            spreadMeisho.ShowCell(row, 0, VerticalPosition.Center, HorizontalPosition.Left);
                        }
                        // Column 0 of the saved row is activated rather than the saved column. Any
                        // exception here, such as a saved row past the end, is ignored so the rest
                        // of the redo still runs.
                        spreadMeisho.ActiveCellPosition = new CellPosition(row, 0);
                    } catch (Exception) {
                    }

                }
                meisaiUndoRedo.isRedoFlg = false;
                // The filter image is refreshed even when there was no entry to redo.
                setFilterImage();
            } catch {
            } finally {
                Win.ChangeScreenStateOnHighLoadProc(true);
                // Makes WPF re-evaluate command availability, so the undo and redo buttons reflect
                // the new curIdx.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// 見積書タブのスプレッドが更新された時。（メモリの中を更新する事前の状態の保存）
        /// </summary>
        /// <returns></returns>
        public Task checkUndoRedoMidMeisaiSpread() {
            // The pre-edit state is captured only when curIdx points at an existing snapshot. For
            // example, curIdx 0 with Count 0 takes the reset branch.
            if (meisaiUndoRedo.curIdx >= 0 && meisaiUndoRedo.meisaiSpreadUndoRedo.Count >= meisaiUndoRedo.curIdx + 1) {
                meisaiUndoRedo.listBeforeEdit = CommonUtility.DeepCopy(meisaiUndoRedo.spreadMeisaiDb);
                meisaiUndoRedo.deleteListBeforeEdit = CommonUtility.DeepCopy(meisaiUndoRedo.deleteMeisaiAllList);
                // With no active row, meisaiNoBeforeEdit keeps whatever value it had before.
                if (spreadMeisho.ActiveRowIndex >= 0) {
                    // The detail number is preferred; the buken number is used only when the
                    // detail number cell is empty, and 0 when both are empty.
                    if (spreadMeisho.ActiveRow.Cells[retsuMeisaiNo.Index].Value != null) {
                        meisaiUndoRedo.meisaiNoBeforeEdit = long.Parse(spreadMeisho.ActiveRow.Cells[retsuMeisaiNo.Index].Value.ToString());
                    } else if (spreadMeisho.ActiveRow.Cells[retsuBukenNo.Index].Value != null) {
                        meisaiUndoRedo.meisaiNoBeforeEdit = long.Parse(spreadMeisho.ActiveRow.Cells[retsuBukenNo.Index].Value.ToString());
                    } else {
                        meisaiUndoRedo.meisaiNoBeforeEdit = 0;
                    }
                }
            } else {
                // Without a valid current snapshot, the before-edit state is reset to empty lists
                // and number 0.
                meisaiUndoRedo.listBeforeEdit = new ObservableCollection<UdtReadMeisaiAll>();
                meisaiUndoRedo.deleteListBeforeEdit = new List<UdtReadMeisaiAll>();
                meisaiUndoRedo.meisaiNoBeforeEdit = 0;
            }
            // The work is synchronous; the returned task is already complete.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// 見積書タブのスプレッドが更新された時。（メモリの中を更新：概算金額再表示呼ばない）
        /// </summary>
        /// <returns></returns>
        public Task addUndoRedoMeisaiSpread() {
            // Runs even when undo/redo is disabled: 0 becomes 1, while 1 and 2 are kept.
            if (meisaiUndoRedo.UpdateFlg == 0) { meisaiUndoRedo.UpdateFlg = 1; }
            if (IsUndoRedoEnabled) {
                int maxcnt = Properties.Settings.Default.MITSUMORI_MAX_UNDO_REDO;
                // Once curIdx reaches the configured maximum, the oldest entry is dropped to keep
                // the buffer size fixed, and curIdx stays at the maximum below. The deleted-row
                // list and number list are trimmed together with the other lists.
                if (meisaiUndoRedo.curIdx == maxcnt) {
                    meisaiUndoRedo.meisaiSpreadUndoRedo.RemoveAt(0);
                    meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.RemoveAt(0);
                    meisaiUndoRedo.meisaiNoList.RemoveAt(0);
                    meisaiUndoRedo.CellPositionList.RemoveAt(0);
                    meisaiUndoRedo.TotalKgList.RemoveAt(0);
                    // Stays set once any entry has been dropped because the buffer was full.
                    meisaiUndoRedo.IsOperatedOverMaxBuffer = true;
                }

                // At the newest entry, or with an empty history, the snapshot is appended
                // directly; otherwise the branch below first truncates the redo entries.
                if (meisaiUndoRedo.curIdx >= meisaiUndoRedo.meisaiSpreadUndoRedo.Count - 1) {
                    if (meisaiUndoRedo.meisaiSpreadUndoRedo.Count == 0) {
                        // The first snapshot is stored without advancing curIdx and with row
                        // number 0, so a later redo to it performs no row search.
                        meisaiUndoRedo.meisaiSpreadUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.spreadMeisaiDb));
                        meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.deleteMeisaiAllList));
                        meisaiUndoRedo.meisaiNoList.Add(0);
                        meisaiUndoRedo.CellPositionList.Add(new DObjMeisaiUndoRedo.CellPosition() { ColumnIndex = spreadMeisho.ActiveCell.Position.Column, RowIndex = spreadMeisho.ActiveCell.Position.Row });
                        meisaiUndoRedo.TotalKgList.Add(createTotalKg(meisaiUndoRedo.spreadMeisaiDb));
                    } else {
                        // At the maximum curIdx is not advanced. For example, with max 3, curIdx 3
                        // and Count 4, the trim leaves Count 3 and the append restores Count 4, so
                        // curIdx 3 again indexes the newest entry.
                        if (meisaiUndoRedo.curIdx < maxcnt) { meisaiUndoRedo.curIdx += 1; }
                        meisaiUndoRedo.meisaiSpreadUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.spreadMeisaiDb));
                        meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.deleteMeisaiAllList));
                        meisaiUndoRedo.rowIdx = spreadMeisho.ActiveCell.Position.Row;
                        meisaiUndoRedo.colIdx = spreadMeisho.ActiveCell.Position.Column;
                        meisaiUndoRedo.CellPositionList.Add(new DObjMeisaiUndoRedo.CellPosition() { ColumnIndex = spreadMeisho.ActiveCell.Position.Column, RowIndex = spreadMeisho.ActiveCell.Position.Row });
                        meisaiUndoRedo.TotalKgList.Add(createTotalKg(meisaiUndoRedo.spreadMeisaiDb));
                        isKeyboardInput = false;
                        filterColumnName = string.Empty;
                        // curIdx has already been advanced, so curIdx - 1 is the previous
                        // snapshot. When the deleted-row count changed, the last deleted row's
                        // number is recorded; if that list is empty, the active row's number is
                        // recorded instead.
                        if (meisaiUndoRedo.deleteMeisaiAllList.Count != meisaiUndoRedo.meisaiSpreadDeleteUndoRedo[meisaiUndoRedo.curIdx - 1].Count) {
                            if (meisaiUndoRedo.deleteMeisaiAllList.Count > 0) {
                                // Nullable .Value throws if the last deleted row has no MEISAI_NO.
                                meisaiUndoRedo.meisaiNoList.Add(meisaiUndoRedo.deleteMeisaiAllList.Last().MEISAI_NO.Value);
                            } else {
                                meisaiUndoRedo.meisaiNoList.Add(getSpreadMeisaiNo(spreadMeisho.ActiveRowIndex));
                            }
                        } else {
                            //deleteが増えてないものは確定情報のactiveRowで良い
                            meisaiUndoRedo.meisaiNoList.Add(getSpreadMeisaiNo(spreadMeisho.ActiveRowIndex));
                        }
                    }
                } else {
                    // This branch handles an edit made after one or more undos, and the pre-edit
                    // number is taken from the current entry.
                    meisaiUndoRedo.meisaiNoBeforeEdit = meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx];
                    int cnt = meisaiUndoRedo.meisaiSpreadUndoRedo.Count - 1;
                    // Entries above curIdx are removed from the end backwards so the remaining
                    // indices stay valid. For example, Count 5 and curIdx 2 removes 4 then 3,
                    // advances curIdx to 3 and appends, giving Count 4.
                    for (int idx = cnt; idx > meisaiUndoRedo.curIdx; idx--) {
                        meisaiUndoRedo.meisaiSpreadUndoRedo.RemoveAt(idx);
                        meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.RemoveAt(idx);
                        meisaiUndoRedo.meisaiNoList.RemoveAt(idx);
                        meisaiUndoRedo.CellPositionList.RemoveAt(idx);
                        meisaiUndoRedo.TotalKgList.RemoveAt(idx);
                    }
                    if (meisaiUndoRedo.curIdx < maxcnt) { meisaiUndoRedo.curIdx += 1; }
                    meisaiUndoRedo.meisaiSpreadUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.spreadMeisaiDb));
                    meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.Add(CommonUtility.DeepCopy(meisaiUndoRedo.deleteMeisaiAllList));
                    // Unlike the append path, this path always records the active row's number,
                    // whether or not rows were deleted.
                    meisaiUndoRedo.meisaiNoList.Add(getSpreadMeisaiNo(spreadMeisho.ActiveRowIndex));
                    meisaiUndoRedo.rowIdx = spreadMeisho.ActiveCell.Position.Row;
                    meisaiUndoRedo.colIdx = spreadMeisho.ActiveCell.Position.Column;
                    meisaiUndoRedo.CellPositionList.Add(new DObjMeisaiUndoRedo.CellPosition() { RowIndex = meisaiUndoRedo.rowIdx, ColumnIndex = meisaiUndoRedo.colIdx });
                    meisaiUndoRedo.TotalKgList.Add(createTotalKg(meisaiUndoRedo.spreadMeisaiDb));

                    // filterColumns gains an entry on this path only.
                    if (!iszenRetsuKaijo) {
                        meisaiUndoRedo.filterColumns.Add(filterColumnName);
                    } else {
                        meisaiUndoRedo.filterColumns.Add(string.Empty);
                    }
                    isKeyboardInput = false;
                    filterColumnName = string.Empty;
                }
            }
            //UndoRedoボタンのUI(toolTips)を更新する。
            dispTotalKgList(meisaiUndoRedo.TotalKgList.LastOrDefault());
            // Returns an already completed task, as checkUndoRedoMidMeisaiSpread does.
            return Task.FromResult<object>(null);
        }
    }
}
