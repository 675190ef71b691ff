/*
 * Pastes clipboard text into the active panel's spreadMeisho grid. The pasted block is repeated
 * over each selected range, and meisaiSuCalc or tankaCalc runs for the listed calculation columns
 * it covers. The block's size comes from the remembered copy or cut range while the clipboard text
 * still matches the recorded copy text; otherwise line breaks and tabs in the clipboard text are
 * counted. For each range the block is tiled down the visible rows and across the visible columns:
 * one grid Paste command per block position, then a scan of the covered cells that marks rows with
 * update code U and records redo values. The grid's ClipboardPasting and ClipboardPasted handlers
 * are detached for the whole run, and ClipboardPasted is called by hand once at the end. Shared
 * state lives on ActivePanel: the previous visible row and column counts, the last pasted cell,
 * the redo list and the resulting paste range.
 */
#region using

using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Threading.Tasks;


using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;

using IG_CLIENT_CUSTOM;

using Infragistics.Windows.Ribbon;

using GC_CLIENT_CUSTOM;

using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using GC = GrapeCity;

#endregion using

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_010_InputMitsumori.xaml
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region function
        #region spreadAutoFill spreadMeishoPaste
        /// <summary>
        /// Runs synchronously and returns an already completed Task, so every grid change is
        /// finished before the caller resumes.
        /// </summary>
        public Task spreadMeisaiPaste()
        {
            // Every grid access below casts this field to GcSpreadGrid with an as-cast, so the
            // method depends on spreadMeisho being that grid type.
            var thisSpread = this.ActivePanel.spreadMeisho;
            // 貼付中（pasteMeisai で戻す）: 行の更新は貼付の扱い、元に戻すは貼付後に一度
            this.ActivePanel.isMeisaiSpreadPaste = true;
            (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ClipboardPasting -= new EventHandler<GrapeCity.Windows.SpreadGrid.ClipboardPastingEventArgs>(spreadMeisho_ClipboardPasting);
            (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ClipboardPasted -= new EventHandler(spreadMeisho_ClipboardPasted);
            // The redo list is rebuilt for this paste only. Each calculation cell handled adds one
            // entry keyed by its CellPosition. The entry holds either the value from the undo
            // snapshot or the text after recalculation.
            this.ActivePanel.SpreadMeishoRedoForPasted.Clear();
            // spreadColCount ends as the Index of the last visible column met while enumerating
            // Columns, or 0 if none is visible. It is the inclusive right edge used by every
            // column bound below.
            int spreadColCount = 0;
            // i and j are declared outside the range loop. They hold the bottom and right edge
            // reached by the last block, relative to the anchor, and are normalised after each
            // range into the height and width stored in spreadMeishoSelRange.
            int i = 0;
            int j = 0;
            foreach (var col in (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Columns)
            {
                if (col.IsVisible)
                {
                    spreadColCount = col.Index;
                }
            }
            // copyRow and copyCol are the size of the copied block; pasteRow and pasteCol are the
            // size of the target selection. All four are reset for each selected range.
            int copyRow;
            int copyCol;
            int pasteRow;
            int pasteCol;
            //明細行貼り付け用エリア判定
            if (this.ActivePanel.retsuYakanKubun.Name == ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)thisSpread).ActiveColumn.Name)
            {
                // This check runs only when the active column is retsuYakanKubun.
                // yakanCanPaste_zenMeisai decides, from the active cell's column name, whether
                // those cells may take the paste.
                bool yakanCanPaste = this.yakanCanPaste_zenMeisai(((thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ActiveCellPosition.ColumnName));
                if (yakanCanPaste)
                {
                    // If the stored scope covers one row but the first selected range spans more,
                    // the scope is replaced by that range so the unlock reaches every selected
                    // row. Example: scope RowCount 1 and selection RowCount 4 give a 4-row scope.
                    if (this.selectedScope_zenMeisai.RowCount == 1 && (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).SelectedRanges[0].RowCount > selectedScope_zenMeisai.RowCount)
                    {
                        this.selectedScope_zenMeisai = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).SelectedRanges[0];
                    }
                    // The unlock happens before any Paste command runs, so the later per-block
                    // pastes can write into these cells.
                    unlockYakanCells_zenMeisai(selectedScope_zenMeisai, thisSpread);
                }
            }
            // Starts true, and is set to false by each branch below that sizes the block by
            // parsing clipboard text; that in turn forces VisibleRowCountPrev to the parsed
            // height.
            this.ActivePanel.PasteFromSpread = true;
            // Declared outside the range loop, so once a row-type source range is detected it
            // stays set for every later range in this call. While it is set, the grid Paste
            // command runs only for the first row block (row == 0).
            bool isHikakuShitaRow = false;
            foreach (var range in (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).SelectedRanges)
            {
                // Defaults of 1 mean a single-cell block and a single-cell target unless the
                // branches below give other values.
                copyRow = 1;
                copyCol = 1;
                pasteRow = 1;
                pasteCol = 1;
                int curRow = 0;
                int curCol = 0;

                // Three sources size the copied block, checked in this order: the remembered copy
                // range, the remembered cut range, and finally the clipboard text alone.
                if (this.ActivePanel.spreadMeishoSelPrev != null)
                {
                    // The remembered range is used only while the clipboard text equals
                    // spreadMeishoSelPrevCopyText. Any text copied since then falls through to
                    // text parsing.
                    string copyText = Clipboard.GetText();
                    if (copyText == this.ActivePanel.spreadMeishoSelPrevCopyText)
                    {
                        var range_tmp = this.ActivePanel.spreadMeishoSelPrev;
                        // Height counts visible rows only, so hidden rows inside the source range
                        // are left out. Example: a source of rows 3 to 7 with row 5 hidden gives
                        // copyRow 4. Width is the raw ColumnCount, hidden columns included.
                        copyRow = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows.Skip(range_tmp.Row).Take(range_tmp.RowCount).Count(x => x.IsVisible);
                        copyCol = this.ActivePanel.spreadMeishoSelPrev.ColumnCount;
                        // A whole-row source range sets isHikakuShitaRow for the rest of this
                        // call.
                        if (this.ActivePanel.spreadMeishoSelPrev.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.Row)
                        {
                            isHikakuShitaRow = true;
                        }
                    }
                    else
                    {
                        // なんらかの 行と列数 取得のためのコピー実効
                        string TrimEnd_word = "\r\n";
                        string zenkyou_MojiRan = "\t";
                        // TrimEnd with the characters of the CRLF string strips any trailing run
                        // of CR and LF characters, so a final line break adds no row. The row
                        // count is then the number of CRLF pairs left plus one. Example: "a TAB b
                        // CRLF c TAB d CRLF" trims to "a TAB b CRLF c TAB d", which has one match,
                        // so copyRow is 2.
                        copyRow = Regex.Matches(copyText.TrimEnd(TrimEnd_word.ToCharArray()), TrimEnd_word).Count + 1;
                        if (copyRow > 0)
                        {
                            string[] zenkyou_MojiRan_ary = copyText.Split(new string[] { TrimEnd_word }, StringSplitOptions.None);
                            // Width is the tab count of the first line plus one, so the first line
                            // alone decides copyCol. In the example above the first line holds one
                            // tab, so copyCol is 2.
                            copyCol = Regex.Matches(zenkyou_MojiRan_ary[0], zenkyou_MojiRan).Count + 1;
                            // Stores the parsed width as the visible column count used to bound
                            // the inner column scans. The text-only branch further down does not
                            // set it, and there a value from an earlier paste stays unless it is
                            // null.
                            this.ActivePanel.VisibleColumnCountPrev = copyCol;
                        }
                        // Marks the block as sized from text rather than from a grid range, so the
                        // block height is taken from copyRow below.
                        this.ActivePanel.PasteFromSpread = false;
                    }
                }
                else if (this.ActivePanel.spreadMeishoSelRangeCut != null)
                {
                    // Same sizing as the copy branch, but for the remembered cut range. The
                    // clipboard is compared against the same stored copy text.
                    string copyText = Clipboard.GetText();
                    if (copyText == this.ActivePanel.spreadMeishoSelPrevCopyText)
                    {
                        // The cut range is consulted only when no copy range is remembered.
                        var range_tmp = this.ActivePanel.spreadMeishoSelRangeCut;
                        copyRow = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows.Skip(range_tmp.Row).Take(range_tmp.RowCount).Count(x => x.IsVisible);
                        copyCol = this.ActivePanel.spreadMeishoSelRangeCut.ColumnCount;
                        if (this.ActivePanel.spreadMeishoSelRangeCut.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.Row)
                        {
                            isHikakuShitaRow = true;
                        }
                    }
                    else
                    {
                        // なんらかの 行と列数 取得のためのコピー実効
                        string TrimEnd_word = "\r\n";
                        string zenkyou_MojiRan = "\t";
                        copyRow = Regex.Matches(copyText.TrimEnd(TrimEnd_word.ToCharArray()), TrimEnd_word).Count + 1;
                        if (copyRow > 0)
                        {
                            string[] zenkyou_MojiRan_ary = copyText.Split(new string[] { TrimEnd_word }, StringSplitOptions.None);
                            copyCol = Regex.Matches(zenkyou_MojiRan_ary[0], zenkyou_MojiRan).Count + 1;
                            this.ActivePanel.VisibleColumnCountPrev = copyCol;
                        }
                        this.ActivePanel.PasteFromSpread = false;
                    }
                }
                else
                {
                    // なんらかの 行と列数 取得のためのコピー実効
                    string zenkyou_Copy = Clipboard.GetText();
                    string TrimEnd_word = "\r\n";
                    string zenkyou_MojiRan = "\t";
                    // With no remembered range, the block size comes from the clipboard text
                    // alone, counted the same way as above.
                    copyRow = Regex.Matches(zenkyou_Copy.TrimEnd(TrimEnd_word.ToCharArray()), TrimEnd_word).Count + 1;
                    if (copyRow > 0)
                    {
                        string[] zenkyou_MojiRan_ary = zenkyou_Copy.Split(new string[] { TrimEnd_word }, StringSplitOptions.None);
                        copyCol = Regex.Matches(zenkyou_MojiRan_ary[0], zenkyou_MojiRan).Count + 1;
                    }
                    this.ActivePanel.PasteFromSpread = false;
                }

                // Floors for the block size. copyRow is also the row step, the rounding divisor
                // and the fit test used further down.
                if (copyRow < 1)
                {
                    copyRow = 1;
                }
                if (copyCol < 0)
                {
                    copyCol = 1;
                }
                // A range whose RowCount is below 1 is treated as spanning every grid row. One
                // whose ColumnCount is below 1 is treated as spanning column 0 through the last
                // visible column.
                if (range.RowCount < 1)
                {
                    pasteRow = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).RowCount;
                }
                else
                {
                    pasteRow = range.RowCount;
                }
                if (range.ColumnCount < 1)
                {
                    pasteCol = spreadColCount + 1;
                }
                else
                {
                    pasteCol = range.ColumnCount;
                }
                // A negative start row, or a start column below 1, is read as 0, so such ranges
                // are anchored at the top or left edge of the grid.
                if (range.Row < 0)
                {
                    curRow = 0;
                }
                else
                {
                    curRow = range.Row;
                }
                if (range.Column < 1)
                {
                    curCol = 0;
                }
                else
                {
                    curCol = range.Column;
                }


                // The Prev counts are nullable and persist on the panel between pastes. They are
                // filled here only when empty, so a copy taken from the grid keeps the visible
                // size recorded with it.
                if (this.ActivePanel.VisibleColumnCountPrev == null)
                {
                    this.ActivePanel.VisibleColumnCountPrev = copyCol;
                }

                if (this.ActivePanel.VisibleRowCountPrev == null)
                {
                    this.ActivePanel.VisibleRowCountPrev = copyRow;
                }
                // 明細行常時コピーモード
                if (!this.ActivePanel.PasteFromSpread)
                {
                    // For text not taken from a grid range, the block height is always the freshly
                    // parsed line count.
                    this.ActivePanel.VisibleRowCountPrev = copyRow;
                }

                // iCount is the number of visible rows in the target selection, starting at the
                // anchor row.
                int iCount = ((this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows.Skip(curRow).Take(pasteRow).Count(x => x.IsVisible));
                // Dividing by the block height gives how many whole blocks are stacked downward,
                // with a minimum of 1. Example: 7 visible target rows and a 3-row block give 7 / 3
                // = 2 blocks; a 1-row target with a 3-row block gives 0, raised to 1.
                int copyCountSabun = iCount / (int)this.ActivePanel.VisibleRowCountPrev;
                copyCountSabun = (copyCountSabun < 1) ? 1 : copyCountSabun;
                int count1 = 0;
                int copyCount = 0;
                // row is not advanced in the for header. It moves at the bottom of the body by the
                // block height plus the hidden rows found in the block.
                for (int row = 0; row < pasteRow;)
                {
                    // row値 初期化
                    count1 = 0;
                    // Stops once the computed number of blocks has been placed, even if rows of
                    // the selection remain.
                    if (copyCountSabun <= copyCount)
                    {
                        break;
                    }
                    // Counts this block and then marks its first row with update code U before
                    // pasting. Rows inside the block get the same mark during the scan below.
                    copyCount++;
                    (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[row + curRow, this.ActivePanel.retsuUpdateCd.Index].Value = "U";
                    //行追加防止
                    if (row + copyRow <= pasteRow)
                    {
                        // Full-height branch: the whole block fits in the remaining selection.
                        // col1 holds how many grid columns the last scan covered.
                        int col1 = 0;
                        // isVisible_flg stays false only during the first column block. Hidden
                        // rows are therefore added to count1 once per row block, not once per
                        // column block.
                        bool isVisible_flg = false;
                        // The column loop steps by col1, so each new column block starts just
                        // right of the columns the previous scan covered, hidden columns included.
                        for (int col = 0; col < pasteCol; col += col1)
                        {
                            col1 = 0;
                            // This stops before a block would end past the last visible column
                            // index, so partial column blocks are never pasted.
                            if (col + curCol + copyCol - 1 > spreadColCount)
                            {
                                break;
                            }

                            var cols = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Columns;
                            // The paste anchor moves to the first visible column at or right of
                            // the nominal position. If no such column exists, the nominal index is
                            // kept.
                            var col_1 = cols.FirstOrDefault(col_ => col_.Index >= col + curCol && col_.IsVisible);
                            int index = col + curCol;
                            if (col_1 != null)
                            {
                                index = col_1.Index;
                            }

                            var rows = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows;
                            // The anchor row is likewise moved to the first visible row at or
                            // below the nominal row, falling back to the nominal index.
                            var row_1 = rows.FirstOrDefault(row_ => row_.Index >= row + curRow && row_.IsVisible);
                            int index1 = row + curRow;
                            if (row_1 != null)
                            {
                                index1 = row_1.Index;
                            }

                            // The selection is replaced with this single cell so that the Paste
                            // command below starts at it. With a row-type source, the Paste runs
                            // only for the first row block; later blocks still get the marking and
                            // recalculation scan.
                            var pos = new GrapeCity.Windows.SpreadGrid.CellRange(index1, index, 1, 1);

                            (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Select(pos, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);
                            //貼付け
                            //範囲指定

                            if (!isHikakuShitaRow)
                            {
                                (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).EditCommands.Paste.Execute(null);
                            } else if (isHikakuShitaRow && row == 0)
                            {
                                (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).EditCommands.Paste.Execute(null);
                            }

                            // row1 counts visible rows handled. The scan ends after
                            // VisibleRowCountPrev visible rows or at the last grid row, so hidden
                            // rows inside the block are stepped over without using up the block
                            // height.
                            int row1 = 0;
                            bool isCalc_flg = false;
                            //ここから行の繰り返し
                            for (int row2 = 0; row1 < this.ActivePanel.VisibleRowCountPrev && row2 + row + curRow < (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows.Count; row2++)
                            {
                                (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[row2 + row + curRow, this.ActivePanel.retsuUpdateCd.Index].Value = "U";

                                // Every scanned row, hidden or not, gets update code U on the line
                                // above. Visible rows count toward the block height; hidden rows
                                // add to count1 on the first column block only, which later pushes
                                // the next row block down past them.
                                if ((thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows[row2 + row + curRow].IsVisible)
                                {
                                    row1++;
                                }
                                else if (!isVisible_flg)
                                {
                                    count1++;
                                }
                                // CordY_1 counts visible columns handled and col1 counts every
                                // column scanned, so after a scan col1 is the block width in grid
                                // columns. Example: width 3 from column 2 with column 3 hidden
                                // scans columns 2, 3, 4 and 5, giving col1 4.
                                int CordY_1 = 0;
                                col1 = 0;
                                //ここから列の繰り返し
                                for (int col2 = col + curCol; CordY_1 < this.ActivePanel.VisibleColumnCountPrev && col2 <= spreadColCount; col2++)
                                {
                                    col1++;
                                    // On a hidden row the column scan stops at once with col1 at
                                    // 1, and no cell of that row is recalculated. Because col1 is
                                    // reset for each row, the value left after the row scan comes
                                    // from the last row scanned.
                                    if (!(thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows[row2 + row + curRow].IsVisible)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // LastPastedRowIndex and LastPastedColumnIndex end as the
                                        // last visible cell handled in the whole call.
                                        ActivePanel.LastPastedRowIndex = row2 + row + curRow;
                                    }
                                    int i_ = row2 + row + curRow;
                                    int j_ = col2;
                                    // prevVal stays empty when the undo history holds no snapshot.
                                    string prevVal = string.Empty;
                                    //列非表示の場合進めない
                                    if ((thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Columns[col2].IsVisible)
                                    {
                                        CordY_1++;
                                        ActivePanel.LastPastedColumnIndex = col2;
                                        // Only the columns in this chain trigger recalculation and
                                        // a redo entry. Any other pasted column just keeps the
                                        // value the grid Paste wrote.
                                        if (col2 == this.ActivePanel.retsuMeisaiSu0Disp.Index)
                                        {
                                            // The value is read after the grid Paste, so newVal is
                                            // the pasted content. The as-cast yields null when the
                                            // cell value is not a string.
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiSu0Disp.Name].Value as string;
                                            string propname = this.ActivePanel.retsuMeisaiSu0Disp.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                // The old value comes from the undo snapshot at
                                                // curIdx, indexed by grid row i_. That snapshot
                                                // therefore needs an entry for every row index
                                                // reached here.
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_SU_0_STR;
                                            }
                                            // meisaiSuCalc is called with the PASTE cause, and its
                                            // boolean result decides which value goes into the
                                            // redo list.
                                            isCalc_flg = this.meisaiSuCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            // When the calculation returns false, the snapshot
                                            // value is recorded. Otherwise the current text of the
                                            // paired column retsuMeisaiSu0 is recorded. Both
                                            // entries are keyed by the display column's name.
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            } else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiSu0.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuMeisaiSu1Disp.Index)
                                        {
                                            // Same handling for retsuMeisaiSu1Disp, recording
                                            // retsuMeisaiSu1's text after a successful
                                            // calculation.
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiSu1Disp.Name].Value as string;
                                            string propname = this.ActivePanel.retsuMeisaiSu1Disp.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_SU_1_STR;
                                            }
                                            isCalc_flg = this.meisaiSuCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiSu1.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuKijunTNDisp.Index)
                                        {
                                            // From here on, columns go through tankaCalc instead
                                            // of meisaiSuCalc, with the same choice of recorded
                                            // value on false or true.
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuKijunTNDisp.Name].Value as string;
                                            string propname = this.ActivePanel.retsuKijunTNDisp.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].KIJUN_TN_STR;
                                            }
                                            isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuKijunTN.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuTeikaKgDisp.Index)
                                        {
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuTeikaKgDisp.Name].Value as string;
                                            string propname = this.ActivePanel.retsuTeikaKgDisp.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].TEIKA_KG_STR;
                                            }
                                            isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuTeikaKg.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuBugakari0Disp.Index)
                                        {
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuBugakari0Disp.Name].Value as string;
                                            string propname = this.ActivePanel.retsuBugakari0Disp.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].BUGAKARI_0_STR;
                                            }
                                            isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuBugakari0.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuMeisaiTN0.Index)
                                        {
                                            // Unlike the branches above, this branch reads and
                                            // keys on retsuMeisaiTN0 itself. After a successful
                                            // calculation it records the text of retsuMeisaiTN0Su.
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiTN0.Name].Value as string;
                                            string propname = this.ActivePanel.retsuMeisaiTN0.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_TN_0_STR;
                                            }
                                            isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                // The redo entry stays keyed by retsuMeisaiTN0's
                                                // name even though the recorded text comes from
                                                // retsuMeisaiTN0Su.
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiTN0Su.Name].Text);
                                            }
                                        }
                                        else if (col2 == this.ActivePanel.retsuMeisaiTN1.Index)
                                        {
                                            // Same handling for retsuMeisaiTN1, recording
                                            // retsuMeisaiTN1Su's text after a successful
                                            // calculation.
                                            object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiTN1.Name].Value as string;
                                            string propname = this.ActivePanel.retsuMeisaiTN1.Name;
                                            if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                            {
                                                prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_TN_1_STR;
                                            }
                                            isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                            if (isCalc_flg == false)
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                            }
                                            else
                                            {
                                                ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiTN1Su.Name].Text);
                                            }
                                        }
                                    }
                                }
                                // forループ終わり
                            }
                            // forループ終わり
                            isVisible_flg = true;
                            // j is the right edge reached by this column block, relative to
                            // curCol.
                            j = col + col1;
                        }
                        // i is the bottom of this row block relative to curRow, set even when
                        // column blocks were cut short at the right edge.
                        i = row + copyRow;
                    }
                    else
                    {
                        // Partial-height branch, taken when fewer selected rows remain than the
                        // block height. Its steps match the full-height branch, except that the
                        // width check is an if rather than a break and col1 is not reset at the
                        // top of each pass.
                        int col1 = 0;
                        bool isVisible_flg = false;
                        for (int col = 0; col < pasteCol; col += col1)
                        {
                            // In the partial-height branch, blocks that would end past the last
                            // visible column are skipped; a skip before any paste ends the loop.
                            if (col + curCol + copyCol - 1 <= spreadColCount)
                            {
                                // This position is replaced below by the one from the visible-cell
                                // lookup.
                                var pos = new GrapeCity.Windows.SpreadGrid.CellRange(row + curRow, col + curCol, 1, 1);

                                var cols = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Columns;
                                var col_1 = cols.FirstOrDefault(col_ => col_.Index >= col + curCol && col_.IsVisible);
                                int index = col + curCol;
                                if (col_1 != null)
                                {
                                    index = col_1.Index;
                                }

                                var rows = (this.ActivePanel.spreadMeisho as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows;
                                var row_1 = rows.FirstOrDefault(row_ => row_.Index >= row + curRow && row_.IsVisible);
                                int index1 = row + curRow;
                                if (row_1 != null)
                                {
                                    index1 = row_1.Index;
                                }

                                pos = new GrapeCity.Windows.SpreadGrid.CellRange(index1, index, 1, 1);

                                //貼付け
                                //範囲指定
                                (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Select(pos, GrapeCity.Windows.SpreadGrid.SelectionType.Replace);

                                // As in the full-height branch, a row-type source is pasted by the
                                // grid only in the first row block.
                                if (!isHikakuShitaRow)
                                {
                                    (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).EditCommands.Paste.Execute(null);
                                }
                                else if (isHikakuShitaRow && row == 0)
                                {
                                    (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).EditCommands.Paste.Execute(null);
                                }
                                int row1 = 0;
                                bool isCalc_flg = false;
                                // Same row scan as the full-height branch, bounded by
                                // VisibleRowCountPrev visible rows and by the grid's row count.
                                for (int row2 = 0; row1 < this.ActivePanel.VisibleRowCountPrev && row2 + row + curRow < (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows.Count; row2++)
                                {
                                    (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[row2 + row + curRow, this.ActivePanel.retsuUpdateCd.Index].Value = "U";

                                    if ((thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows[row2 + row + curRow].IsVisible)
                                    {
                                        row1++;
                                    }
                                    else if (!isVisible_flg)
                                    {
                                        count1++;
                                    }
                                    int CordY_1 = 0;
                                    col1 = 0;
                                    for (int col2 = col + curCol; CordY_1 < this.ActivePanel.VisibleColumnCountPrev && col2 <= spreadColCount; col2++)
                                    {
                                        col1++;
                                        if (!(thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Rows[row2 + row + curRow].IsVisible)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            ActivePanel.LastPastedRowIndex = row2 + row + curRow;
                                        }
                                        int i_ = row2 + row + curRow;
                                        int j_ = col2;
                                        string prevVal = string.Empty;
                                        //列非表示の場合進めない
                                        if ((thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Columns[col2].IsVisible)
                                        {
                                            // Here the last pasted column is set before CordY_1 is
                                            // incremented, which gives the same result as the
                                            // full-height branch.
                                            ActivePanel.LastPastedColumnIndex = col2;
                                            CordY_1++;
                                            if (col2 == this.ActivePanel.retsuMeisaiSu0Disp.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiSu0Disp.Name].Value as string;
                                                string propname = this.ActivePanel.retsuMeisaiSu0Disp.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_SU_0_STR;
                                                }
                                                isCalc_flg = this.meisaiSuCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiSu0.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuMeisaiSu1Disp.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiSu1Disp.Name].Value as string;
                                                string propname = this.ActivePanel.retsuMeisaiSu1Disp.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_SU_1_STR;
                                                }
                                                isCalc_flg = this.meisaiSuCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiSu1.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuKijunTNDisp.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuKijunTNDisp.Name].Value as string;
                                                string propname = this.ActivePanel.retsuKijunTNDisp.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].KIJUN_TN_STR;
                                                }
                                                isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuKijunTN.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuTeikaKgDisp.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuTeikaKgDisp.Name].Value as string;
                                                string propname = this.ActivePanel.retsuTeikaKgDisp.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].TEIKA_KG_STR;
                                                }
                                                isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuTeikaKg.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuBugakari0Disp.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuBugakari0Disp.Name].Value as string;
                                                string propname = this.ActivePanel.retsuBugakari0Disp.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].BUGAKARI_0_STR;
                                                }
                                                isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuBugakari0.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuMeisaiTN0.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiTN0.Name].Value as string;
                                                string propname = this.ActivePanel.retsuMeisaiTN0.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_TN_0_STR;
                                                }
                                                isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiTN0Su.Name].Text);
                                                }
                                            }
                                            else if (col2 == this.ActivePanel.retsuMeisaiTN1.Index)
                                            {
                                                object newVal = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, this.ActivePanel.retsuMeisaiTN1.Name].Value as string;
                                                string propname = this.ActivePanel.retsuMeisaiTN1.Name;
                                                if (this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Any())
                                                {
                                                    prevVal = this.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo[this.ActivePanel.meisaiUndoRedo.curIdx][i_].MEISAI_TN_1_STR;
                                                }
                                                isCalc_flg = this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, i_, j_, propname, (string)newVal, prevVal);
                                                if (isCalc_flg == false)
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), prevVal);
                                                }
                                                else
                                                {
                                                    ActivePanel.SpreadMeishoRedoForPasted.Add(new GrapeCity.Windows.SpreadGrid.CellPosition(i_, propname), (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).Cells[i_, ActivePanel.retsuMeisaiTN1Su.Name].Text);
                                                }
                                            }
                                        }
                                    }
                                    // forループ終わり
                                }
                                // forループ終わり
                                isVisible_flg = true;
                            }
                            // i and j are updated on every pass, including passes that skip a
                            // block, so they reflect the last loop position.
                            i = row + copyRow;
                            j = col + col1;
                            // If no column was scanned in this pass, col1 is 0 and the column step
                            // would not advance, so the loop ends here.
                            if (col1 == 0)
                            {
                                break;
                            }
                        }
                    }

                    // The next block starts copyRow rows lower, plus the hidden rows counted in
                    // this block. Example: copyRow 2 at row 0, with row 1 hidden and rows 0 and 2
                    // visible, gives count1 1 and a next row of 3.
                    row = row + copyRow + count1;
                }


                // i is rounded down to a multiple of copyRow and capped at the grid row count. A
                // value not above copyRow becomes copyRow. Example: i 5 with copyRow 2 becomes 4.
                if (i > copyRow)
                {
                    while (i % copyRow != 0)
                    {
                        i--;
                    }
                    if (i > (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).RowCount)
                    {
                        i = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).RowCount;
                    }
                }
                else
                {
                    i = copyRow;
                }
                // The width is handled the same way: j is rounded down to a multiple of copyCol
                // and capped at ColumnCount, or set to copyCol. Example: j 7 with copyCol 3
                // becomes 6.
                if (j > copyCol)
                {
                    while (j % copyCol != 0)
                    {
                        j--;
                    }
                    if (j > (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ColumnCount)
                    {
                        j = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ColumnCount;
                    }
                }
                else
                {
                    j = copyCol;
                }
                // 列の繰り返し終了
                // ペースト範囲以下にならないように
                if (i + curRow > (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).RowCount)
                {
                    // Keeps the stored range from running past the last grid row.
                    i = (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).RowCount - curRow;
                }

                // ペースト範囲以上にならないように
                if (j + curCol > spreadColCount)
                {
                    // Keeps the right edge within spreadColCount. This cap uses the last visible
                    // column index rather than ColumnCount.
                    j = spreadColCount - curCol;
                }
                // The resulting range starts at the paste anchor with height i and width j. With
                // several selected ranges, only the last range's result remains.
                this.ActivePanel.spreadMeishoSelRange = new GrapeCity.Windows.SpreadGrid.CellRange(curRow, curCol, i, j);
            }
            // The pasted handler runs once for the whole operation, with null sender and
            // arguments, before both handlers are attached again. The re-attachment is reached
            // only if nothing above throws.
            spreadMeisho_ClipboardPasted(null, null);
            (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ClipboardPasting += new EventHandler<GrapeCity.Windows.SpreadGrid.ClipboardPastingEventArgs>(spreadMeisho_ClipboardPasting);
            (thisSpread as GrapeCity.Windows.SpreadGrid.GcSpreadGrid).ClipboardPasted += new EventHandler(spreadMeisho_ClipboardPasted);
            // The completed Task carries no value; callers only await completion.
            return Task.FromResult<object>(null);
        }
        #endregion spreadAutoFill spreadMeishoPaste
        #endregion function
    }
}
