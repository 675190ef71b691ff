/*
 * Handles the spread's cell editing on this window. A double-click on an eligible tani cell opens
 * a selection dialog over that cell, and the chosen code and name are written into the row data of
 * the list chosen by motoTei. An undo step is recorded only when the code changes. It also totals
 * amounts into kaisoKingaku, fills default cell text for new rows, and uses the insflg field so
 * PreviewKeyDown can add rows on the last line and PreviewKeyUp can then scroll to them.
 */
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {
        /// <summary>
        /// スプレッドのダブルクリックイベント。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">マウスボタンのイベント引数</param>
        private void spread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The mouse position is converted into the spread's own coordinates before hit
            // testing, so the result refers to the cell under the pointer.
            KSpreadGrid spread = (KSpreadGrid)sender;
            HitTestInfo hitTestInf = spread.HitTest(e.GetPosition(spread));

            // Only cell hits go further; any other hit-test result leaves the double-click without
            // effect.
            if (hitTestInf is CellHitTestInfo)
            {
                CellHitTestInfo cellInf = (CellHitTestInfo)hitTestInf;
                // Opens the dialog only for the tani column, a non-negative data row outside the
                // column header, and a row whose ZOKUSEI_CD is neither "K" nor "S". The spread row
                // index is used directly as the index into the list for motoTei's selected value.
                if (cellInf.ColumnIndex == this.tani.Index
                    && cellInf.RowIndex >= 0
                    && cellInf.Area != SpreadArea.ColumnHeader
                    && propDispUchiwakeList[(int)motoTei.SelectedValue][cellInf.RowIndex].HyoshiKihon.ZOKUSEI_CD != "K"
                                 && propDispUchiwakeList[(int)motoTei.SelectedValue][cellInf.RowIndex].HyoshiKihon.ZOKUSEI_CD != "S"
                    )
                {
                    //選択セルから項目情報をセットして一覧画面を表示
                    if (!this.inputSelectCell(cellInf))
                    {
                        // When the dialog is cancelled, the cell edit is left uncommitted.
                        return;
                    }

                    // セル編集終了
                    spread.CommitCellEdit(true);
                }
            }
        }
        
        /// <summary>
        /// 指定された単位セルの値を一覧画面から選択する。
        /// </summary>
        /// <param name="cellInf">入力を受け付けるセルの情報。</param>
        /// <returns>編集が正常に完了したら <b>true</b>。それ以外は <b>false</b>。</returns>
        private bool inputSelectCell(CellHitTestInfo cellInf)
        {
            string dspPropName = null;
            string dtValPropName = null;

            // 一覧画面で画面に表示する項目。
            var udtTani = new UdtMstTani();
            // Property names are taken from lambdas rather than typed as strings, and the same
            // names are used later to read the selected object through reflection.
            dspPropName = CommonUtility.GetPropertyName(() => udtTani.TANI_NM);
            // 一覧画面から出力する項目。
            dtValPropName = CommonUtility.GetPropertyName(() => udtTani.TANI_CD);

            // The dialog is given taniList plus which property to display and which to return.
            var requestWindow = new E010_020_SelectHanyo(this.taniList, dspPropName, dtValPropName);
            requestWindow.Owner = this;
            // The dialog opens at the cell's top-left screen point and with the tani column's
            // width, so it overlays the cell.
            requestWindow.TargetPoint = this.getCellScreenPosition(cellInf.RowIndex, cellInf.ColumnIndex);
            requestWindow.TargetWidth = tani.Width;
            var dc = spread.Rows[cellInf.RowIndex].Cells[cellInf.ColumnIndex];
            // The current cell value is passed in as the starting selection; a null or false
            // result is treated as a cancel.
            bool? result = requestWindow.ShowDialog(string.Empty, dc.Value);
            if (result == null || result == false)
            {
                return false;
            }
            
            var dtObj = requestWindow.SelectedValue;
            var currentTaniCd = this.propDispUchiwakeList[(int)this.motoTei.SelectedValue][cellInf.RowIndex].HyoshiDetail.TANI_CD;
            var selectedTaniCd = (dtObj as UdtMstTani).TANI_CD;

            // Reselecting the same code adds no undo entry, although the name and code below are
            // still written again.
            if (selectedTaniCd != currentTaniCd)
            {
                addUndoAndClearRedo();
            }

            // Both values are read by reflection using the names obtained above, which resolve to
            // TANI_NM and TANI_CD.
            propDispUchiwakeList[(int)this.motoTei.SelectedValue][cellInf.RowIndex].HyoshiDetail.TANI_NM
                = (string)dtObj.GetType().GetProperty(dspPropName).GetValue(dtObj);
            this.propDispUchiwakeList[(int)this.motoTei.SelectedValue][cellInf.RowIndex].HyoshiDetail.TANI_CD
                = (string)dtObj.GetType().GetProperty(dtValPropName).GetValue(dtObj);

            // The row data was changed directly rather than through the cells, so the spread is
            // refreshed to show it.
            spread.RefreshCellValue();

            return true;
        }

        /// <summary>
        /// 子画面表示位置を返すメソッド
        /// </summary>
        /// <param name="Row">行</param>
        /// <param name="Column">列</param>
        /// <returns>子画面の表示位置</returns>
        private Point getCellScreenPosition(int Row, int Column)
        {
            // 親画面のスプレッド左上のスクリーン位置
            var winPos = spread.PointToScreen(new Point(0, 0));
            // 親画面上からのセル位置
            var cellPos = spread.GetCellDisplayBounds(Row, Column, SpreadArea.Cells);
            // 親画面上から見た子画面の左上の起動位置
            return new Point(winPos.X + cellPos.Left, winPos.Y + cellPos.Top);
        }

        /// <summary>
        /// 階層金額に内訳リストの属性「K」以外の金額の合計値を表示する。
        /// </summary>
        private void setKaisoKingaku()
        {
            // Rows with ZOKUSEI_CD "K" are excluded, and a null UCHIWAKE_KG adds 0.
            var tmp = propDispUchiwakeList[(int)motoTei.SelectedValue].Where(X => X.HyoshiKihon.ZOKUSEI_CD != "K");
            decimal sum = 0;
            foreach (var item in tmp)
            {
                sum += item.HyoshiDetail.UCHIWAKE_KG.GetValueOrDefault();
            }
            // Shows up to four decimals with group separators and drops trailing zeros. For
            // example, 1234567.5 shows as "1,234,567.5" and 0 shows as "0".
            this.kaisoKingaku.Text = string.Format("{0:#,###,###,##0.####}", sum);
        }

        #region スプレッドキー操作イベント

        /// <summary>
        /// PreviewKeyDownイベント
        /// 初期表示時の行追加判定に使用
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">キーのイベント引数</param>
        private void spread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // insflg is cleared on every key press, so PreviewKeyUp scrolls only after a Down
            // press that inserted rows.
            insflg = false;
            switch (e.Key)
            {
                case Key.Down:
                    // The pending edit is committed before the row position is checked.
                    spread.CommitCellEdit(true);
                    // 最終行
                    if (spread.ActiveCell.Position.Row == spread.Rows.Count - 1)
                    {
                        // When Down is pressed on the last row, insertNewRow is called with 3 and
                        // insflg records that rows were added.
                        insertNewRow(3);
                        insflg = true;
                    }

                    break;

            }
        }
        /// <summary>
        /// PreviewKeyUpイベント
        /// 初期表示時の行追加判定に使用
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">キーのイベント引数</param>
        private void spread_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (insflg)
            {
                // The scroll happens on key up, after the grid has handled the Down key, and puts
                // the new last row at the bottom of the view.
                spread.ShowRow(spread.Rows.Count - 1, VerticalPosition.Bottom);
                insflg = false;
            }
        }

        #endregion
	

        /// <summary>
        /// 行追加時の属性列の初期値を設定する。
        /// </summary>
        /// <param name="iCurrentRow">行INDEX</param>
        private void setNewRoeInf(int iCurrentRow)
        {
            // 属性のセルが空白の場合は「M」を設定する。
            if (spread.Cells[iCurrentRow, this.zokuseiCol.Index].Text == null)
            {
                // Each default is written only when the cell's Text is null; a cell holding any
                // other text, even an empty string, keeps it.
                spread.Cells[iCurrentRow, this.zokuseiCol.Index].Text = "M";
            }
            // 経番のセルが空白の場合は「1」を設定する。
            if (spread.Cells[iCurrentRow, this.keiBango.Index].Text == null)
            {
                // The keiBango cell defaults to "1".
                spread.Cells[iCurrentRow, this.keiBango.Index].Text = (1).ToString();
            }
            // 数量のセルが空白の場合は「1」を設定する。
            if (spread.Cells[iCurrentRow, this.suryo.Index].Text == null)
            {
                // The suryo cell defaults to "1".
                spread.Cells[iCurrentRow, this.suryo.Index].Text = (1).ToString();
            }
            // 単位のセルが空白の場合は「Display.TXT_SHIKI」を設定する。
            if (spread.Cells[iCurrentRow, this.tani.Index].Text == null)
            {
                // The tani cell defaults to the Display.TXT_SHIKI resource text.
                spread.Cells[iCurrentRow, this.tani.Index].Text = Display.TXT_SHIKI;
            }
        }
    }
}
