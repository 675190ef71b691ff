/*
 * Pastes copied or cut rows and cells into the spread and keeps propDispUchiwakeList consistent
 * afterwards; that list holds one row list per entry of motoTeiKbnList. pasteClipBoardCommon
 * checks the clipboard against _copyBuffer. Whole-row copies go to pasteRow, which inserts a copy
 * into every category list through rowCopy. Cell ranges use the spread's own paste, and for a cut
 * the source is cleared and CellEditAfter is rerun per cell. CellEditAfter recomputes a row's
 * amount and then the "S" and "K" rows from the edited row down, while
 * createDataObjectForSpreadBinding builds the per-category lists in parallel tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_USER;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Windows.Interop;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Windows.Media.Converters;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {

        #region セルコピペ

        /// <summary>
        /// セル範囲コピペ処理
        /// </summary>
        /// <param name="buffer">コピー対象</param>
        /// <param name="Count">コピー回数</param>
        /// <returns></returns>
        private bool pasteRow(typeCopyBuffer buffer, int Count)
        {
            //フォーカス移行後の処理
            CellRange focusCell = spread.SelectedRanges[0];

            // Whole rows are inserted starting at the top row of the first selected range; the
            // height of that range plays no part.
            int rowPos = spread.SelectedRanges[0].Row;

            int ii;

            List<DObjHyoshiView> rowDatas = buffer.RowData;

            List<DObjHyoshiView> rowData = new List<DObjHyoshiView>();

            //指定回数行挿入処理を実施
            for (int i = 0; i < Count; i++)
            {
                // Each pass overwrites rowData, so it ends as one deep copy of the buffer rows
                // when Count is at least one and stays empty when Count is zero, in which case
                // nothing is inserted.
                rowData = rowDatas.DeepCopy();
            }

            #region "行番号が被る処理を禁止"

            // For a cut (CopyKbn 1) the target must not overlap the cut rows, since those rows are
            // removed below. Example: cut Row 3 with RowCount 3 (rows 3–5) and focus on row 5; the
            // first test holds because 3 <= 5 and 5 >= 5, so the error is shown and nothing is
            // pasted.
            if (buffer.CopyKbn == 1)
            {
                //セルの包含関係を確認(行被り処理の禁止処理)
                if ((((buffer.SelectRange.Row <= focusCell.Row) && ((buffer.SelectRange.Row + buffer.SelectRange.RowCount - 1) >= focusCell.Row))) ||
                    ((buffer.SelectRange.Row >= focusCell.Row) && ((buffer.SelectRange.Row + buffer.SelectRange.RowCount - 1) <= (focusCell.Row + focusCell.RowCount - 1))) ||
                    ((buffer.SelectRange.Row <= (focusCell.Row + focusCell.RowCount - 1)) && ((buffer.SelectRange.Row + buffer.SelectRange.RowCount - 1) >= (focusCell.Row + focusCell.RowCount - 1))))
                {
                    MessageBox.Show(Message.EZ999_017, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);

                    return false;
                }
            }

            #endregion

            ii = 0;
            foreach (var item in rowData)
            {
                // Every buffer row goes into every category list at rowPos plus its offset;
                // uchiwakeno restarts at null per row, so rowCopy draws a new temporary number for
                // the first category and the others reuse it.
                long? uchiwakeno = null;
                foreach (var item2 in motoTeiKbnList)
                {
                    int mototei = (int)item2.HANYO_MEISHO_KBN;
                    uchiwakeno = this.rowCopy(rowPos + ii, item.DeepCopy(), mototei, uchiwakeno);
                }
                ii++;
            }

            #region "本体訂ごとに計算"
            {
                //内訳No指定行を特定
                List<int> upDateRows = new List<int>();
                // The original buffer rows are found by IndexOf in the displayed category's list
                // after the insert, so the indices already reflect the shifted positions; a row
                // not found gives -1 and is skipped below.
                if (buffer.CopyKbn == 1)
                {
                    foreach (var item in rowDatas)
                    {
                        upDateRows.Add(propDispUchiwakeList[(int)motoTei.SelectedValue].IndexOf(item));
                    }
                }


                foreach (var item in motoTeiKbnList)
                {
                    int mototeiKbn = (int)item.HANYO_MEISHO_KBN;
                    var ViewUchiwake = propDispUchiwakeList[mototeiKbn];

                    // Indices taken from the displayed list are applied to each category list,
                    // which relies on all lists keeping rows at matching positions; descending
                    // order keeps the remaining indices valid, e.g. indices 4 and 7 remove 7 first
                    // so row 4 has not moved.
                    foreach (var udtrow in upDateRows.OrderByDescending(x => x))
                    {
                        if (udtrow > -1)
                        {
                            DObjHyoshiView row1 = propDispUchiwakeList[mototeiKbn][udtrow];
                            ViewUchiwake.Remove(row1);
                        }
                    }

                    // Rows with ZOKUSEI_CD "S" are passed to calcZeiRow in list order, and this
                    // whole pass ends before the "K" rows go through calcTotalRow.
                    IEnumerable<int> SyokeiRow1 =
                        ViewUchiwake.Select((item1, index) => new { Index = index, Item = item1, })
                        .Where(item1 => item1.Item.HyoshiKihon.ZOKUSEI_CD == "S")
                        .Select(item1 => item1.Index);

                    foreach (var item2 in SyokeiRow1)
                    {
                        calcZeiRow(item2, mototeiKbn);
                    }

                    IEnumerable<int> GokeiRow1 =
                        ViewUchiwake.Select((item1, index) => new { Index = index, Item = item1, })
                        .Where(item1 => item1.Item.HyoshiKihon.ZOKUSEI_CD == "K")
                        .Select(item1 => item1.Index);

                    foreach (var item3 in GokeiRow1)
                    {
                        calcTotalRow(item3, mototeiKbn);
                    }

                    // Display numbers are reassigned from 0 because the inserts and removals have
                    // shifted rows.
                    resetHyoshiKihonDispNo(propDispUchiwakeList[mototeiKbn], 0);
               }

                // True is returned once every category list is updated; false comes only from the
                // overlap check.
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Prepares one copy for a single category list and returns the temporary number it used,
        /// so pasteRow can hand that number to the same row's copies in the other categories.
        /// </summary>
        private long? rowCopy(int rowPos, DObjHyoshiView hyoshiView, int mototeiKbn, long? kariUchiwakeNo)
        {
            //挿入先の表示中リストへDObjの追加
            var insertUchiwakeList = propDispUchiwakeList[mototeiKbn];

            // The parent number is kept from the copied row while the row's own numbers are reset.
            long? oyaUchiwake = hyoshiView.HyoshiKihon.OYA_UCHIWAKE_NO;

            if (kariUchiwakeNo == null)
            {
                // Only the first category of a row draws a new number, taken from that category's
                // list by getKariUchiwakeNo.
                kariUchiwakeNo = this.getKariUchiwakeNo(insertUchiwakeList);
            }

            hyoshiView.KanriUchiwakeNo = kariUchiwakeNo;
            // The copy-source links are dropped, and with UCHIWAKE_NO cleared and UPDATE_CD set to
            // "I" the row keeps only KARI_UCHIWAKE_NO, set on both the base and detail parts.
            hyoshiView.KanriCopyBukkenNo = null;
            hyoshiView.KanriCopyUchiwakeNo = null;
            hyoshiView.HyoshiKihon.UPDATE_CD = "I";
            hyoshiView.HyoshiDetail.UPDATE_CD = "I";
            hyoshiView.HyoshiKihon.OYA_UCHIWAKE_NO = oyaUchiwake;
            hyoshiView.HyoshiKihon.UCHIWAKE_NO = null;
            hyoshiView.HyoshiDetail.UCHIWAKE_NO = null;
            hyoshiView.HyoshiKihon.KARI_UCHIWAKE_NO = kariUchiwakeNo;
            hyoshiView.HyoshiDetail.KARI_UCHIWAKE_NO = kariUchiwakeNo;
            hyoshiView.HyoshiDetail.MOTO_TEI_KBN = mototeiKbn;

            //編集区分の変更イベントを追加
            hyoshiView.HyoshiKihon.PropertyChanged += this.UdtIOHyoshiInf_Change;
            // Both change handlers are attached so later edits to the pasted row reach
            // UdtIOHyoshiInf_Change and UdtIOHyoshiDetail_Change.
            hyoshiView.HyoshiDetail.PropertyChanged += this.UdtIOHyoshiDetail_Change;

            // Inserting at rowPos pushes the row already there, and all below it, down by one.
            insertUchiwakeList.Insert(rowPos, hyoshiView);

            return kariUchiwakeNo;
        }

        /// <summary>
        /// 別科目ペーストする場合の処理
        /// </summary>
        /// <returns></returns>
        private bool pasteClipBoardCommon()
        {
            //コピー選択範囲とペースト選択範囲の整合チェック
            if (_copyBuffer.CopyData.ToString() != Clipboard.GetDataObject().GetData("Text").ToString())
            {
                // The buffered copy is not what the clipboard holds, so nothing is pasted here and
                // true is returned.
                return true;
            }

            //ペースト先
            CellRange SelectRange = spread.SelectedRanges[0];

            // Only a single target selection of the same range type and the same height and width,
            // measured on propHaritsukeRange, is accepted; anything else shows the error and
            // returns false.
            if ((spread.SelectedRanges.Count > 1) ||
                (_copyBuffer.SelectRange.RangeType != SelectRange.RangeType) ||
                (_copyBuffer.SelectRange.RowCount != propHaritsukeRange.RowCount) ||
                (_copyBuffer.SelectRange.ColumnCount != propHaritsukeRange.ColumnCount))
            {
                MessageBox.Show(Message.EZ999_017, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            // Whole-row copies skip the spread's paste and are inserted once through pasteRow;
            // false is returned in this case too.
            if (_copyBuffer.SelectRange.RangeType == CellRangeType.Row)
            {
                _copyBuffer.CopyExeFlg = false; //再び、テキストチェンジイベントで処理させないようにフラグをたてておく
                this.pasteRow(_copyBuffer, 1);

                return false;
            }

            spread.EditCommands.Paste.Execute(null);
            _copyBuffer.CopyExeFlg = true;//再び、テキストチェンジイベントで処理させないようにフラグをたてておく

            //カット用
            if (_copyBuffer.CopyKbn == 1)
            {
                // The target selection is kept in rg so it can be restored after the source range
                // is selected and cleared.
                ReadOnlyCollection<CellRange> rg = spread.SelectedRanges;
                CellRange rows = _copyBuffer.SelectRange;

                #region "カット範囲を選択"
                spread.Select(rows, SelectionType.MultiAppend);
                #endregion

                #region "カット範囲をクリア"
                spread.EditCommands.Clear.Execute(null);
                #endregion

                // Dispose()メソッド実行までに3/10秒ほどのタイムラグがあるため、CellPropertiesオブジェクトが残っていると以下の処理を行うとエラーが発生する。
                // 上記のClear()メソッド実行時にTextChengedイベントで、計算処理を実行している場合に3/10秒のタイムラグ中にイベント実行を行ってしまう。 
                // そのため、カットペーストの半角計算は、セルの範囲分処理を行う

                int selectedRow, endRow;

                // A negative row means whole columns are selected. For example, with 10 rows, rows
                // 0 through 8 are recalculated, leaving out the new-line row, because endRow is exclusive.
                if (propHaritsukeRange.Row < 0)
                {
                    selectedRow = 0;
                    endRow = spread.RowCount - 1;
                }
                else
                {
                    selectedRow = propHaritsukeRange.Row;
                    endRow = propHaritsukeRange.Row + propHaritsukeRange.RowCount;
                }

                // Each row of the pasted range is recalculated over the source range's columns by
                // CellEditAfter, always against the displayed category's list, so amounts and the
                // "S" and "K" rows follow the paste and the clear.
                for (int i = selectedRow; i < endRow; i++)
                {
                    for (int j = rows.Column; j < rows.Column + rows.ColumnCount; j++)
                    {
                        CellPosition CellPos = new CellPosition(i, j);

                        this.CellEditAfter(this.propDispUchiwakeList[(int)motoTei.SelectedValue][i], CellPos, (int)motoTei.SelectedValue);
                    }
                }

                // The kept ranges are selected again, the first replacing the selection and the
                // rest appended, so the selection ends on the paste target.
                for (int i = 0; i < rg.Count; i++)
                {
                    if (i == 0)
                    {
                        spread.Select(rg[i], SelectionType.New);
                    }
                    else
                    {
                        spread.Select(rg[i], SelectionType.MultiAppend);
                    }
                }

                //点滅状態リセット
                _copyBuffer.UserControl = null;
                // Emptying the buffer and the clipboard ends the cut.
                _copyBuffer.SelectRange = null;
                _copyBuffer.RowData = null;
                _copyBuffer.CopyData = null;

                Clipboard.Clear();
            }

            // Skipped for whole-column pastes, whose Row is negative.
            if (propHaritsukeRange.Row >= 0)
            {
                //最終選択セルが最終行なら新規行を表示
                ReadOnlyCollection<CellRange> rg = spread.SelectedRanges;

                // The lowest row of all selected ranges is taken; example: ranges over rows 2–4
                // and 7–9 in a 10-row spread give 9, which equals RowCount - 1, so setNewRoeInf
                // runs for row 9.
                int selectedRow = rg.Select(x => x.Row + x.RowCount - 1).Max();
                if (selectedRow == (spread.RowCount - 1))
                {
                    this.setNewRoeInf(selectedRow);
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 本体訂区分ごとのDataObjectを作成
        /// </summary>
        /// <param name="hyoshiData">表紙データ</param>
        private void createDataObjectForSpreadBinding(WsHyoshiData hyoshiData)
        {
            //新規行display取得用
            bool IsReadOnly = this.propReadOnlyFlg;
            // A missing BUKEN_NO becomes 0 before it reaches insertNewUchiwakeRow.
            int buknno = projectBuken.BUKEN_NO.GetValueOrDefault();
            long? kariUchiwakeNo = null;

            //本体訂区分リストの取得（非同期で処理をする）
            List<Task<ObservableCollection<DObjHyoshiView>>> tasksChildRowList = new List<Task<ObservableCollection<DObjHyoshiView>>>();

            // The task list is indexed by category value, so it gets max + 1 slots, null where a
            // value is absent; categories 0, 1 and 3 give four slots with slot 2 null.
            // motoTeiKbnList must not be empty, because Max then returns null and .Value throws.
            for (int i = 0; i <= motoTeiKbnList.Select(x => x.HANYO_MEISHO_KBN).Max().Value; i++)
            {
                tasksChildRowList.Add(null);
            }

            foreach (var item in motoTeiKbnList)
            {
                // mototeiKbn is declared inside the loop body, so each task's lambda captures its
                // own category value.
                int mototeiKbn = (int)item.HANYO_MEISHO_KBN;

                //Taskで１つずつ分けて処理すると実行スピードが遅いため、リスト化し、一気に処理を実施（間隔が飛んだ削除に対応するため、大きいサイズで作成します）2018/03/26現在は５つ
                tasksChildRowList[mototeiKbn] = Task.Run(() => this.getUchiwake1Row(hyoshiData, mototeiKbn));

            }
            // Null slots are filtered out because Task.WaitAll rejects null entries; once it
            // returns, every Result read below is already complete.
            Task.WaitAll(tasksChildRowList.Where(x => x != null).ToArray());

            //新規行への書き込み
            foreach (var item in motoTeiKbnList)
            {
                int mototeiKbn = (int)item.HANYO_MEISHO_KBN;

                var propList = tasksChildRowList[mototeiKbn].Result;

                if (!IsReadOnly)
                {
                    // The temporary number returned for one category is handed to the next
                    // category's call, the same chaining rowCopy uses for pasted rows; read-only
                    // windows get no new row.
                    kariUchiwakeNo = this.insertNewUchiwakeRow(propList, buknno, this.oyaUchiwakeNo, kariUchiwakeNo, mototeiKbn);
                }

                // Each list is stored in its category's slot only after all tasks have finished.
                propDispUchiwakeList[mototeiKbn] = propList;
            }
        }

        /// <summary>
        /// 指定している本体訂のデータを表示
        /// </summary>
        private void displaySpreadAtMotoTeiKbn()
        {
            //階層単価・金額の調整
            this.setKaisoKingaku();

            //表示するデータの指定
            this.spread.ItemsSource = propDispUchiwakeList[(int)motoTei.SelectedValue];

            //undoRedo情報をクリア
            clearUndoRedoList();
        }

        /// <summary>
        /// セル編集後の処理
        /// </summary>
        /// <param name="hyoshiView">編集行のデータ</param>
        /// <param name="CellPos">編集セルの位置</param>
        /// <param name="mototeiKbn">本体訂区分</param>
        private bool CellEditAfter(DObjHyoshiView hyoshiView, CellPosition CellPos, int mototeiKbn)
        {
            // Rows without a row type are marked "M" before any recalculation.
            if (hyoshiView.KanriRowType == null)
            {
                hyoshiView.KanriRowType = "M";
            }

            // Only quantity or unit-price edits recompute the amount; other columns go straight to
            // the "S" and "K" recalculation.
            if (CellPos.Column == suryo.Index | CellPos.Column == tanka.Index)
            {
                //端数の計算
                var surim = hyoshiView.HyoshiDetail.UCHIWAKE_SU;

                //端数除外する
                var tankm = hyoshiView.HyoshiDetail.UCHIWAKE_TN;
                if (tankm != null)
                {
                    // The unit price is floored and written back before use; quantity 2.5 and
                    // price 100.7 give price 100 and a raw amount of 250, which AdjustNumeric then
                    // adjusts by DEFAULT_KIN_HASU_CHOSEI_CD. Math.Floor moves negatives down, so
                    // -3.2 becomes -4.
                    tankm = Math.Floor(tankm.Value);
                    hyoshiView.HyoshiDetail.UCHIWAKE_TN = tankm;
                }

                // If either value is null the amount is cleared instead of computed.
                if (surim == null | tankm == null)
                {
                    //どちらかnullのためnullセット
                    hyoshiView.HyoshiDetail.UCHIWAKE_KG = null;
                }
                else
                {
                    var itemKing = this.hasuKeisan.AdjustNumeric((decimal?)(surim * tankm), ioBukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD);

                    hyoshiView.HyoshiDetail.UCHIWAKE_KG = itemKing;
                }

                //本体訂表示中の場合、表示を行う
                if (mototeiKbn == (int)motoTei.SelectedValue)
                {
                    // Only when the edited category is the one shown is the spread refreshed and
                    // the amount cell given its own value again.
                    spread.RefreshCellValue();
                    spread.Cells[CellPos.Row, kingaku.Index].Value = spread.Cells[CellPos.Row, kingaku.Index].Value;
                }
            }

            //本体定ごとの補助行計算
            var rowhojolist = propDispUchiwakeList[mototeiKbn]
                                    .Select((item, index) => new { Index = index, Item = item, })
                                    .Where(item => item.Item.HyoshiKihon.ZOKUSEI_CD == "S" && item.Index >= CellPos.Row)
                                    .Select(item => item.Index);
            // Only "S" and "K" rows at or below the edited row are recomputed, "S" rows first;
            // rows above it are left unchanged.
            foreach (var item in rowhojolist)
            {
                calcZeiRow(item, mototeiKbn);
            }

            var rowsumlist = propDispUchiwakeList[mototeiKbn]
                                    .Select((item, index) => new { Index = index, Item = item, })
                                    .Where(item => item.Item.HyoshiKihon.ZOKUSEI_CD == "K" && item.Index >= CellPos.Row)
                                    .Select(item => item.Index);
            foreach (var item in rowsumlist)
            {
                calcTotalRow(item, mototeiKbn);
            }

            //本体訂指定している場合のみ
            if (mototeiKbn == (int)motoTei.SelectedValue)
            {
                //階層比率計算
                setKaisoKingaku();
            }

            //最終行以下なら新規行を表示
            if (CellPos.Row >= (spread.RowCount - 1))
            {
                // Editing the last row, or a row index beyond it, triggers newRowKakutei; the
                // count compared is the spread's, even when another category was edited.
                newRowKakutei();
            }

            // The result is always true.
            return true;
        }
    }

}
