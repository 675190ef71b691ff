/*
 * Handles the itemized-subject spread grid: it sums selected value cells, blocks entry into the
 * unit price column when a row has no unit, handles key and paste events, maps grid rows to view
 * models and resolves a unit code from an entered unit name. Spread_KeyDown, Spread_PreviewKeyDown
 * and Spread_Paste all call ChkCanInputTanka before letting input or paste reach a unit price
 * cell. Spread_Paste shares the isTaniCheck field with the message step at its end, so one message
 * covers every cell skipped during a paste. setTaniCodeFromName resolves the unit against
 * Panel.BukenInitData.TaniList, matching by code first and otherwise by name.
 */
using System;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using GC_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;
using System.Windows;
using System.Windows.Input;
using SYMETEC_COMMON_LIB;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 積算科目明細コントローラ
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 選択セル合計値を取得する
        /// </summary>
        /// <returns>算出結果</returns>
        private decimal? sumRangeValue(KSpreadGrid kSpread)
        {
            // Returns null rather than zero when nothing is selected or the grid is empty, so
            // callers can tell "no selection" apart from a sum of zero.
            if (kSpread.SelectedRanges.Count == 0
                || kSpread.Rows.Count == 0)
            {
                return null; // 選択されていない場合はnullを返却
            }

            // Stays null until at least one cell parses as a decimal, so a selection of only empty
            // or text cells also yields null; for example cells "100", "" and "2.5" give 102.5.
            decimal? returnValue = null;
            decimal cellVal = 0;

            int top = 0;
            int rows = 0;
            int leftTop = 0;
            int cols = 0;

            foreach (CellRange cr in kSpread.SelectedRanges)
            {
                // Each selected range is converted to a start row, start column and counts, and is
                // added to the running total on its own.
                E010_MitsumoriDataControl.SpreadIndex SpIdx = Panel.DataControl.GetSpreadIndex(kSpread, cr);

                top = SpIdx.RowIndex;
                rows = SpIdx.RowCount;
                leftTop = SpIdx.ColumnIndex;
                cols = SpIdx.ColumnCount;

                // Joins grid columns to Panel.ColumnInf by the item name taken from the column
                // name and keeps only columns inside the range whose CellType is Value. Columns
                // with no ColumnInf entry drop out of the join. The query is deferred, so it runs
                // again for every row below.
                var colIndexis = from c in kSpread.Columns.Join(Panel.ColumnInf, A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName, B => B.Key, (A, B) => new { A, B })
                                 where (c.A.Index >= leftTop && c.A.Index < leftTop + cols
                                          && c.B.Value.CellType == (int)E010_MitsumoriDataControl.enmCellType.Value)
                                 select c.A.Index;

                for (int i = top; i < top + rows; i++)
                {
                    // Rows that are not visible are left out of the sum even when they lie inside
                    // the selection.
                    if (kSpread.Rows[i].IsVisible == false)
                    {
                        continue;
                    }
                    foreach (int idx in colIndexis)
                    {
                        var cell = kSpread.Rows[i].Cells[idx];
                        // Values are parsed from their string form, and cells that fail to parse
                        // are ignored rather than counted as zero.
                        if (cell.Value != null && decimal.TryParse(cell.Value.ToString(), out cellVal))
                        {
                            if (returnValue == null)
                            {
                                returnValue = 0;
                            }
                            returnValue += cellVal;
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 単価欄の入力可能チェック
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <returns>権限有り：true/権限無し：false</returns>
        private bool ChkCanInputTanka(Cell cell, bool isShowMsg)
        {
            // The row Tag holds the row's view model, and the column's MototeiKbn selects which
            // KamokubetsuMeisai entry's unit is checked for that column.
            var Sp = Spread;
            var vm = Sp.Rows[cell.Position.Row].Tag as VmKamokubetsuMeisaiView;
            bool ret = true;
            var colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            //単価列の場合
            switch (colInf.ItemName)
            {
                // Only the MEISAI_TN column is restricted and every other column passes; when
                // ENV_CAN_INP_WHEN_TANKA_IS_NULL is true the unit price is enterable even without
                // a unit.
                case nameof(UdtKamokubetsuMeisaiTreeRet.MEISAI_TN):
                    //環境設定が無効の場合
                    if (Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL == false)
                    {
                        //単位が入力されていない場合
                        if (string.IsNullOrEmpty(vm.KamokubetsuMeisai[(int)colInf.MototeiKbn].AFTER_TANI_CD) && string.IsNullOrEmpty(vm.KamokubetsuMeisai[(int)colInf.MototeiKbn].AFTER_TANI_NM) )
                        {
                            // Input is blocked only when both the unit code and the unit name are
                            // empty; either one being set allows it.
                            ret = false;
                        }
                    }
                    break;
                default:
                    break;
            }
            // 入力不可の場合メッセージ表示し、貼付けを拒否
            if (ret == false)
            {
                // Passing false lets the paste loop check many cells silently and show a single
                // message afterwards.
                if (isShowMsg == true) MessageBox.Show(Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_KeyDown(object sender, KeyEventArgs e)
        {
            // 変数定義
            KSpreadGrid sGrid = (KSpreadGrid)sender; //スプレッドのセルデータ取得

            #region ガード
            // When the current node has a Children collection, no key checks are made.
            if (CurrentNode.Children != null)
            {
                return;
            }
            if (sGrid.ActiveCell == null)
            {
                return;
            }
            #endregion

            switch (e.Key)
            {
                // Pressing a modifier key alone never triggers the unit price check.
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftAlt:
                case Key.RightAlt:
                    return;
                default:
                    CellPosition cellPos = sGrid.ActiveCellPosition;

                    // 単価欄が入力されたら単価欄の入力可能チェックを行う
                    if ((Key.D0 <= e.Key && e.Key <= Key.D9) || (Key.NumPad0 <= e.Key && e.Key <= Key.NumPad9))
                    {
                        if (ChkCanInputTanka(sGrid.ActiveCell, true) == false)
                        {
                            e.Handled = true;
                            break;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// キープレビューダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            CellPosition cellPos;
            switch (e.Key)
            {
                // F2 is caught in the preview phase so that a blocked unit price cell never opens
                // its editor; with no active cell, F2 is swallowed.
                case Key.F2:
                    #region ガード
                    if (Spread.ActiveCell == null)
                    {
                        e.Handled = true;
                        break;
                    }
                    #endregion

                    cellPos = Spread.ActiveCellPosition;

                    // 単価欄が入力されたら単価欄の入力可能チェックを行う
                    if (ChkCanInputTanka(Spread.ActiveCell, true) == false)
                    {
                        // Commits any edit in progress before marking the key handled, leaving the
                        // blocked cell out of edit mode.
                        Spread.EditCommands.CommitCellEdit.Execute(null);
                        e.Handled = true;
                        break;
                    }
                    break;
            }
        }

        public void Spread_Paste()
        {
            // The clipboard text is analysed to find how many rows and columns it holds, which
            // chooses the paste path below.
            string textAnalyzer = Clipboard.GetText();
            E010_TextAnalyzer textAnalyzer2 = new E010_TextAnalyzer();
            textAnalyzer2.AnalyzeExcel(textAnalyzer);

            // Reset on each paste so that it only records cells skipped in this paste.
            isTaniCheck = false;

            // A single clipboard value is pasted into each cell of one selected range, one cell at
            // a time. For example, a 3×2 selection gives six checked pastes. Multi-cell clipboard
            // data is pasted in one step without the unit check. A single value with no active
            // cell or several ranges pastes nothing.
            if (textAnalyzer2.ColumnCount == 1 && textAnalyzer2.RowCount == 1)
            {
                if (Spread.ActiveCell != null && Spread.SelectedRanges.Count == 1)
                {
                    CellRange cellRange = Spread.SelectedRanges[0];
                    E010_MitsumoriDataControl.SpreadIndex SpIdx = Panel.DataControl.GetSpreadIndex(Spread, cellRange);

                    for (int ci = 0; ci < SpIdx.ColumnCount; ci++)
                    {
                        for (int ri = 0; ri < SpIdx.RowCount; ri++)
                        {
                            CellRange cr = new CellRange(SpIdx.RowIndex + ri, SpIdx.ColumnIndex + ci, 1, 1);
                            // Each target is selected on its own before Paste so that the command
                            // writes only that cell.
                            Spread.Select(cr, SelectionType.Replace);
                            if (ChkCanInputTanka(Spread.Cells[SpIdx.RowIndex + ri, SpIdx.ColumnIndex + ci], false))
                            {
                                Spread.EditCommands.Paste.Execute(null);
                            }
                            else
                            {
                                //単位未入力のため貼付け不可
                                isTaniCheck = true;
                            }
                        }
                    }

                    // Restores the whole original selection, because the loop left only the last
                    // cell selected.
                    CellRange cellRange_r = new CellRange(SpIdx.RowIndex, SpIdx.ColumnIndex, SpIdx.RowCount, SpIdx.ColumnCount);
                    Spread.Select(cellRange_r, SelectionType.Replace);
                }
            }
            else
            {
                Spread.EditCommands.Paste.Execute(null);
            }
    
            // One message after the whole paste if any unit price cell was skipped.
            if(isTaniCheck == true && isTaniCheck == true) MessageBox.Show(Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void Spread_Pasting(object sender, ClipboardPastingEventArgs e)
        {
        }

        private void Spread_Pasted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 指定行の科目別明細ビューを取得する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private VmKamokubetsuMeisaiView getViewByRowIdx(int rowIdx)
        {
            // The grid row index is taken as the position in MeisaiView; an index outside the list
            // yields null instead of an exception.
            var ruleDic = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

            var rtn = ruleDic.Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return rtn;
        }

        /// <summary>
        /// 指定行の科目別集計ビューを取得する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private VmKamokubetsuShukeiView getShukeiViewByRowIdx(int rowIdx)
        {
            // Same position-based lookup as getViewByRowIdx, over ShukeiView.
            var ruleDic = ShukeiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

            var rtn = ruleDic.Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return rtn;
        }

        /// <summary>
        /// 指定キーの科目別明細ビューを取得する
        /// </summary>
        /// <param name="udtMeisai"></param>
        /// <returns></returns>
        private VmKamokubetsuMeisaiView getViewByKey(UdtKamokubetsuMeisaiListRet udtMeisai)
        {
            // Matches the view whose Key equals SEQ_NO and returns the first match, or null if
            // none.
            var rtn = MeisaiView.Where(A => A.Key == udtMeisai.SEQ_NO).Select(A => A).DefaultIfEmpty(null).First();
            return rtn;
        }

        /// <summary>
        /// 単位変更処理
        /// </summary>
        /// <param name="kamokuMeisai"></param>
        /// <returns></returns>
        private bool setTaniCodeFromName(UdtKamokubetsuMeisaiListRet kamokuMeisai)
        {
            // 変数定義
            int taniCode;
            string keyCode = null;
            string keyName = null;
            UdtMstTani taniRow = null;

            // 単位Name
            if (string.IsNullOrEmpty(kamokuMeisai.AFTER_TANI_NM) == false)
            {
                keyName = kamokuMeisai.AFTER_TANI_NM;

                // 全角→半角に変換
                taniCode = 0;
                // After ConvHankakuNum, a name that parses as an integer is treated as a code
                // padded to three digits, for example "５" becomes 5 and then "005".
                if (int.TryParse(Panel.MitsumoriCalc.ConvHankakuNum(keyName), out taniCode) == true)
                {
                    keyCode = taniCode.ToString("000");
                }
            }

            // A numeric name is looked up by code only; if no code matches, there is no fallback
            // to a lookup by name.
            if (keyCode != null)
            {
                taniRow = Panel.BukenInitData.TaniList.Where(A => A.TANI_CD == keyCode).DefaultIfEmpty(null).First();
            }
            else if (keyName != null)
            {
                taniRow = Panel.BukenInitData.TaniList.Where(A => A.TANI_NM == keyName).DefaultIfEmpty(null).First();
            }
            else
            {
                // 両方未入力の場合
                if (kamokuMeisai.AFTER_TANI_CD != null)
                {
                    // With no unit name entered, any existing unit code is cleared too, so the row
                    // ends with no unit.
                    kamokuMeisai.AFTER_TANI_CD = null;
                }
                return true;
            }

            // 取得成功
            if (taniRow != null)
            {
                // The code and name are each written only when they differ from the matched
                // TaniList row.
                if (kamokuMeisai.AFTER_TANI_CD != taniRow.TANI_CD)
                {
                    kamokuMeisai.AFTER_TANI_CD = taniRow.TANI_CD;
                }
                if (kamokuMeisai.AFTER_TANI_NM != taniRow.TANI_NM)
                {
                    kamokuMeisai.AFTER_TANI_NM = taniRow.TANI_NM;
                }
            }
            // Returns true on every path; when no unit row matched, the entered name and existing
            // code are left unchanged.
            return true;
        }
    }
}
