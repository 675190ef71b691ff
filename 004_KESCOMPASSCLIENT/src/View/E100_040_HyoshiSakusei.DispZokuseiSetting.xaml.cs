/*
 * Handles pasting into the itemization grid, moving the cell on Enter, committing the entry row,
 * checking input and applying the attribute dialog for the cover-sheet window. Paste and attribute
 * changes first record undo state with addUndoAndClearRedo, then change rows in
 * propDispUchiwakeList, which holds one row list per display target indexed by the
 * HANYO_MEISHO_KBN values in motoTeiKbnList. After that they run CellEditAfter for each affected
 * cell so the row's appearance follows the data. The grid shows the list chosen by motoTei. Paste
 * post-processing touches only that list, while the attribute dialog and newRowKakutei update
 * every display target at the same row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Threading;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {
        #region コピー・貼り付け機能用

        #region パブリックメソッド

        /// <summary>
        /// エクセルコピー
        /// </summary>
        /// <param name="param"></param>
        internal void pasteToClipBoard(object param)
        {
            //貼り付けるデータがない場合は貼り付け処理を行わない
            if (Clipboard.GetDataObject().GetData("Text") == null) return;

            //貼り付け前ににundo用のデータを保存
            addUndoAndClearRedo();

            //貼り付けの開始位置を取得
            propHaritsukeRange = spread.SelectedRanges[0];

            //ic66197　コピー機能での修正　対象に備考（水色）が含まれていて、
            //コピーしていない場合はコピー当初の処理を実行
            if ((_copyBuffer.CopyData ?? string.Empty).ToString() != Clipboard.GetDataObject().GetData("Text").ToString())
            {
                //一列選択または単位が含まれていたら単位のロックを解除している場合はロックをかけて処理
                if (propHaritsukeRange.RangeType == CellRangeType.EntireColumn || (propHaritsukeRange.Column <= tani.Index && propHaritsukeRange.Column + propHaritsukeRange.ColumnCount >= tani.Index))
                {
                    // The tani column is locked only around the grid's paste command, and only
                    // when the target is a whole column or its span reaches tani's index, so the
                    // pasted text is not written into it.
                    tani.Locked = true;
                }
                //一つのセルに貼り付け
                spread.EditCommands.Paste.Execute(param);

                // It is unlocked right after the paste whether or not it was locked above.
                tani.Locked = false;

                // Runs the edit post-processing for every cell of the range selected before the
                // paste, always against the list of the current motoTei target. For example, a
                // 2-row by 3-column range starting at (4,1) calls CellEditAfter for rows 4–5 and
                // columns 1–3.
                for (int r = propHaritsukeRange.Row; r < propHaritsukeRange.Row + propHaritsukeRange.RowCount; r++)
                {
                    for (int c = propHaritsukeRange.Column; c < propHaritsukeRange.Column + propHaritsukeRange.ColumnCount; c++)
                    {
                        CellPosition cp = new CellPosition(r, c);
                        //セル編集後処理を行う
                        CellEditAfter(propDispUchiwakeList[(int)motoTei.SelectedValue][r], cp, (int)motoTei.SelectedValue);
                    }
                }
            }
            //コピペ対応
            else if (pasteClipBoardCommon())
            {
                //貼り付け
                pasteSpreadAfter();

                //複写終了
                _copyBuffer.CopyExeFlg = false;
            }
            // setKaisoKingaku runs after either branch, including when pasteClipBoardCommon
            // returns false and no post-processing was done.
            setKaisoKingaku();
        }
        #endregion

        /// <summary>
        /// Post-processes a paste taken from the internal copy buffer. It marks changed rows, calls
        /// resetHyoshiKihonDispNo on the current list with 0, then reruns CellEditAfter over the
        /// pasted range. It returns true in every case.
        /// </summary>
        private bool pasteSpreadAfter()
        {
            //スプレッドのフォーカス移動後もしくは複写確定の場合は行単位での行移動後の処理を行う。
            var spDisp = propDispUchiwakeList[(int)motoTei.SelectedValue].Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(X => X.Key >= propHaritsukeRange.Row && X.Key < (propHaritsukeRange.Row + propHaritsukeRange.RowCount) && X.Value.KanriRowType == null).OrderBy(X => X.Key).Select(X => X.Value);

            foreach (var t in spDisp)
            {
                // A row becomes "M" when either its HyoshiKihon or its HyoshiDetail has UPDATE_CD
                // "I" or "U". Other rows stay null.
                if (t.HyoshiKihon.UPDATE_CD == "I" || t.HyoshiKihon.UPDATE_CD == "U" ||
                    t.HyoshiDetail.UPDATE_CD == "I" || t.HyoshiDetail.UPDATE_CD == "U")
                    t.KanriRowType = "M";
            }


            resetHyoshiKihonDispNo(propDispUchiwakeList[(int)motoTei.SelectedValue], 0);

            // When the range's start row is negative, every grid row except the last is processed.
            // Otherwise the RowCount member holds the exclusive end row: Row 3 with RowCount 2
            // gives an end of 5, so rows 3 and 4 are processed.
            var varRange = (propHaritsukeRange.Row < 0) ?
                new { Row = 0, RowCount = spread.RowCount - 1 } :
                new { Row = propHaritsukeRange.Row, RowCount = propHaritsukeRange.Row + propHaritsukeRange.RowCount };

            for (int r = varRange.Row; r < varRange.RowCount; r++)
            {
                for (int c = propHaritsukeRange.Column; c < (propHaritsukeRange.Column + propHaritsukeRange.ColumnCount); c++)
                {
                    CellPosition cp = new CellPosition(r, c);

                    CellEditAfter(propDispUchiwakeList[(int)motoTei.SelectedValue][r], cp, (int)motoTei.SelectedValue);
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 移動処理
        /// </summary>
        /// <param name="varMoveFlg">発生元変数Nullプロパティ付き（エンター移動の時だけTrueで移動し、Falseでは移動しない）</param>
        /// <returns>ステータス</returns>
        public bool CellMove(bool? varMoveFlg)
        {
            // CellMove moves the active cell one column to the right in the same row.
            // idosakiColumn(2) returns null only when the active cell is already in the last
            // column, and that sends control to the row-wrap branch. Both branches return true.
            int? varColumn = idosakiColumn(2);//数量
            if (varColumn != null)
            {
                spread.ActiveCellPosition = new CellPosition(spread.ActiveCell.Position.Row, varColumn.GetValueOrDefault());
            }
            else
            {
                CellPosition cp = spread.ActiveCell.Position;
                // Leaving the last column of the final grid row first runs newRowKakutei for that
                // row before the cursor moves.
                if (cp.Row >= spread.RowCount - 1) // 最終行ならば
                {
                    newRowKakutei(); // 新規用の行の登録処理を行う

                }
                varColumn = idosakiColumn(0);
                // Wraps to column 0 (idosakiColumn(0)) of the row below the current one.
                spread.ActiveCellPosition = new CellPosition(spread.ActiveCell.Position.Row + 1, varColumn.GetValueOrDefault());
            }
            return true;
        }

        /// <summary>
        /// Maps a code to a target column: 0 is the first column, 1 the last, 2 the column after
        /// the active cell and 3 the column before it. Codes 2 and 3 return null at the right or
        /// left edge, and any other code returns null. With 8 columns, code 2 from column 7 gives
        /// null and from column 5 gives 6.
        /// </summary>
        private int? idosakiColumn(int getKbn)
        {
            switch (getKbn)
            {
                case 0:
                    // 一番前の列
                    return 0;
                case 1:
                    //一番後ろの列。
                    return spread.ColumnCount - 1;
                case 2:
                    //数量のセルの取得
                    CellPosition cp = spread.ActiveCell.Position;
                    if (cp.Column >= spread.ColumnCount - 1) // 最終列ならば
                    {
                        return null;
                    }
                    else
                    {
                        // 一列後ろの列
                        return spread.ActiveCell.Position.Column + 1;
                    }
                case 3:
                    //一列前の列の取得
                    cp = spread.ActiveCell.Position;
                    if (cp.Column <= 0) // 先頭列ならば
                    {
                        return null;
                    }
                    else
                    {
                        // 一列前の列
                        return spread.ActiveCell.Position.Column - 1;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// 新規内訳追加前処理
        /// </summary>
        private void newRowKakutei()
        {
            //親の内訳番号
            int? oldOyaUchiwakeNo = null;
            //本体工事内訳番号
            long? hontaiUchiwakeNo = null;
            //全ての表示先に内訳を作成する
            foreach (var x in motoTeiKbnList)
            {
                // Each display target gets its own new row. The value newHyoshiRowKakutei returns
                // for one target is passed to the next target's call as oldOyaUchiwakeNo.
                int teiKbn = (int)x.HANYO_MEISHO_KBN;

                //親内訳番号を取得
                oldOyaUchiwakeNo = newHyoshiRowKakutei(propDispUchiwakeList[teiKbn], teiKbn, oldOyaUchiwakeNo);

                // The same chaining applies here: each insertNewUchiwakeRow result becomes
                // hontaiUchiwakeNo for the next target, starting from null.
                hontaiUchiwakeNo = insertNewUchiwakeRow(propDispUchiwakeList[teiKbn], projectBuken.BUKEN_NO.GetValueOrDefault(), oyaUchiwakeNo, hontaiUchiwakeNo, teiKbn);

            }//end foreach

        }

        /// <summary>
        /// 入力データが一つもなかったら入力エラーにする
        /// </summary>
        /// <returns></returns>
        private bool chekcInputData()
        {
            //最後の行はnullなので項番号区分にデータが一つもなかったら入力エラーにする
            var varQuery = propDispUchiwakeList[(int)motoTei.SelectedValue].Reverse().Skip(1).Reverse().Select((x, index) => new { x, index }).Where(X => X.x.HyoshiKihon.KEI_KBN == null);
            // Checks every row except the last one, which Reverse/Skip(1)/Reverse drops, for a
            // null KEI_KBN. The kept index equals the grid row because only the tail is removed.
            // An empty or one-row list yields nothing and passes.
            if (varQuery.Count() > 0)
            {
                MessageBox.Show(Message.WE100_001, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);

                // The cursor goes to the first offending row. If rows 2 and 4 lack KEI_KBN, it
                // lands on row 2 in the keiBango column, and false tells the caller the input is
                // invalid.
                int rowNoTmp = varQuery.First().index;

                CellPosition cp = new CellPosition(rowNoTmp, keiBango.Index);
                spread.ActiveCellPosition = cp;
                this.Focus();
                spread.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 元抵抗区分にて用途抵抗のタブ内容を変更
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント</param>
        private void motoTei_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Calls displaySpreadAtMotoTeiKbn only while loadFlg is false, so selection changes
            // made during loading do not redisplay the grid.
            if (loadFlg == false)
            {
                displaySpreadAtMotoTeiKbn();
            }
        }

        /// <summary>
        /// 属性区分設定画面を表示し値をセットする
        /// </summary>
        private void dispZokuseiSetting()
        {
            // Uses the start row of the first selected range. A start row of -1 is refused with an
            // information message and nothing changes.
            int varRow = spread.SelectedRanges[0].Row;

            if (varRow == -1)
            {
                MessageBox.Show(Message.IE100_001, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);

                return;
            }

            string sZokuSeti_param = propDispUchiwakeList[(int)motoTei.SelectedValue][varRow].HyoshiKihon.ZOKUSEI_CD;
            // The dialog opens at the screen position of the selected row's zokuseiCol cell,
            // preloaded with that row's current ZOKUSEI_CD from the displayed list.
            Point zokuseiWin = getCellScreenPosition(spread.SelectedRanges[0].Row, zokuseiCol.Index);

            E100_041_Zokusei winZokuseiSetting = new E100_041_Zokusei();
            winZokuseiSetting.Owner = this;
            winZokuseiSetting.zokuSeti_param = sZokuSeti_param;
            winZokuseiSetting.Top = zokuseiWin.Y;
            winZokuseiSetting.Left = zokuseiWin.X;

            //属性区分設定画面を表示
            if (winZokuseiSetting.ShowDialog() == true)
            {
                //undo用
                addUndoAndClearRedo();

                int varTei;

                //全表示先のデータ設定する
                foreach (var x in motoTeiKbnList)
                {
                    // The same row index is updated in every display target, so the lists stay
                    // aligned row for row.
                    varTei = (int)x.HANYO_MEISHO_KBN;

                    propDispUchiwakeList[varTei][varRow].HyoshiKihon.ZOKUSEI_CD = winZokuseiSetting.zokuSeti_param;

                    // "M" sets KEI_KBN 1 and keeps the name. "S" sets 1 with TXT_SHOHIZEI and "N"
                    // sets 1 with TXT_NEBIKI_HYOSHI, both after one TXT_SPACE_MULTI. "K" sets 2
                    // with TXT_KEI after two. Any other code only stores ZOKUSEI_CD.
                    switch (winZokuseiSetting.zokuSeti_param)
                    {
                        case "M":
                            propDispUchiwakeList[varTei][varRow].HyoshiKihon.KEI_KBN = 1;
                            break;

                        case "S":
                            propDispUchiwakeList[varTei][varRow].HyoshiKihon.KEI_KBN = 1;
                            propDispUchiwakeList[varTei][varRow].HyoshiDetail.UCHIWAKE_NM = Display.TXT_SPACE_MULTI + Display.TXT_SHOHIZEI;
                            break;

                        case "K":
                            propDispUchiwakeList[varTei][varRow].HyoshiKihon.KEI_KBN = 2;
                            //名称に「小計」をセットする
                            propDispUchiwakeList[varTei][varRow].HyoshiDetail.UCHIWAKE_NM = Display.TXT_SPACE_MULTI + Display.TXT_SPACE_MULTI + Display.TXT_KEI;
                            break;

                        case "N":
                            propDispUchiwakeList[varTei][varRow].HyoshiKihon.KEI_KBN = 1;
                            //名称に「値引き表紙」をセットする
                            propDispUchiwakeList[varTei][varRow].HyoshiDetail.UCHIWAKE_NM = Display.TXT_SPACE_MULTI + Display.TXT_NEBIKI_HYOSHI;
                            break;

                        default:
                            break;
                    }
                }

                // Only the displayed grid's cells are locked. "S" and "K" lock the suryo, tani,
                // tanka and kingaku cells of the row, while "M", "N" and any other code unlock
                // them, so the lock state follows the code just chosen.
                switch (winZokuseiSetting.zokuSeti_param)
                {
                    case "M":
                        spread.Cells[varRow, suryo.Index].Locked = false;
                        spread.Cells[varRow, tani.Index].Locked = false;
                        spread.Cells[varRow, tanka.Index].Locked = false;
                        spread.Cells[varRow, kingaku.Index].Locked = false;
                        break;

                    case "S":
                        spread.Cells[varRow, suryo.Index].Locked = true;
                        spread.Cells[varRow, tani.Index].Locked = true;
                        spread.Cells[varRow, tanka.Index].Locked = true;
                        spread.Cells[varRow, kingaku.Index].Locked = true;
                        break;

                    case "K":
                        spread.Cells[varRow, suryo.Index].Locked = true;
                        spread.Cells[varRow, tani.Index].Locked = true;
                        spread.Cells[varRow, tanka.Index].Locked = true;
                        spread.Cells[varRow, kingaku.Index].Locked = true;
                        break;

                    case "N":
                        spread.Cells[varRow, suryo.Index].Locked = false;
                        spread.Cells[varRow, tani.Index].Locked = false;
                        spread.Cells[varRow, tanka.Index].Locked = false;
                        spread.Cells[varRow, kingaku.Index].Locked = false;
                        break;

                    default:
                        spread.Cells[varRow, suryo.Index].Locked = false;
                        spread.Cells[varRow, tani.Index].Locked = false;
                        spread.Cells[varRow, tanka.Index].Locked = false;
                        spread.Cells[varRow, kingaku.Index].Locked = false;
                        break;
                }

                spread.RefreshCellValue();

                // After RefreshCellValue, the zokuseiCol, keiBango and meisho cells of the row
                // have their own values written back. These are the columns whose row data the
                // loop above changed.
                spread.Cells[varRow, zokuseiCol.Index].Value = spread.Cells[varRow, zokuseiCol.Index].Value;
                spread.Cells[varRow, keiBango.Index].Value = spread.Cells[varRow, keiBango.Index].Value;
                spread.Cells[varRow, meisho.Index].Value = spread.Cells[varRow, meisho.Index].Value;
            }

            //属性区分設定を閉じたらメインウインドウを表示させる
            Show();
            
            //属性区分を閉じなかった場合は抜ける
            if (winZokuseiSetting.DialogResult == false)
            {
                // A dialog closed without confirming ends here, after Show() has brought the main
                // window back. The CellEditAfter pass below therefore runs only for a confirmed
                // attribute.
                return;
            }

            //全表示先の処理
            foreach (var x in motoTeiKbnList)
            {
                int varTeiKbn = (int)x.HANYO_MEISHO_KBN;

                //行の背景色などに変更をかける
                CellPosition myCp = new CellPosition(varRow, zokuseiCol.Index);
                // CellEditAfter is called with the zokuseiCol position for this display target's
                // row.
                CellEditAfter(propDispUchiwakeList[varTeiKbn][varRow], myCp, varTeiKbn);

                //一度ゼロ抜きしたものを戻す
                if (winZokuseiSetting.zokuSeti_param == "N")
                {
                    // For "N", the displayed row's suryo is set to 1 and its tani to
                    // Display.TXT_SHIKI. These writes go to the visible grid, so every pass of the
                    // loop writes the same two cells.
                    spread.Cells[varRow, suryo.Index].Text = 1.ToString();
                    spread.Cells[varRow, tani.Index].Text = Display.TXT_SHIKI;
                }
            }
        }
    }
}
