/*
 * Handles the grid's data-reset, edit, double-click and selection events for the per-subject view.
 * When the grid's data is reset, it links each row to its bound item, sizes each row by how many
 * lines its name columns hold, and, on detail rows, bolds count cells that hold more than one
 * detail. During an edit, it sets up multi-line text editors, checks each line's Shift_JIS byte
 * length, and pushes an undo snapshot when the value changes. preCellValue is shared state:
 * Spread_CellBeginEdit writes it and Spread_CellEditEnded reads it, so change detection relies on
 * that event order. A selection change writes the sum of the selected range to the window's status
 * bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.VisualBasic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        #region チェンジイベント

        /// <summary>
        /// チェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            // The handler casts sender directly, so it must only be attached to a KSpreadGrid.
            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            int lngCnt = 0;

            // Only Reset is handled, so adding, removing or moving rows changes no tags, heights
            // or fonts here.
            switch (e.Action)
            {
                case CollectionChangedAction.Reset:
                    if (kSpread.Rows.Count == 0)
                        return;

                    // バンドにデータを紐づけ
                    lngCnt = 0;
                    // Row i gets the i-th item in enumeration order; rowHeaderDoubleClickAction
                    // later reads this Tag back, so rows must follow the items source order.
                    foreach (var item in kSpread.ItemsSource)
                    {
                        kSpread.Rows[lngCnt].Tag = item;
                        lngCnt++;
                    }

                    // A non-null Children collection means the current tree node is a summary node
                    // with total rows; when it is null the grid shows detail rows, which also get
                    // the count-font pass.
                    if (CurrentNode.Children != null)
                    {
                        // 合計部分の行調整
                        for (int i = 0; i < kSpread.Rows.Count(); i++)
                        {
                            RowHeightAdjust(kSpread, i);
                        }
                    }
                    else
                    {
                        // 明細部分の行調整
                        for (int i = 0; i < kSpread.Rows.Count(); i++)
                        {
                            RowHeightAdjust(kSpread, i);
                            setMeisaiSuFont(kSpread, i);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 行の高さ調整
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="rowIdx"></param>
        public void RowHeightAdjust(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, int rowIdx)
        {
            // Out-of-range indexes are ignored, so callers can pass any row index.
            if (rowIdx >= kSpread.Rows.Count)
                return;

            // Only the BUI_NM, MEISAI_NM and TEKIYO_NM columns decide the height; see
            // isRowHeightTarget.
            var colIdxList = kSpread.Columns.Where(A => isRowHeightTarget(A.Name)).Select(A => A.Index).ToList();
            var row = kSpread.Rows[rowIdx];
            var lineCount = 1;
            int count = 0;
            object cellValue;
            foreach (var colIdx in colIdxList)
            {
                cellValue = row.Cells[colIdx].Value;
                if (cellValue != null)
                {
                    // Lines are counted by splitting on Environment.NewLine, so "A\r\nB\r\nC"
                    // counts as 3, and the tallest target cell sets lineCount.
                    count = cellValue.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
                    if (count > lineCount)
                    {
                        lineCount = count;
                    }
                }
            }
            // One line gives 22, two lines give 18+12=30, and three give 42; any multi-line height
            // is at least 30, so only single-line rows keep 22.
            double newHeight = lineCount == 1 ? 22 : (18 + 12 * (lineCount - 1));
            row.Height = newHeight;

            // Because of the formula above, height 22 means a single line, which is centred;
            // multi-line rows are top-aligned so their first line lines up with single-line cells.
            if (row.Height != 22)
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }

        }

        /// <summary>
        /// 行調整対象項目判定
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        private bool isRowHeightTarget(string colName)
        {
            // The match is on the header info's ItemName, not on the grid column name.
            var headerInf = E010_MitsumoriCommon.GetColumnHeaderInfo(colName);
            switch (headerInf.ItemName)
            {
                case "BUI_NM":
                case "MEISAI_NM":
                case "TEKIYO_NM":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 明細数と明細フォントの調整
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="rowIdx"></param>
        private void setMeisaiSuFont(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, int rowIdx)
        {
            // Each key of the row's KamokubetsuMeisai dictionary picks a count column; for
            // example, key 3 maps to the column named "KAMOKUBETSU__MEISAI_SU__3".
            VmKamokubetsuMeisaiView vm = getViewByRowIdx(rowIdx);
            string BASE_KEY = "KAMOKUBETSU__MEISAI_SU__";
            int colIdx;
            Cell meisaiSuCell;
            foreach (KeyValuePair<int, UdtKamokubetsuMeisaiListRet> item in vm.KamokubetsuMeisai)
            {
                // 明細数とフォント調整
                colIdx = kSpread.Columns[BASE_KEY + item.Key.ToString()].Index;
                meisaiSuCell = kSpread.Rows[rowIdx].Cells[colIdx];
                // A count of 2 or more is bold; 1, 0 or null (null > 1 is false) gives normal
                // weight.
                if (item.Value.MEISAI_COUNT > 1 && item.Value.MEISAI_COUNT != null)
                {
                    // ２明細以上はボールド
                    meisaiSuCell.FontWeight = FontWeights.Bold;
                }
                else
                {
                    // １明細以下はノーマル
                    meisaiSuCell.FontWeight = FontWeights.Normal;
                }
            }
        }

        /// <summary>
        /// ツリーセル選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ボタン以外の場所からのダブルクリックは無視
            if (e.OriginalSource.GetType().ToString() != "System.Windows.Controls.Primitives.ButtonBaseAdapter")
                return;

            // The filter above compares the runtime type name of the click source, so only
            // double-clicks that land on a button element inside a cell get this far.
            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            // The hit test uses the mouse position relative to the grid; a null result means the
            // click was outside any cell.
            var cellInf = kSpread.HitTest(Mouse.GetPosition(kSpread));
            if (cellInf == null)
                return;

            //　ダブルクリック後の処理
            var isChanged = await cellDoubleClickActionAsync(cellInf);

            //　セルに変更があったら UNDO  
            if (isChanged)
            {
                // Undo is captured only when the async double-click action reports that a cell
                // changed; as an async void handler, exceptions here are not returned to a caller.
                PushUndo(true);
            }
        }

        /// <summary>
        /// ロークリックの処理
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool rowHeaderDoubleClickAction(Cell cell)
        {
            // 明細行の場合は何もしない
            if (CurrentNode.Children == null)
                return false;

            // 対象の合計行を取得
            VmKamokubetsuShukeiView vmView = Spread.Rows[cell.Position.Row].Tag as VmKamokubetsuShukeiView;
            // The Tag comes from the Reset handler; it is null here when the row's item is not a
            // VmKamokubetsuShukeiView.
            if (vmView == null)
                return false;

            // ツリーの対象アイテムを取得して
            var item = TreeData.First();
            // Only direct children of the first tree root are searched, matching both SHUMOKU_CD
            // and KAMOKU_CD; DefaultIfEmpty(null).First() returns null when nothing matches and
            // the first match when several do.
            var target = item.Children.Where(A => A.Tree.SHUMOKU_CD == vmView.ShumokuCode && A.Tree.KAMOKU_CD == vmView.KamokuCode).Select(A => A).DefaultIfEmpty(null).First();
            if (target == null)
                return false;

            // Selecting the node and scrolling it into view moves the tree to that subject's
            // detail.
            target.IsSelected = true;
            Tree.TreeNodeIntoView(target);

            return true;
        }

        /// <summary>
        /// セル入力支援
        /// </summary>
        /// <param name="cellInf"></param>
        /// <param name="colInf"></param>
        /// <returns></returns>
        private bool inputSelectCell(CellHitTestInfo cellInf, DObjMitsumoriColumnInf colInf)
        {
            IEnumerable<object> itemSource = null;
            string dspMemberPath = null;
            string valuePath = null;
            // MST_TANI is the only lookup table handled; any other table returns false without
            // opening a window.
            switch (colInf.RifferTable)
            {
                case "MST_TANI":
                    // The unit list is shown by TANI_NM, with TANI_CD as the value; the property
                    // names are taken from expressions rather than hard-coded strings.
                    itemSource = Panel.BukenInitData.TaniList;
                    var udtTani = new UdtMstTani();
                    dspMemberPath = CommonUtility.GetPropertyName(() => udtTani.TANI_NM);
                    valuePath = CommonUtility.GetPropertyName(() => udtTani.TANI_CD);
                    break;
                default:
                    return false;
            }

            var win = new E010_020_SelectHanyo(itemSource, dspMemberPath, valuePath);
            win.Owner = Win;
            // The popup is placed at the cell's top-left screen point and given the column's
            // width, so it opens over the cell.
            win.TargetPoint = getCellScreenPosition(cellInf);
            win.TargetWidth = Spread.Columns[cellInf.ColumnName].Width;

            var cell = Spread.Rows[cellInf.RowIndex].Cells[cellInf.ColumnIndex];
            var preVal = cell.Value;
            // The dialog gets the lookup item name and the current value; any result other than
            // true, including null, leaves the cell unchanged.
            var ret = win.ShowDialog(colInf.RifferItem, cell.Value);
            if (ret != true)
                return false;

            var getObj = win.SelectedValue;
            // The value written to the cell is read by reflection from the property of the
            // selected object that RifferItem names.
            var setVal = getObj.GetType().GetProperty(colInf.RifferItem).GetValue(getObj);
            cell.Value = setVal;

            // An undo snapshot is pushed only when the new value differs from the value held
            // before the dialog opened.
            if (preVal != setVal)
            {
                PushUndo(true);
            }

            return true;
        }

        /// <summary>
        /// セル座標取得処理
        /// </summary>
        /// <param name="cellInf"></param>
        /// <returns></returns>
        private Point getCellScreenPosition(CellHitTestInfo cellInf)
        {
            // The grid's screen origin plus the cell's offset gives its screen point; for example,
            // a grid at (100,200) and a cell at (40,22) give (140,222).
            var point = Spread.PointToScreen(new Point(0, 0));
            var cellRect = Spread.GetCellDisplayBounds(cellInf.RowIndex, cellInf.ColumnIndex, SpreadArea.CellArea);
            return new Point(point.X + cellRect.Left, point.Y + cellRect.Top);
        }

        /// <summary>
        /// エディット表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            var activePosition = kSpread.ActiveCell.Position;
            var rowIdx = activePosition.Row;
            var colIdx = activePosition.Column;
            // The column header info comes from the active cell's column name and picks the branch
            // for text editors below.
            var colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(kSpread.ActiveCell.Position.ColumnName);
            var number = e.EditElement as GrapeCity.Windows.SpreadGrid.Editors.NumberEditElement;
            if (number != null)
            {
                // The edit text shows at most four decimals with trailing zeros dropped; for
                // example, 1234.50 becomes "1,234.5" and 0 stays "0".
                if (number.Value != null)
                {
                    // 編集開始時に不要なカンマを外す
                    number.Text = number.Value.Value.ToString("###,###,###,##0.####");
                }
            }
            else
            {
                switch (colInf.ItemName)
                {
                    case "BUI_NM":
                    case "MEISAI_NM":
                    case "TEKIYO_NM":
                        // Both the column's cell type and this edit element accept returns and
                        // have no length cap; length is enforced in bytes per line by
                        // checkInputVal when the edit ends.
                        var textCellType = kSpread.ActiveColumn.CellType as TextCellType;
                        textCellType.AcceptsReturn = true;      //  複数行
                        textCellType.Multiline = true;
                        textCellType.MaxLength = int.MaxValue;
                        var textEditElement = (TextEditElement)e.EditElement;
                        textEditElement.AcceptsReturn = true;
                        textEditElement.Multiline = true;
                        textEditElement.MaxLength = int.MaxValue;
                        textEditElement.CaretIndex = textEditElement.Text != null ? textEditElement.Text.Length : 0;    //　明細表現などのマルチ変換（CRLFが２つになる）が勘弁してください状態になるので末尾でやっておく
                        // TEKIYO_NM gets MaxLineCount 0; BUI_NM and MEISAI_NM are limited to 2
                        // lines.
                        if (colInf.ItemName == "TEKIYO_NM")
                        {
                            textEditElement.MaxLineCount = 0;
                        }
                        else
                        {
                            textEditElement.MaxLineCount = 2;
                        }
                        break;
                }
            }
        }

        private void Spread_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            var rowIdx = e.CellPosition.Row;
            var colIdx = e.CellPosition.Column;
            var cell = kSpread.Rows[rowIdx].Cells[colIdx];
            // Spread_CellEditEnded compares against this value to decide whether an undo snapshot
            // is needed.
            preCellValue = cell.Value;
        }

        /// <summary>
        /// エディット終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // A cancelled edit is not validated.
            if (e.EditAction == SpreadEditAction.Cancel)
                return;

            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            var cell = Spread.Rows[e.CellPosition.Row].Cells[e.CellPosition.Column];
            // textVal is null, so the check reads the live edit element text and records a
            // validation error; setting Cancel rejects ending the edit when a line is too long.
            if (!checkInputVal(cell, null, true))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="textVal"></param>
        /// <param name="errSetFlg"></param>
        /// <returns></returns>
        private bool checkInputVal(Cell cell, string textVal, bool errSetFlg)
        {
            // Byte lengths are measured in Shift_JIS, where ASCII characters take 1 byte and
            // full-width characters take 2.
            Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
            var pos = cell.Position;
            var colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(pos.ColumnName);
            TextEditElement textElement = null;
            var maxByte = 0;
            // BUI_NM is fixed at 32 bytes per line; MEISAI_NM and TEKIYO_NM take their limits from
            // the property settings, where 0 disables the check; every other column passes.
            switch (colInf.ItemName)
            {
                case "BUI_NM":
                    textElement = Spread.EditElement as TextEditElement;
                    maxByte = 32;
                    break;
                case "MEISAI_NM":
                    textElement = Spread.EditElement as TextEditElement;
                    maxByte = (int)Panel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                    if (maxByte == 0)
                        return true;
                    break;
                case "TEKIYO_NM":
                    textElement = Spread.EditElement as TextEditElement;
                    maxByte = (int)Panel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                    if (maxByte == 0)
                        return true;
                    break;
                default:
                    return true;
            }

            string text = null;
            // A non-empty textVal is checked in place of the editor text; with no editor or empty
            // editor text, the input passes.
            if (!string.IsNullOrEmpty(textVal))
            {
                // 値直接渡し
                text = textVal;
            }
            else
            {
                if (textElement == null)
                    return true;
                text = textElement.Text;
                if (string.IsNullOrEmpty(text))
                    return true;
            }

            // Old errors are cleared first, so a corrected value loses its earlier message.
            Spread[cell.Position].ValidationErrors.Clear();
            // Each CRLF-separated line is checked on its own; with a 32-byte limit, 16 full-width
            // characters (32 bytes) pass and 17 (34 bytes) fail.
            var lines = text.Split(new string[] { CRLF }, StringSplitOptions.None);
            foreach (var line in lines)
            {
                if (Sjis.GetBytes(line).Length > maxByte)
                {
                    // The first offending line ends the check; errSetFlg only decides whether a
                    // message is attached, and the result is false either way.
                    if (errSetFlg)
                    {
                        var errMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EE010_002, maxByte);
                        Spread[cell.Position].ValidationErrors.Add(new SpreadValidationError(errMsg, new Exception(errMsg), -1, -1));
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// エディット終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            if (e.EditAction == SpreadEditAction.Cancel)
                return;

            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            var rowIdx = e.CellPosition.Row;
            var colIdx = e.CellPosition.Column;
            var cell = Spread.Rows[rowIdx].Cells[colIdx];

            // The committed value is read back from the cell and compared with preCellValue, which
            // Spread_CellBeginEdit captured, after the row height is refitted to the new line
            // count.
            var afterVal = cell.Value;

            // 行調整
            RowHeightAdjust(kSpread, rowIdx);

            // 変更があれば、UNDOキャプチャー
            if (preCellValue != afterVal)
            {
                PushUndo(true);
            }

            // The grid's cell values are refreshed once the edit is fully handled.
            kSpread.RefreshCellValue();
        }
        #endregion

        #region 選択イベント
        /// <summary>
        /// 選択されたセルの合計値を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_SelectionChanged(object sender, EventArgs e)
        {
            var kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            // Nothing is shown until the owning window is set.
            if (Win == null)
                return;

            // A null sum, as sumRangeValue returns for a selection with no value to add, clears
            // the status text instead of showing zero.
            var sumVal = sumRangeValue(kSpread);
            if (sumVal == null)
            {
                Win.SetStatusSumValue(string.Empty);
                return;
            }
            Win.SetStatusSumValue(sumVal.Value.ToString(DECIMAL_FORMAT_NORMAL));
        }
        #endregion
    }
}
