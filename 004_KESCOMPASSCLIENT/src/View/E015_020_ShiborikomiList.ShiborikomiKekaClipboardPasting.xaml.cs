/*
 * Handles sort toggle-off, key and double-click gating of unit-price cells, and paste and edit
 * checking for the two narrowed-search result grids, one per uchiMeiKbn mode (UCHIWAKE or MEISAI).
 * A paste runs in two phases. ClipboardPasting parses the clipboard into a matrix, maps each
 * target cell to a grid row and view model, and validates each value with validateCell in
 * PastePreflight mode; the first rejection cancels the whole paste. ClipboardPasted reads each
 * pasted cell back, commits it with applyCell in PasteCommit mode, then bolds cells and resizes
 * rows. The isPaste flag is set when Pasting starts, cleared on each of its early exits, and
 * otherwise stays set until Pasted finishes; customReserveList is cleared at both ends.
 * CellEditEnding runs the same validation in Edit mode for typed input and records the pre-edit
 * quantity and price.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        #region ソート機能のボタンイベント
        // ソート機能のボタンが無効化されたとき(Check -> UnCheck)
        private void sortOnOff_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // ソート状態をクリアする
            switch (this.uchiMeiKbn)
            {
                // Only the grid for the current mode loses its sort ability and sort descriptions;
                // if uchiMeiKbn matches neither case, no grid changes but the caption below is
                // still switched to the off text.
                case UCHIMEI_KBN.UCHIWAKE:
                    ((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserSortColumns = false;
                    ((GcSpreadGrid)this.shiborikomiKekaUchiwake).SortDescriptions.Reset();
                    break;
                case UCHIMEI_KBN.MEISAI:
                    ((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserSortColumns = false;
                    ((GcSpreadGrid)this.shiborikomiKekaMeisai).SortDescriptions.Reset();
                    break;
            }

            // ボタンキャプションの変更
            this.sortOnOff.Caption = Display.BTN_SORT_OFF;
        }
        #endregion



        #region スプレッドイベント
        // --- スプレッドの押下 ---
        // スプレッド上でキーが押下された時(KeyDown)
        private void shiborikomiKeka_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            // The handler casts the sender directly, so it must only be attached to KSpreadGrid
            // instances.
            KSpreadGrid grid = (KSpreadGrid)sender;

            // コントロール（Alt,Ctrl,Shift）キーは処理しない
            switch (e.Key)
            {
                // A bare modifier key returns before the permission check, so pressing Shift, Ctrl
                // or Alt alone on a locked price cell is never marked handled. WPF reports
                // Key.System when Alt is held with another key, so Alt combinations also pass
                // through here.
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.System:
                    return;
            }

            // Ctrl+sキーは処理しない
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0 &&
                       e.Key == Key.S)
            {
                // Ctrl+S is let through whatever the active cell's input permission, so the
                // shortcut still reaches other handlers while a locked price cell is active.
                return;
            }

            // アクティブセルの確認
            if (grid.ActiveCell == null)
            {
                return; // アクティブセルがない場合は処理しない
            }

            // 権限による単価項目の入力不可制御
            if (!ChkCanInputTanka(grid.ActiveCell))
            {
                // e.Handledをtrueに設定することで、キー入力処理をキャンセル
                e.Handled = true;
            }

        }
        #endregion



        #region 内訳・明細検索結果のPreview系イベント
        // 内訳明細PreviewMouseDoubleClickではダブルクリックで単価が編集されるため、入力可否を確認する
        private void shiborikomiKeka_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The checks below run only when SpreadUtility.checkSpreadArea accepts the click;
            // double clicks it rejects are left untouched.
            if (SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e))
            {
                KSpreadGrid grid = (KSpreadGrid)sender; ;

                if (grid.ActiveCell == null)
                {
                    return; // アクティブセルがない場合は処理しない
                }

                // 権限による単価項目の入力不可制御
                if (!ChkCanInputTanka(grid.ActiveCell))
                {
                    // Marking the preview event handled stops the double click from opening an
                    // editor on a price cell the user may not change; setCommentColor still runs
                    // whether or not input is allowed.
                    e.Handled = true;
                }

                // 色変換
                setCommentColor(grid);
            }
        }
        #endregion

        #region クリップボードイベント
        // --- スプレッド上で貼り付け実行前に実施(ClipBoardPasting) ---
        private void shiborikomiKeka_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            // Entries left from an earlier paste are dropped so they cannot mix into this one;
            // ClipboardPasted clears the list again when it finishes.
            this.customReserveList.Clear();

            // 貼付処理中であるフラグ
            this.isPaste = true;

            KSpreadGrid sp = (KSpreadGrid)sender;

            // クリップボードのデータを行列形式で格納
            string clipText = null;
            try
            {
                // Clipboard access can throw, for example when another process holds the clipboard
                // open. Any failure leaves clipText null, so the paste goes on with an empty
                // matrix and every target cell is checked against an empty string.
                clipText = Clipboard.ContainsText() ? Clipboard.GetText() : null;
            }
            catch
            {
                // 気にしない
            }

            // The selection is read from this.spread, not from the sender, and every later cell
            // read and write in this handler also goes through this.spread.
            ReadOnlyCollection<CellRange> cellRanges = this.spread.SelectedRanges;
            if (cellRanges == null || cellRanges.Count == 0)
            {
                // With no selection there is nowhere to paste, so the grid's own paste is
                // suppressed and the paste flag is released.
                e.Handled = true;
                this.isPaste = false;
                return;
            }

            // The matrix is indexed as [row][column]. The column count is taken from the first
            // row's width only.
            List<List<string>> clipMatrix = clipText != null ? this.parseClipboardToMatrix(clipText) : null;

            int clipboardRowCount = clipMatrix != null ? clipMatrix.Count : 0;
            int clipboardColCount = (clipMatrix != null && clipMatrix.Count > 0) ? clipMatrix[0].Count : 0;

            // True when either grid allows column sort or filter, whatever the current mode and
            // whether or not a sort is actually applied. For example, sorting enabled on the
            // meisai grid while the uchiwake grid is active still selects the display-order path
            // below.
            bool hasSortingOrFiltering =
                (this.shiborikomiKekaUchiwake != null && (((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserSortColumns ||
                                                          ((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserFilterColumns)) ||
                (this.shiborikomiKekaMeisai != null && (((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserSortColumns ||
                                                        ((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserFilterColumns));

            Dictionary<int, VmUchiwakeSearchRet> uchiMap = null;
            Dictionary<int, VmMeisaiSearchRet> meiMap = null;

            // The lookup maps are built once, before the loops, and only in sort/filter mode. Each
            // row lookup then reuses the map for the current mode instead of rebuilding it.
            if (hasSortingOrFiltering)
            {
                if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
                {
                    uchiMap = this.createUchiwakeVmMap();
                }
                else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI)
                {
                    meiMap = this.createMeisaiVmMap();
                }
            }

            foreach (CellRange cellRange in cellRanges)
            {
                // One range with a negative row aborts the whole paste, even after earlier ranges
                // have already been checked.
                if (cellRange.Row < 0)
                {
                    e.Handled = true;
                    this.isPaste = false;
                    return;
                }

                int gridRow = cellRange.Row;
                int gridColumn = cellRange.Column;

                // Each dimension is the larger of the selection and the clipboard, so the
                // clipboard tiles over a larger selection and a single cell grows to the
                // clipboard's size. A 1x1 selection with a 3x2 clipboard checks 3 rows by 2
                // columns. A 6x2 selection with a 3x1 clipboard checks 6x2 cells, using clipboard
                // rows 0,1,2,0,1,2.
                int rowCount = Math.Max(cellRange.RowCount, clipboardRowCount);
                int columnCount = Math.Max(cellRange.ColumnCount, clipboardColCount);

                // In sort/filter mode getVisibleRowIndexes chooses the rows from the displayed
                // order. Otherwise the rows are the consecutive grid rows from the range's top,
                // and any row at or past Rows.Count is dropped, so a paste near the bottom is
                // clipped rather than adding rows.
                var displayRows = new List<int>();
                if (hasSortingOrFiltering)
                {
                    // 表示中（フィルタ/ソート適用後）のアイテム順に基づき行を決定
                    displayRows = getVisibleRowIndexes(sp, gridRow, rowCount);
                }
                else
                {
                    // そのまま行を指定
                    for (int i = 0; i < rowCount; i++)
                    {
                        int r = gridRow + i;
                        if (r >= 0 && r < this.spread.Rows.Count)
                        {
                            displayRows.Add(r);
                        }
                    }
                }

                // rIndex is the position within the target rows and chooses the clipboard row;
                // displayRow is the grid row that is actually written.
                for (int rIndex = 0; rIndex < displayRows.Count; rIndex++)
                {
                    int displayRow = displayRows[rIndex];

                    // 表示行からVMを直接取得する
                    VmUchiwakeSearchRet vmUchi = null;
                    VmMeisaiSearchRet vmMei = null;
                    // Without sort or filter, grid row i is taken to be item i of the backing
                    // list; ElementAtOrDefault yields null past its end. The view model for the
                    // mode not in use stays null.
                    if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
                    {
                        vmUchi = hasSortingOrFiltering ?
                            getUchiwakeVmByDisplayRow(sp, displayRow, uchiMap) :
                            this.vmUchiSearchRet.ElementAtOrDefault(displayRow);
                    }
                    else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI)
                    {
                        vmMei = hasSortingOrFiltering ?
                            getMeisaiVmByDisplayRow(sp, displayRow, meiMap) :
                            this.vmMeiSearchRet.ElementAtOrDefault(displayRow);
                    }

                    for (int cIndex = 0; cIndex < columnCount; cIndex++)
                    {
                        int column = gridColumn + cIndex;

                        // Cells outside the grid are skipped silently, so clipboard columns that
                        // run past the last grid column are dropped without an error.
                        if (displayRow < 0 || column < 0 ||
                            displayRow >= this.spread.Rows.Count ||
                            column >= this.spread.Columns.Count)
                        {
                            continue;
                        }

                        // セルのセレクト
                        this.spread.ActiveCellPosition = new CellPosition(displayRow, column);

                        // 貼り付け前にチェックを挟む
                        CellPosition cellPosition = this.spread.ActiveCellPosition;
                        // The header info's first element is the logical column name; an optional
                        // second element is parsed as an integer into motoTeiKbn, with -1 when it
                        // is absent. Columns without header info are not checked at all.
                        var commitHeaderInfo = GetColumnHeaderInfo(this.spread.ActiveCellPosition.ColumnName);
                        if (commitHeaderInfo != null &&
                            commitHeaderInfo.Length != 0)
                        {
                            string colName = commitHeaderInfo[0];
                            int motoTeiKbn = commitHeaderInfo.Length >= 2 ?
                                int.Parse(commitHeaderInfo[1]) : -1;

                            // The permission check applies only to the two unit-price columns. A
                            // refusal cancels the entire paste: it scrolls to the refused cell,
                            // selects only that cell, undoes the editor text, cancels editing and
                            // releases the paste flag.
                            if (colName == UCHIWAKE_TN || colName == MEISAI_TN)
                            {
                                if (!this.ChkCanInputTanka(this.spread.ActiveCell))
                                {
                                    e.Handled = true;

                                    // セルの移動
                                    try
                                    {
                                        // Any failure to scroll is ignored, so the selection, undo
                                        // and cancel below still run.
                                        this.spread.ShowCell(cellPosition.Row, cellPosition.Column, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    this.spread.Select(new CellRange(cellPosition.Row, cellPosition.Column, 1, 1), SelectionType.New);
                                    this.spread.Focus();

                                    // 明示的にUndo処理を行う
                                    if (this.spread.EditElement is TextEditElement)
                                    {
                                        TextEditElement edit_ = (TextEditElement)this.spread.EditElement;
                                        edit_.Undo();
                                    }

                                    this.spread.CancelCellEdit();

                                    // クリップボード貼付処理フラグ止め
                                    this.isPaste = false;

                                    return;
                                }
                            }

                            // 貼り付ける値の取得
                            string pasteVal = string.Empty;
                            // Row and column wrap by modulo. With a 2x3 clipboard, rIndex 5 and
                            // cIndex 4 give m = 1 and n = 1. With an empty clipboard, pasteVal
                            // stays empty.
                            if (clipMatrix != null && clipboardRowCount > 0 && clipboardColCount > 0)
                            {
                                int m = rIndex % clipboardRowCount;
                                int n = cIndex % clipboardColCount;
                                pasteVal = clipMatrix[m][n];
                            }

                            // PastePreflight mode asks validateCell to judge the value without
                            // storing it. CRLF is turned into LF first, as CellEditEnding does for
                            // typed text.
                            var editContext = new EditContext
                            {
                                OperationMode = EditContext.Mode.PastePreflight,
                                RowIndex = displayRow,
                                ColumnName = colName,
                                MotoTeiKbn = motoTeiKbn,
                                UchiMeiKbn = uchiMeiKbn,

                                NewText = pasteVal.Replace("\r\n", "\n"),
                                VmUchi = vmUchi,
                                VmMeisai = vmMei,
                                IsSortedOrFiltered = hasSortingOrFiltering
                            };


                            // 値のチェック
                            var res = validateCell(editContext, cellPosition);
                            // The first invalid value cancels the whole paste. This handler writes
                            // no cell values itself, so nothing already checked needs rolling back
                            // beyond undoing the editor text.
                            if (!res.IsValid)
                            {
                                e.Handled = true;

                                // 明示的にUndo処理を行う
                                if (this.spread.EditElement is TextEditElement)
                                {
                                    TextEditElement edit_ = (TextEditElement)this.spread.EditElement;
                                    edit_.Undo();
                                }

                                this.spread.CancelCellEdit();

                                // クリップボード貼付処理フラグ止め
                                this.isPaste = false;

                                return;
                            }
                        }
                    }
                }
            }

            // 貼り付けの選択範囲の先頭を表示
            if (cellRanges != null && cellRanges.Count > 0)
            {
                // The loop moved ActiveCellPosition cell by cell, so the user's ranges are
                // selected again here: the first as a new selection, the rest appended. isPaste
                // stays set until ClipboardPasted.
                this.spread.Select(cellRanges[0], SelectionType.New);

                // 複数ある場合は2番目以降は追加
                for (int i = 1; i < cellRanges.Count; i++)
                {
                    this.spread.Select(cellRanges[i], SelectionType.Append);
                }
            }
        }

        // --- スプレッド上で貼り付け実行後に実施(ClipBoardPasted) ---
        private void shiborikomiKeka_ClipboardPasted(object sender, EventArgs e)
        {
            // After the grid's paste, the current selection is taken as the pasted area and kept
            // in selRange for the reselection at the end.
            this.selRange = this.spread.SelectedRanges;

            KSpreadGrid tmpGrid = (KSpreadGrid)sender;

            // Same either-grid sort/filter test as in ClipboardPasting, so both phases resolve
            // rows the same way.
            bool hasSortingOrFiltering =
                (this.shiborikomiKekaUchiwake != null && (((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserSortColumns ||
                                                          ((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserFilterColumns)) ||
                (this.shiborikomiKekaMeisai != null && (((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserSortColumns ||
                                                        ((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserFilterColumns));

            foreach (CellRange cellRange in this.selRange)
            {
                // Unlike the preflight, a range with a negative row is skipped here instead of
                // stopping the whole commit.
                if (cellRange.Row < 0)
                {
                    continue;
                }

                // ソート/フィルタ時は表示順のアイテムを保持
                System.Collections.IList displayItems = null;
                // In sort/filter mode the grid's rows follow the default CollectionView of
                // ItemsSource. Copying it to a list lets displayRow index the displayed item
                // directly.
                if (hasSortingOrFiltering)
                {
                    // 表示順のリストを取得
                    var view = System.Windows.Data.CollectionViewSource.GetDefaultView(tmpGrid.ItemsSource);
                    displayItems = view != null ? view.Cast<object>().ToList() : null;
                }

                int gridRow = cellRange.Row;
                int gridColumn = cellRange.Column;

                // Only the range's own rows and columns are visited here, not the
                // clipboard-expanded size used in the preflight. The grid's post-paste selection
                // is relied on to cover the cells that were written.
                for (int i = 0; i < cellRange.RowCount; i++)
                {
                    int displayRow = gridRow + i;

                    VmUchiwakeSearchRet vmUchi = null;
                    VmMeisaiSearchRet vmMei = null;
                    // Any mode other than UCHIWAKE is treated as meisai in this branch.
                    if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
                    {
                        vmUchi = hasSortingOrFiltering ?
                            displayItems[displayRow] as VmUchiwakeSearchRet :
                            this.vmUchiSearchRet.ElementAtOrDefault(displayRow);
                    }
                    else
                    {
                        vmMei = hasSortingOrFiltering ?
                            displayItems[displayRow] as VmMeisaiSearchRet :
                            this.vmMeiSearchRet.ElementAtOrDefault(displayRow);
                    }

                    for (int j = 0; j < cellRange.ColumnCount; j++)
                    {
                        int column = gridColumn + j;

                        // セルのセレクト
                        this.spread.ActiveCellPosition = new CellPosition(displayRow, column);

                        // 貼り付けた値の取得
                        CellPosition cellPosition = this.spread.ActiveCellPosition;
                        // The value is read back from the cell text the grid stored during its
                        // paste, so that text, not the raw clipboard string, is what gets
                        // committed.
                        object rawVal = this.spread.Cells[displayRow, column].Text;
                        string pasteVal = rawVal == null ? string.Empty : rawVal.ToString();
                        var commitHeaderInfo = GetColumnHeaderInfo(this.spread.ActiveCellPosition.ColumnName);
                        if (commitHeaderInfo != null &&
                            commitHeaderInfo.Length != 0)
                        {
                            string colName = commitHeaderInfo[0];
                            int motoTeiKbn = commitHeaderInfo.Length >= 2 ?
                                int.Parse(commitHeaderInfo[1]) : -1;

                            // --- 常設項目の色を変更 ---
                            // 値の更新
                            var editContext = new EditContext
                            {
                                OperationMode = EditContext.Mode.PasteCommit,
                                RowIndex = displayRow,
                                ColumnName = colName,
                                MotoTeiKbn = motoTeiKbn,
                                UchiMeiKbn = uchiMeiKbn,

                                // タブ区切りCRLF改行対応
                                NewText = toCrLf(pasteVal),
                                VmUchi = vmUchi,
                                VmMeisai = vmMei,
                                IsSortedOrFiltered = hasSortingOrFiltering
                            };


                            // 値の更新
                            this.applyCell(editContext);

                            // By this point applyCell has committed the value in PasteCommit mode,
                            // with the text passed through toCrLf rather than the LF form used in
                            // the preflight. The cell is fetched for the bold styling below; the
                            // styling here only ever sets bold and never clears it.
                            GrapeCity.Windows.SpreadGrid.Cell cell = this.spread[cellPosition];

                            // 内訳の場合
                            if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE &&
                                motoTeiKbn >= 0 && vmUchi != null)
                            {
                                // motoTeiKbn picks the detail entry for this column;
                                // ElementAtOrDefault returns null when it is out of range, which
                                // skips the styling. Quantity cells turn bold when
                                // UCHIWAKE_SU_UCHI_KBN is 2, and price cells when
                                // UCHIWAKE_KIN_UCHI_KBN is 5.
                                UdtIOUchiwakeDetail udtIOUchiwakeDetail = vmUchi.UchiwakeDetail.ElementAtOrDefault(motoTeiKbn);
                                if (udtIOUchiwakeDetail != null)
                                {
                                    if (colName == UCHIWAKE_SU)
                                    {
                                        // 数量内訳区分判定
                                        if (udtIOUchiwakeDetail.UCHIWAKE_SU_UCHI_KBN == 2)
                                        {
                                            cell.FontWeight = FontWeights.Bold;
                                        }
                                    }

                                    // 単価の場合
                                    if (colName == UCHIWAKE_TN)
                                    {
                                        // 単価内訳区分判定
                                        if (udtIOUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
                                        {
                                            cell.FontWeight = FontWeights.Bold;
                                        }
                                    }
                                }
                            }

                            // 明細の場合
                            if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI &&
                                motoTeiKbn >= 0 && vmMei != null)
                            {
                                // Same rule on the meisai detail: bold quantity when
                                // MEISAI_SU_UCHI_KBN is 2, and bold price when MEISAI_KIN_UCHI_KBN
                                // is 5.
                                UdtIOMeisaiDetail udtIOMeisaiDetail = vmMei.MeisaiDetail.ElementAtOrDefault(motoTeiKbn);
                                if (udtIOMeisaiDetail != null)
                                {
                                    if (colName == MEISAI_SU)
                                    {
                                        // 数量内訳区分判定
                                        if (udtIOMeisaiDetail.MEISAI_SU_UCHI_KBN == 2)
                                        {
                                            cell.FontWeight = FontWeights.Bold;
                                        }
                                    }

                                    // 単価の場合
                                    if (colName == MEISAI_TN)
                                    {
                                        // 単価内訳区分判定
                                        if (udtIOMeisaiDetail.MEISAI_KIN_UCHI_KBN == 5)
                                        {
                                            cell.FontWeight = FontWeights.Bold;
                                        }
                                    }
                                }
                            }

                            // For columns that hold several lines, the row height is recalculated
                            // so the row fits the pasted text.
                            if ((this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE &&
                                 this.isMultiLineColumnUchiwake(cellPosition.ColumnName)) ||

                                (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI &&
                                 this.isMultiLineColumnMeisai(cellPosition.ColumnName)))
                            {
                                this.setRowHeight(cellPosition.Row);
                            }

                        }
                    }
                }
            }

            // This is the end of the paste: the reserve list and the paste flag are reset
            // together.
            this.customReserveList.Clear();

            // 貼付処理中フラグの解除
            this.isPaste = false;
            // The skip flag is switched off and the update button follows the calculator's
            // UpdateFlg, so these states reflect the committed values.
            mitsumoriCalc.IsSkipKeisanshikiClear = false;
            this.setEnableUpdate(this.mitsumoriCalc.UpdateFlg);

            // 貼り付けの選択範囲の先頭を表示
            if (this.selRange != null &&
                this.selRange.Count > 0)
            {
                // The per-cell loop moved the active cell, so the pasted ranges are selected
                // again: the first as a new selection, the rest appended.
                this.spread.Select(this.selRange[0], SelectionType.New);

                // 複数ある場合は2番目以降は追加
                for (int i = 1; i < this.selRange.Count; i++)
                {
                    this.spread.Select(this.selRange[i], SelectionType.Append);
                }
            }
        }
        #endregion

        #region 編集完了イベント
        // --- スプレッド上で内容チェック(CellEditEnding)
        // --- 編集完了時に編集前の値を保持する
        private void shiborikomiKeka_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // A cancelled edit skips both validation and the capture of before-values.
            if (e.EditAction == SpreadEditAction.Cancel)
            {
                return;
            }

            CellPosition cellPosition = e.CellPosition;
            // 列情報の取得
            var commitHeaderInfo = GetColumnHeaderInfo(cellPosition.ColumnName);
            // Column name and motoTeiKbn are parsed the same way as in the paste handlers.
            string colName = commitHeaderInfo[0];
            int motoTeiKbn = commitHeaderInfo.Length >= 2 ?
                    int.Parse(commitHeaderInfo[1]) : -1;

            TextEditElement edit = (this.spread.EditElement as TextEditElement);
            // An empty editor returns before validation, so clearing a cell is accepted and no
            // before-value is recorded.
            if (edit == null || string.IsNullOrEmpty(edit.Text))
            {
                return;
            }

            string newValue = edit.Text.Replace("\r\n", "\n");

            VmUchiwakeSearchRet vmUchi = null;
            VmMeisaiSearchRet vmMei = null;
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // The view model comes from the grid's SelectedItem rather than a row index,
                    // so it follows the displayed item under sort or filter.
                    vmUchi = (((KSpreadGrid)sender).SelectedItem) as VmUchiwakeSearchRet;
                    break;
                case UCHIMEI_KBN.MEISAI:
                    vmMei = (((KSpreadGrid)sender).SelectedItem) as VmMeisaiSearchRet;
                    break;
            }

            // Same either-grid sort/filter test as the paste handlers.
            bool isSorted = (this.shiborikomiKekaUchiwake != null && (((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserSortColumns ||
                                                      ((GcSpreadGrid)this.shiborikomiKekaUchiwake).CanUserFilterColumns)) ||
                            (this.shiborikomiKekaMeisai != null && (((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserSortColumns ||
                                                    ((GcSpreadGrid)this.shiborikomiKekaMeisai).CanUserFilterColumns));

            var editContext = new EditContext
            {
                OperationMode = EditContext.Mode.Edit,
                RowIndex = cellPosition.Row,
                ColumnName = colName,
                MotoTeiKbn = motoTeiKbn,
                UchiMeiKbn = uchiMeiKbn,

                // タブ区切り改行対応
                NewText = newValue,
                VmUchi = vmUchi != null ? vmUchi : null,
                VmMeisai = vmMei != null ? vmMei : null,
                IsSortedOrFiltered = isSorted
            };


            // 値のチェック
            var res = validateCell(editContext, cellPosition);
            // Cancelling the event rejects the commit, and the update button is disabled while the
            // value is invalid.
            if (!res.IsValid)
            {
                ((CancelEventArgs)e).Cancel = true;
                this.setEnableUpdate(false);
                return;
            }

            // 内訳検索結果
            if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
            {
                // These values are taken from the view model while the edit is still ending, so
                // getSuryo and getTanka return the figures from before the new value is applied.
                // They are read only when there is a detail index and a view model.
                if (motoTeiKbn >= 0 && vmUchi != null)
                {
                    // 編集前の値の保持 ---
                    if (colName == UCHIWAKE_SU)
                    {
                        // 内訳数量
                        this.beforeUchiwakeSu = this.getSuryo(vmUchi, motoTeiKbn);
                    }
                    if (colName == UCHIWAKE_TN)
                    {
                        // 内訳単価・実単価
                        this.beforeUchiwakeTn = this.getTanka(vmUchi, motoTeiKbn);
                    }
                }
            }
            // 明細検索結果
            else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI)
            {
                if (motoTeiKbn >= 0 && vmMei != null)
                {
                    // 編集前の値の保持 ---
                    if (colName == MEISAI_SU)
                    {
                        // 明細数量
                        this.beforeMeisaiSu = this.getSuryo(vmMei, motoTeiKbn);
                    }
                    if (colName == MEISAI_TN)
                    {
                        // 明細単価
                        this.beforeMeisaiTn = this.getTanka(vmMei, motoTeiKbn);
                    }
                }
            }
        }

        // 明細内容チェック
        private bool checkInputStringLine(Cell cell, String textVal, bool errSetFlg)
        {
            // 列制御情報取得
            var headerInfo = GetColumnHeaderInfo(cell.Position.ColumnName);
            // The first header element is the logical column name used for every check below.
            string colName = headerInfo[0];
            if (headerInfo.Count() > 1)
            {
                // 明細IDを取得
                int motoTeiKbn = int.Parse(headerInfo[1]);
            }

            // エラーをクリア
            ((GcSpreadGrid)this.spread)[cell.Position].ValidationErrors.Clear();

            // Comment and remark columns take their line limit from getMaxLineInString for the
            // selected item, name columns are fixed at 2 lines, and all other columns skip the
            // check and return true.
            int maxRowCt = 0;
            // 内訳備考か？
            if (colName == UCHIWAKE_BIKO || colName == MEISAI_BIKO ||
                colName == KEY_UCHIWAKE_COMMENT || colName == KEY_MEISAI_COMMENT || colName == KEY_UCHIWAKE_COMMENT_2 || colName == KEY_MEISAI_COMMENT_2 ||
                colName == UCHIWAKE_NM || colName == MEISAI_NM)
            {
                var viewModel = ((GcSpreadGrid)this.spread).SelectedItem as KViewModelBase;
                if (colName == UCHIWAKE_BIKO || colName == MEISAI_BIKO ||
                    colName == KEY_UCHIWAKE_COMMENT || colName == KEY_MEISAI_COMMENT || colName == KEY_UCHIWAKE_COMMENT_2 || colName == KEY_MEISAI_COMMENT_2)
                {
                    maxRowCt = this.getMaxLineInString(viewModel);
                }
                else if (colName == UCHIWAKE_NM || colName == MEISAI_NM)
                {
                    maxRowCt = 2;
                }

                TextEditElement edit = null;
                // When no text is passed in, the editor's current text is checked instead; if that
                // is empty too, the value passes.
                if (string.IsNullOrEmpty(textVal))
                {
                    edit = (this.spread.EditElement as TextEditElement);
                    if (edit == null ||
                        string.IsNullOrEmpty(edit.Text))
                    {
                        return true;
                    }
                }

                // 改行で分割
                string baseString = null;
                if (!string.IsNullOrEmpty(textVal))
                {
                    baseString = textVal;
                }
                else
                {
                    baseString = edit.Text;
                }

                // タブ区切り改行対応
                baseString = baseString.Replace("\r\n", "\n");

                // After CRLF is normalised, the text is split on LF, and StringSplitOptions.None
                // keeps empty pieces. "a\nb\nc" gives 3 lines, which fails the name limit of 2,
                // and a trailing "a\n" counts as 2 lines.
                string[] arrBaseString = baseString.Split(new string[] { "\x0a", "\r\n" }, StringSplitOptions.None);

                // Too many lines always returns false; errSetFlg only decides whether the message,
                // formatted with the limit, is also added to the cell's ValidationErrors.
                if (arrBaseString.Count() > maxRowCt)
                {
                    // エラー表示
                    if (errSetFlg)
                    {
                        var errMsg = string.Format(Message.WE010_007, maxRowCt);
                        ((GcSpreadGrid)this.spread)[cell.Position]
                        .ValidationErrors.Add(new SpreadValidationError(errMsg, new Exception(errMsg), -1, -1));

                        SpreadValidationError err = new SpreadValidationError(errMsg, new Exception(errMsg), -1, -1);
                    }

                    return false;
                }
            }

            return true;
        }

        // 明細行複貼後の内容チェック
        private bool checkOverLineItem(bool isShowMsg)
        {
            // 選択されているセル範囲
            CellRange range = this.spread.SelectedRanges[0];

            // アクティブのグリッドが内訳マスタか明細テンプレの場合
            // 内容のチェックを行う
            bool resOverLineItem = true;
            // The first selected range is captured before dispatch, so at least one range must be
            // selected. An unknown mode returns false without changing the selection.
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    resOverLineItem = checkOverLineItemUchiwake(isShowMsg);
                    break;
                case UCHIMEI_KBN.MEISAI:
                    resOverLineItem = checkOverLineItemMeisai(isShowMsg);
                    break;
                default:
                    return false;
            }

            // 編集した箇所を画面表示する
            if (resOverLineItem)
            {
                // Only on success, and only the first captured range, is selected again so the
                // edited area stays in view.
                this.spread.Select(range, SelectionType.New);
            }

            return resOverLineItem;
        }
        #endregion
    }
}
