/*
 * Adds the screen-facing members of the grid: pasting from the clipboard, marking input style on
 * cells, refreshing rows while keeping the selection, and selection and error-display helpers.
 * Paste reads the clipboard and works out the target range before it checks read-only state. Each
 * column's write is gated by PasteDispatcher, and the pasted block is then selected.
 * SpdSelectRefleshAsync rebinds ItemsSource and then finds a row again by its item. The other
 * members work on selection or cell state that the screens read afterwards.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;

namespace GC_CLIENT_CUSTOM
{
    /// <summary>
    /// 貼付け可否判定．貼付け先の列ごとに呼ばれ，falseの列には貼り付けない．
    /// </summary>
    public delegate bool Paste_DisipatchOperation(KSpreadGrid targetSpread, CellRange targetRange, string targetColHeadRetNm, bool isOtherWorksheetPasting);

    /// <summary>
    /// 見出しを持つ行の範囲(ブロック)．
    /// </summary>
    public class BRange
    {
        /// <summary>
        /// 見出しを表示するか．
        /// </summary>
        public bool IsHeaderVisible { get; set; }
    }

    public partial class KSpreadGrid
    {
        /// <summary>
        /// スプレッドの種類(画面が設定する識別値)．
        /// </summary>
        public object id { get; set; }

        /// <summary>
        /// 見出しを持つ行の範囲．
        /// </summary>
        public System.Collections.Generic.List<BRange> BRange { get; } = new System.Collections.Generic.List<BRange>();

        /// <summary>
        /// 見出しを持つ行の範囲の数．
        /// </summary>
        public int BRangeCount { get { return BRange.Count; } }

        /// <summary>
        /// アクティブな表の番号（このグリッドは表を一つだけ持つので 0）
        /// </summary>
        public int ActiveReportId { get { return 0; } }

        /// <summary>
        /// 貼付け可否判定．Pasteが貼付け先の列ごとに呼ぶ．
        /// </summary>
        public Paste_DisipatchOperation PasteDispatcher { get; set; }

        /// <summary>
        /// 行ごとの編集要素のスタイル(行のデータ → Style)．画面が行の型に合わせた辞書を設定する．
        /// </summary>
        public IDictionary EditingElementStyleDic { get; set; }

        /// <summary>
        /// クリップボードのテキスト(タブ区切り，1行1レコード)を，選択範囲が一つならその左上セル(選択がないか複数ならアクティブセル)から貼り付ける．
        /// 列ごとにPasteDispatcherへ範囲と列名を渡し，falseの列とロックされたセルは元のままにする．貼り付けた範囲を選択したままにする．読み取り専用のグリッドには何もしない．
        /// グリッドの貼付け(EditCommands.Paste)と違い，ClipboardPasting/ClipboardPastedは発生させない．
        /// </summary>
        public void Paste()
        {
            // The clipboard is read and the target range is worked out before the read-only test,
            // so a read-only grid still reads the clipboard but changes nothing.
            string[][] values = ClipboardValues();
            CellRange range = PasteRange(values);
            if (range == null || IsReadOnly || OperationMode == OperationMode.ReadOnly) { return; }

            // The paste source is not told apart: every paste counts as one from this sheet.
            WritePaste(range, values, col => PasteDispatcher == null
                || PasteDispatcher(this, new CellRange(range.Row, col, range.RowCount, 1), Columns[col].Name, false));
            // The pasted block is left selected, as the screens' after-paste steps read it.
            Select(range);
        }

        /// <summary>
        /// 指定セルに入力スタイル(1:単価，2:スポット)を設定する(セルのTagに保持)．moveToCellがtrueならそのセルをアクティブにする．
        /// 呼び出し元は行を自分で追加し，先頭行からの各行・同じセルへスタイル1と2を続けて呼ぶので，列はずらさない．
        /// セルの値は変えない(isOverWriteは読まない)．セルが範囲外なら何もしない．
        /// </summary>
        public void InsertCell(int style, int column, int row, bool isOverWrite, bool moveToCell)
        {
            // Any negative or out-of-range index returns at once, so a caller that loops past the
            // last row gets no exception.
            if (row < 0 || row >= RowCount || column < 0 || column >= ColumnCount) { return; }
            Cell cell = Cells[row, column];
            // The style number is kept only in the cell's Tag. A second call on the same cell
            // replaces it, so calling style 1 and then 2 leaves 2.
            cell.Tag = style;
            if (moveToCell) { SetActiveCell(row, column, true); }
        }

        /// <summary>
        /// 選択位置を保持してスプレッドをリフレッシュする．ItemsSourceから行を読み直し，itemの行(Equalsで探す)を選択する．
        /// 見つからなければ元の行位置を選択し直す．kaiteiNoは呼び出し元が選択していた改訂Noで，行はitemで探す．
        /// </summary>
        public Task SpdSelectRefleshAsync(object item, string kaiteiNo = null)
        {
            // The active position is read before rebinding because rebinding rebuilds the rows. A
            // missing active column (-1) becomes column 0.
            int rowIndex = ActiveRowIndex;
            int columnIndex = Math.Max(0, ActiveColumnIndex);
            IEnumerable source = ItemsSource;
            // Setting null and then the same source forces the grid to rebuild its rows, even when
            // the collection object has not changed.
            ItemsSource = null;
            ItemsSource = source;

            for (int i = 0; i < RowCount; i++)
            {
                // Rows are matched by Equals on their DataContext. For example, if item now sits
                // in row 5 while row 3 was active, row 5 becomes active. If it is not found, row 3
                // is kept.
                if (item != null && item.Equals(Rows[i].DataContext))
                {
                    rowIndex = i;
                    break;
                }
            }
            // When the old row no longer exists, such as row 3 after the list shrank to 2 rows,
            // nothing is selected.
            if (rowIndex >= 0 && rowIndex < RowCount)
            {
                SetActiveCell(rowIndex, columnIndex, true);
            }
            // All the work runs on the calling thread, and the task is already complete when it is
            // returned.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 行の元になっているリスト(ItemsSource)．リストでなければnull．
        /// </summary>
        public IList MatchItemSource()
        {
            return ItemsSource as IList;
        }

        /// <summary>
        /// 行選択を解除する．選択はアクティブセルだけになる(アクティブセルが無いときは選択なし)．
        /// </summary>
        public void ClearSelectedRows()
        {
            if (this.ActiveCell != null)
            {
                // The selection shrinks to a single cell range at the active cell, which drops any
                // row or block selection.
                this.Select(new CellRange(this.ActiveCellPosition));
            }
            else
            {
                this.UnselectAll();
            }
        }

        /// <summary>
        /// 全セルの入力エラー表示をクリアする．
        /// </summary>
        public void RemoveCustomCellStyle()
        {
            foreach (Cell cell in Cells)
            {
                // Only cells that have errors are cleared, and their values are left as they are.
                if (cell.ValidationErrors.Count > 0) { cell.ValidationErrors.Clear(); }
            }
        }

        /// <summary>
        /// 2セル以上が選択されているか．行・列全体の選択も複数とみなす．
        /// </summary>
        public bool CheckMultiSelectionSpread()
        {
            if (SelectedRanges.Count > 1) { return true; }
            if (SelectedRanges.Count == 0) { return false; }
            CellRange range = SelectedRanges[0];
            // A single range counts as multiple whenever either count is not exactly 1. For
            // example, 1 row by 3 columns returns true.
            return range.RowCount != 1 || range.ColumnCount != 1;
        }
    }
}
