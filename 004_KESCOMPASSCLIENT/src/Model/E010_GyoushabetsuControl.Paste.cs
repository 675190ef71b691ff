/*
 * Sums the numeric cells in the grid's selection, decides whether unit-price cells may be edited,
 * fills in unit codes from unit names, and pastes clipboard text into the grid. The key handlers
 * and the paste routine all call ChkCanInputTanka. For the MEISAI_TN column it refuses input when
 * a settings flag forbids a price without a unit and the row's AFTER_TANI_CD and AFTER_TANI_NM are
 * both empty. Spread_Paste resets the isTaniCheck field, uses it to record any refused cells while
 * pasting, and then shows at most one message. The remaining helpers find view models in
 * MeisaiView and ShukeiView by their position.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力(見積シート)のExcelインポート機能
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region 合計

        /// <summary>
        /// 金額の合計金額を取得
        /// </summary>
        /// <param name="kSpread">スプレッド</param>
        /// <returns>合計金額(集計対象が無い場合はnull)</returns>
        private decimal? sumRangeValue(GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            // 選択領域が存在しない場合は、集計は行わない
            if (kSpread.SelectedRanges.Count == 0 || kSpread.Rows.Count == 0) { return null; }

            // 戻り値の初期化
            decimal? _sum = null;

            //decimal型の値を代入する変数
            decimal cellValueDec = 0;

            // 選択範囲の数ループ
            int rowIdx = 0;
            // These hold the bounds of the current selected range and are overwritten for each
            // range, so only the loop body reads them.
            int rowCnt = 0;
            int colIdx = 0;
            int colCnt = 0;

            // 選択範囲の数だけループ
            foreach (var range in kSpread.SelectedRanges)
            {
                // 列の取得
                var spreadIdx = Panel.DataControl.GetSpreadIndex(kSpread, range);
                // GetSpreadIndex turns the range into a start position and counts. The loops below
                // cover rows rowIdx to rowIdx+rowCnt-1 and columns colIdx to colIdx+colCnt-1.
                rowIdx = spreadIdx.RowIndex;
                rowCnt = spreadIdx.RowCount;
                colIdx = spreadIdx.ColumnIndex;
                colCnt = spreadIdx.ColumnCount;
                // Each grid column is joined to Panel.ColumnInf on the ItemName from its header
                // info, so a column with no entry in ColumnInf is dropped. Only columns inside the
                // range whose info has CellType 2 are kept. Example: over columns 3 to 5 where
                // only column 4 has CellType 2, only column 4 is summed.
                var colArry = kSpread.Columns.Join(Panel.ColumnInf,
                                A => E010_MitsumoriCommon.GetColumnHeaderInfo((string)A.Name).ItemName,
                                B => B.Key,
                                (A, B) => new { A, B })
                                .Where(a => a.A.Index >= colIdx && a.A.Index < colIdx + colCnt && a.B.Value.CellType == 2).Select(a => a.A.Index);

                // 行数ループ
                for (int rowCntLng = rowIdx; rowCntLng < rowIdx + rowCnt; rowCntLng++)
                {
                    // Hidden rows are skipped, so only visible values add to the total.
                    if (kSpread.Rows[rowCntLng].IsVisible == true)
                    {

                        // 列数ループ
                        foreach (int colIndex in colArry)
                        {
                            Cell cell = kSpread.Rows[rowCntLng].Cells[colIndex];
                            if (cell.Value != null)
                            {
                                // Each value is parsed from its string form, so text that is not a
                                // number is skipped without stopping the sum.
                                if (decimal.TryParse(cell.Value.ToString(), out cellValueDec))
                                {
                                    // _sum stays null until the first value parses, so a selection
                                    // of only blank or text cells returns null rather than 0.
                                    // Example: 100, blank, "abc" and 250 give 350.
                                    _sum = (_sum ?? 0) + cellValueDec;
                                }
                            }
                        }
                    }
                }
            }

            // The result is null when nothing parsed and otherwise the running total.
            return _sum;
        }

        #endregion  合計

        #region  貼り付け

        /// <summary>
        /// セルの単価入力可否を判定する
        /// </summary>
        /// <param name="cell">判定対象のセル</param>
        /// <param name="isShowMsg">メッセージ表示フラグ</param>
        /// <returns>入力できない場合はfalse</returns>
        private bool ChkCanInputTanka(GrapeCity.Windows.SpreadGrid.Cell cell, bool isShowMsg)
        {
            // Only the MEISAI_TN case can make this false; every other column falls through to
            // return true.
            var canInp = true;

            // The row is read from Spread, so the cell passed in must come from that grid.
            var kSpread = Spread;

            // 指定セルの行にバインドされている明細情報
            var vmMeisai = (kSpread.Rows[cell.Position.Row] as SpreadBand).Tag as VmKamokubetsuMeisaiView;

            // MototeiKbn.Value chooses which KamokubetsuMeisai entry on the row is checked, so a
            // unit-price column must have a MototeiKbn value.
            var colhInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

            switch (colhInf.ItemName)
            {
                // 単価
                case "MEISAI_TN":
                    // 単位未設定時の入力可否設定で入力判定の対象かを判定する
                    if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL == false)
                    {
                        // 単位が未設定の場合は入力不可(見積シート上のプロパティを確認する)
                        if (string.IsNullOrEmpty(vmMeisai.KamokubetsuMeisai[colhInf.MototeiKbn.Value].AFTER_TANI_CD) &&
                            string.IsNullOrEmpty(vmMeisai.KamokubetsuMeisai[colhInf.MototeiKbn.Value].AFTER_TANI_NM))
                        { canInp = false; }
                    }

                    // 入力不可の場合
                    if (canInp == false)
                    {
                        // メッセージ表示
                        if (isShowMsg == true)
                        {
                            // The message is shown only on request. Spread_Paste passes false so
                            // that it can show a single message after all cells are done.
                            MessageBox.Show(Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }

                        // false tells the caller to block or skip the entry.
                        return false;
                    }

                    break;
                default:
                    break;
            }

            // Columns other than the unit price are always allowed.
            return true;
        }


        /// <summary>
        /// 明細情報の単位名称から単位コードを取得情報をセットする
        /// </summary>
        /// <param name="kamokuMeisai">明細情報</param>
        /// <returns>処理結果</returns>
        private bool setTaniCodeFromName(UdtKamokubetsuMeisaiListRet kamokuMeisai)
        {
            // keyCode is set only when the name parses as an integer, and keyName only when a name
            // exists. Together they choose the lookup path below.
            string keyCode = null;
            string keyName = null;

            // 単位名称が設定されている場合
            if (!string.IsNullOrEmpty(kamokuMeisai.AFTER_TANI_NM))
            {
                keyName = kamokuMeisai.AFTER_TANI_NM;

                // 単位名称が数値の場合は単位コードとして扱う
                int intMitsumori = 0;
                // The name goes through ConvHankakuNum before int.TryParse. If the result parses,
                // the name is treated as a unit code instead of a name.
                if (int.TryParse(Panel.MitsumoriCalc.ConvHankakuNum(keyName), out intMitsumori))
                {
                    // The code string is the integer formatted with HASU_CHOSEI_CD_SESU_KIRISUTE,
                    // and it is compared with TANI_CD in that form.
                    keyCode = intMitsumori.ToString(HASU_CHOSEI_CD_SESU_KIRISUTE);
                }
            }

            #region 単位情報取得
            // A code lookup takes priority over a name lookup. DefaultIfEmpty(null).First() gives
            // null when nothing matches and the first entry when several match.
            UdtMstTani taniInterpret = null;

            // 単位コードから単位情報を取得
            if (keyCode != null)
            {
                // 単位情報取得
                taniInterpret = Panel.BukenInitData.TaniList.Where(A => A.TANI_CD == keyCode).DefaultIfEmpty(null).First();
            }
            // 単位名称から単位コードを取得
            else if (keyName != null)
            {
                // 単位情報取得
                taniInterpret = Panel.BukenInitData.TaniList.Where(A => A.TANI_NM == keyName).DefaultIfEmpty(null).First();
            }
            else
            {
                // 何も入力されていない場合は単位コードをクリアする
                if (kamokuMeisai.AFTER_TANI_CD != null)
                {
                    // An empty unit name also clears the unit code, so the row ends up with no
                    // unit at all.
                    kamokuMeisai.AFTER_TANI_CD = null;
                }

                // Nothing is looked up when there is no name.
                return true;
            }
            #endregion 単位情報取得

            // 取得できた場合は単位情報に置き換える
            if (taniInterpret != null)
            {
                // 単位コードが変更している場合に単位コードを入れ替える
                if (kamokuMeisai.AFTER_TANI_CD != taniInterpret.TANI_CD)
                {
                    // On a match, the row takes the master's code. A numeric name therefore
                    // becomes a proper code.
                    kamokuMeisai.AFTER_TANI_CD = taniInterpret.TANI_CD;
                }

                // 単位名称が変更している場合に単位名称を入れ替える
                if (kamokuMeisai.AFTER_TANI_NM != taniInterpret.TANI_NM)
                {
                    // The name is replaced by the master's name as well, so a name typed as a
                    // number is shown as the master name.
                    kamokuMeisai.AFTER_TANI_NM = taniInterpret.TANI_NM;
                }

            }

            // This method returns true on every path, including when nothing matched and the
            // fields keep the values as entered.
            return true;
        }




        /// <summary>
        /// ****** ENTERキー押下時 IME変換確定時にもキーダウンが呼ばれるため、その対応 ******
        /// 子ノードを持つ場合は編集対象外のため処理しない
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void Spread_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The sender is expected to be a KSpreadGrid.
            var kSpread = (sender as GC_CLIENT_CUSTOM.KSpreadGrid);

            #region 見積内容の編集権限チェック

            // Nodes that have children are not edited, so their keys get no checks.
            if (CurrentNode.Children != null) { return; }

            #endregion 見積内容の編集権限チェック

            // アクティブセルが空の場合は処理を飛ばす
            if (kSpread.ActiveCell == null)
            {
                return;
            }

            // ****** ENTERキー押下時 IME変換確定時にもキーダウンが呼ばれるため、その対応 ******
            // Shift・Ctrl・Alt単体押下時(各Key開始~終了)は処理を飛ばす
            switch (e.Key)
            {
                // Shift押下
                case Key.LeftShift:
                // Modifier keys pressed on their own return early, so they never trigger the
                // unit-price check.
                case Key.RightShift:
                    // Control押下
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    // Alt押下
                case Key.LeftAlt:
                case Key.RightAlt:
                    return;
                default:
                    break;
            }

            // 見積算出明細の行番号
            var rowIdx = kSpread.ActiveCellPosition.Row;

            #region 単価入力時の単価入力の判定

            // 数字キー入力時
            if ((Key.D0 <= e.Key && e.Key <= Key.D9) || (Key.NumPad0 <= e.Key && e.Key <= Key.NumPad9))
            {
                // 単価入力不可の場合
                if (!ChkCanInputTanka(kSpread.ActiveCell, true))
                {
                    // Marking the key handled stops the digit from reaching the cell, so no edit
                    // starts on a refused unit price.
                    e.Handled = true;
                }
            }

            #endregion 単価入力時の単価入力の判定
        }

        /// <summary>
        /// F2キー押下時(セル内編集開始時)に単価の入力可否を判定する
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void Spread_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // This runs on the preview event, so F2 is checked before the grid opens the cell
            // editor.
            switch (e.Key)
            {
                case Key.F2:    // セル内編集
                    // With no active cell, F2 is swallowed entirely.
                    if (Spread.ActiveCell == null) { e.Handled = true; return; }
                    // 単価入力不可の場合
                    if (!ChkCanInputTanka(Spread.ActiveCell, true))
                    {
                        // The edit is committed and the key marked handled, so F2 does not open
                        // editing on a refused cell.
                        Spread.EditCommands.CommitCellEdit.Execute(null);
                        e.Handled = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// エクセルからペーストの処理
        /// </summary>
        public void Spread_Paste()
        {
            // パースするテキスト
            string analyzeText = System.Windows.Clipboard.GetText();

            // The analyzer splits the clipboard text into rows and columns. Only its counts are
            // used here.
            E010_TextAnalyzer analyzer = new E010_TextAnalyzer();
            analyzer.AnalyzeExcel(analyzeText);

            // The flag is reset on each paste, so a refusal from an earlier paste does not raise a
            // message now.
            this.isTaniCheck = false;

            // 内容が１の場合はコピー値を選択範囲に対して張り付ける
            if (analyzer.ColumnCount == 1 && analyzer.RowCount == 1)
            {
                // A single value is filled only when there is an active cell and exactly one
                // selected range. Otherwise this branch pastes nothing.
                if (Spread.ActiveCell != null && Spread.SelectedRanges.Count == 1)
                {
                    var bRange = Spread.SelectedRanges[0];
                    var idx = Panel.DataControl.GetSpreadIndex(Spread, bRange);
                    CellRange range;

                    // Columns form the outer loop and rows the inner loop. Example: a single value
                    // over 3 rows by 2 columns runs 6 one-cell pastes.
                    for (int i = 0; i < idx.ColumnCount; i++)
                    {
                        for (int j = 0; j < idx.RowCount; j++)
                        {
                            range = new CellRange(idx.RowIndex + j, idx.ColumnIndex + i, 1, 1);
                            // Each cell is selected alone so that the grid's Paste command writes
                            // only that cell.
                            Spread.Select(range, GrapeCity.Windows.SpreadGrid.SelectionType.New);
                            // 単価入力可能な場合のみ貼り付ける
                            if (ChkCanInputTanka(Spread.Cells[idx.RowIndex + j, idx.ColumnIndex + i], false) == true)
                            {
                                // The clipboard value is pasted only into a cell the unit check
                                // allows.
                                Spread.EditCommands.Paste.Execute(null);
                            }
                            else
                            {
                                // Refused cells are skipped silently here and reported once after
                                // the loops.
                                this.isTaniCheck = true;
                            }
                        }
                    }

                    // 選択領域を戻して置く
                    CellRange selectPaste = new CellRange(idx.RowIndex, idx.ColumnIndex, idx.RowCount, idx.ColumnCount);
                    // The original range is added back to the selection, which still holds the
                    // last single cell, so the user sees the range they pasted over.
                    Spread.Select(selectPaste, GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                }
            }
            else
            {
                // A clipboard holding several cells is handed straight to the grid's Paste without
                // the per-cell unit check.
                Spread.EditCommands.Paste.Execute(null);
            }

            // One message covers every refused cell in this paste.
            if (this.isTaniCheck == true && this.isTaniCheck == true)
            {
                MessageBox.Show(Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 貼り付け前イベント
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void Spread_Pasting(object sender, ClipboardPastingEventArgs e)
        {
        }

        /// <summary>
        /// ペーストイベント 
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void Spread_Pasted(object sender, EventArgs e)
        {
        }
        #endregion      ペースト

        #region 各列バインド取得メソッド
        /// <summary>
        /// 明細表示にバインドされているViewModelのオブジェクトを特定する
        /// </summary>
        /// <param name="rowIdx">行idx</param>
        /// <returns>明細viewmodel</returns>
        private VmMeisaiView getViewByRowIdx(int rowIdx)
        {
            // Each item is paired with its position, and the item at rowIdx is returned. When
            // rowIdx is out of range the result is null.
            var vm = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                    .Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return vm;
        }

        /// <summary>
        /// 行別集計ウィンドウにバインドされているViewModelのオブジェクトを特定する
        /// </summary>
        /// <param name="rowIdx">行idx</param>
        /// <returns>行別集計viewmodel</returns>
        private VmGyoushabetsuShukeiView getShukeiViewByRowIdx(int rowIdx)
        {
            // This looks up ShukeiView by position the same way, giving null when rowIdx is out of
            // range.
            var vm = ShukeiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                    .Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return vm;
        }

        /// <summary>
        /// 明細UDT情報に対応する見積算出明細表示ViewModelを取得する(新規のViewModelを返す)
        /// </summary>
        /// <param name="udtMeisai">明細UDT情報</param>
        /// <returns>見積算出明細表示ViewModel</returns>
        private VmKamokubetsuMeisaiView getViewByKey(UdtKamokubetsuMeisaiListRet udtMeisai)
        {
            // This returns a new, empty view model and does not read udtMeisai.
            var vm = new VmKamokubetsuMeisaiView();

            return vm;
        }

        /// <summary>
        /// 見積算出明細表示VM一覧から該当のrowIdxを取得する
        /// </summary>
        /// <param name="vmView">明細viewModel</param>
        /// <returns>見積算ViewModelの該当の行idx</returns>
        private int? getRowIdx(VmKamokubetsuMeisaiView vmView)
        {
            // This collects every position in MeisaiView whose item Equals vmView.
            var list = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                    .Where(A => A.Value.Equals(vmView)).ToList();

            // The result is null when the view model is not in MeisaiView.
            if (list.Count() == 0) { return null; }

            // When it appears more than once, the lowest position is returned.
            return list.First().Key;
        }
        #endregion      各列バインド取得メソッド

        #region 行別集計に必要な情報を取得するメソッド(PrintIndexを含む)

        /// <summary>
        /// 行別集計表示のViewModelを取得する
        /// (新規のViewModelを返す)
        /// </summary>
        /// <param name="rowIdx">特定する行</param>
        /// <returns>行別集計表示ViewModel</returns>
        public VmKamokubetsuShukeiView getShukeiSimViewByRowIdx(int rowIdx)
        {
            // This returns a new, empty view model and does not read rowIdx.
            var asSim = new VmKamokubetsuShukeiView();
            return asSim;
        }

        #endregion 行別集計に必要な情報を取得するメソッド(PrintIndexを含む)

    }
}
