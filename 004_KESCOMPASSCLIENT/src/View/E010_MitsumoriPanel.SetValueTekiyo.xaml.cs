/*
 * Writes selected description master entries into the estimate grid, starting at the active cell,
 * and passes unit-price values on to the row setters. SetValueTekiyo first checks that editing is
 * allowed and that no filter or sort is active. It then uses isSettableMasterData to make sure
 * enough rows are loaded while an asynchronous read runs, and uses
 * appendNewLineForSettingMasterData to grow the grid by copying a blank row. How values are
 * written depends on ViewModel.ViewType: view 0 rewrites description records in DataControl's
 * data, view 1 fills one row per entry, and views 2 and 3 fill a pair of rows per entry.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using ClientModel = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using Client = K_ESCOMPASS_CLIENT_LIB;
using Common = K_ESCOMPASS_COMMON_LIB;
using CommonDObj = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using ViewModel = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl , INotifyPropertyChanged
    {
        #region "Field"
        #endregion

        #region "otherCalsses"
        /// <summary>
        /// Returns false when writing count entries from the active row would pass the rows loaded
        /// so far. The check applies only while an asynchronous read is running.
        /// </summary>
        private bool isSettableMasterData(int count)
        {
            if (this.IsAsyncReadProcessing())
            {
                int currentRowCount = 0;
                int viewRowCount = 0;
                CellPosition position = spread.ActiveCell.Position;
                currentRowCount = position.Row;
                viewRowCount = spread.Rows.Count;

                int rowNum = 0;
                // A ViewType other than 0 to 3 leaves rowNum at 0, so the method returns true.
                switch (ViewModel.ViewType)
                {
                    case 0:
                    case 1:
                        // For example, active row 8, count 5 and 10 loaded rows give 8 + 5 - 10 =
                        // 3, so the method returns false.
                        rowNum = currentRowCount + count - viewRowCount;
                        break;
                    case 2:
                    case 3:
                        // In these views each entry takes two rows, so the check counts in pairs.
                        // Active row 8, count 3 and 10 rows give (4 + 3 - 5) * 2 = 4, which is
                        // refused.
                        rowNum = (currentRowCount / 2 + count - viewRowCount / 2) * 2;
                        break;
                }

                if (rowNum > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds rows to the active panel so that setCount entries fit from the active row onward.
        /// The last row (or the last pair in views 2 and 3) is used as the template that is copied.
        /// </summary>
        private void appendNewLineForSettingMasterData(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, int setCount)
        {
            var activePanel = Win.ActivePanel;
            int currentRowCount = 0, addRowCount = 0, copyTargetRow = 0;
            CellPosition position = kSpread.ActiveCell.Position;
            currentRowCount = position.Row;

            switch (Win.ActivePanel.ViewModel.ViewType)
            {
                case 0:
                case 1:
                    // For example, active row 7, setCount 4 and 10 rows give 7 + 4 - 9 = 2 rows,
                    // both copied from row 9.
                    addRowCount = currentRowCount + setCount - (kSpread.Rows.Count - 1);
                    if (0 < addRowCount)
                    {
                        copyTargetRow = kSpread.Rows.Count - 1;
                    }
                    break;
                case 2:
                case 3:
                    // Active row 5, setCount 3 and 10 rows give 4 + 6 - 8 = 2.
                    addRowCount = currentRowCount - 1 + setCount * 2 - (kSpread.Rows.Count - 2);
                    if (0 < addRowCount)
                    {
                        copyTargetRow = kSpread.Rows.Count - 2;
                        // The excess row count becomes a pair count, rounded up: 2 gives 1 pair
                        // and 3 gives 2 pairs.
                        addRowCount = addRowCount / 2 + addRowCount % 2;
                    }
                    break;
            }

            // A DataKbn other than UCHIWAKE or MEISAI adds nothing, even when rows are short.
            if (0 < addRowCount)
            {
                // 空白行をコピー
                switch (Win.ActivePanel.DataKbn)
                {
                    case ClientModel.DATA_KBN.UCHIWAKE:
                        activePanel.AddUchiwakeNewRow(copyTargetRow, addRowCount, 0, 3);
                        break;
                    case ClientModel.DATA_KBN.MEISAI:
                        // 空白行をコピー
                        activePanel.AddMeisaiNewRow(copyTargetRow, addRowCount, 0, 0);
                        break;
                }
            }
        }
        #endregion

        #region "event"
        /// <summary>
        /// set value by TEKIYO master : 摘要マスターからの値セット
        /// </summary>
        public bool SetValueTekiyo(IEnumerable<UdtMstKenTekiyo> udtMstList)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = this.Spread;
            if (!IsEnabled) return false;
            if (!CanEdit) return false;
            if (null == kSpread.ActiveCell) return false;
            // Refuses the whole selection if it would run past the rows loaded during an
            // asynchronous read, rather than writing only part of it.
            if (!isSettableMasterData(udtMstList.Count())) return false;
            if (true == ViewModel.IsFilter || true == ViewModel.IsSort) return false;  // フィルタ時は不可
            // レイアウト定義情報取得
            CellPosition position = kSpread.ActiveCell.Position;
            int rowIndex = position.Row;
            int cellIndex = position.Column;
            // The header looked up by the active column's name decides whether the column accepts
            // input and which item is being set.
            CommonDObj.DObjMitsumoriColumnHeader udtHeader = ClientModel.GetColumnHeaderInfo(position.ColumnName);

            if (false == CanInputColumn(udtHeader.ItemName)) return false;

            // Only the TEKIYO_NM column accepts master entries; any other column returns false and
            // nothing changes.
            switch (udtHeader.ItemName)
            {
                case "TEKIYO_NM":
                    // Under the SLP data output option with IsCheckTwoRecord set, a column whose
                    // MototeiKbn is judged not editable is refused.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SLP_DATA_OUTPUT_OPTION && ViewModel.IsCheckTwoRecord == true && JudgeNotEditMototeiKbn(udtHeader.MototeiKbn))
                    {
                        return false;
                    }

                    //摘要セット中1行->複数行対応
                    //1行目に挿入する。
                    ViewModel vmView = null;
                    // This value selects both the description records to replace and the
                    // MeisaiDetail entry to fill, so each column edits only its own kind.
                    int mototeiKbn = udtHeader.MototeiKbn.Value;

                    // The byte limit per description line. Longer master text is split against
                    // this value.
                    int byteNum = ViewModel.BukenSetei.TEKIYO_MOJISU_KBN.Value;

                    switch (ViewModel.ViewType)
                    {
                        case 0:
                            // Rows are added before the loop, so GetMainViewByRowIdx can reach a
                            // row for every entry.
                            this.appendNewLineForSettingMasterData(kSpread, udtMstList.Count());
                            // The start row is kept so that RefreshViewData can redraw exactly the
                            // rows that were written.
                            int resetRowIndex = rowIndex;
                            foreach (UdtMstKenTekiyo udtMst in udtMstList)
                            {
                                string strText = udtMst.TEKIYO_NM;
                                if (strText != null)
                                {
                                    // When CheckStrLenB returns a negative value for this limit,
                                    // the text is split. Only the first two pieces are kept,
                                    // joined by CRLF as two lines.
                                    if (0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(strText, byteNum))
                                    {
                                        var stringArray = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(strText, byteNum);
                                        if (stringArray.Count > 1)
                                        {
                                            strText = stringArray[0] + "\r\n" + stringArray[1];
                                        }
                                    }
                                }

                                //appendNewLineForSettingMasterData（）で増えているので、rowIndexを示すところではindex+1にしている。
                                vmView = DataControl.GetMainViewByRowIdx(kSpread, rowIndex++, true) as ViewModel;
                                if (vmView == null)
                                {
                                    return false;
                                }
                                vmView.MeisaiKihon.TEKIYO_CD = udtMst.TEKIYO_CD;
                                //現在表示中の摘要データをバッファに取得
                                var dbuf = DataControl.MeisaiData.MeisaiTekiyoList
                                    .Where(A => //明細Noと[元]手区分で絞込
                                        A.MEISAI_NO == vmView.MeisaiKihon.MEISAI_NO &&
                                        A.KARI_MEISAI_NO == vmView.MeisaiKihon.KARI_MEISAI_NO &&
                                        A.MOTO_TEI_KBN == mototeiKbn).ToList();

                                // dbuf is built with ToList before anything is removed, so
                                // removing from MeisaiTekiyoList does not disturb the query being
                                // enumerated. Sorting by DISP_NO does not change which records are
                                // removed.
                                var tbuf = dbuf.OrderBy(A => { return A.DISP_NO; });
                                //各摘要データをvmViewのタイミングで全部消す
                                foreach (var tekiyoData in tbuf)
                                {
                                    DataControl.MeisaiData.MeisaiTekiyoList.Remove(tekiyoData);
                                }

                                // With no master text the description lines are cleared and the
                                // line count set to 0. Otherwise one description is added and the
                                // count set to 1.
                                UdtIOMeisaiDetail detail = vmView.MeisaiDetail[mototeiKbn];
                                if (strText == null)
                                {   // NULLの場合は摘要のみ空白行をセットする
                                    detail.JUZOKU_GYOSU = 0;
                                }
                                else
                                {
                                    addTekiyoForMaster(detail, 1, strText);
                                    detail.JUZOKU_GYOSU = 1; //見積まるめ：摘要行数1固定
                                }
                            }
                            // A single undo step covers all entries. After it, only the written
                            // rows are refreshed from the changed data.
                            PushUndo(true);
                            RefreshViewData(resetRowIndex, udtMstList.Count());
                            break;
                        case 1:
                            // Rows are added up front when the entries would reach the last row.
                            // The check inside the loop still adds one more row whenever rowIndex
                            // reaches the last row.
                            if (rowIndex + udtMstList.Count() > kSpread.Rows.Count - 1)
                            {
                                this.appendNewLineForSettingMasterData(kSpread, udtMstList.Count());
                            }
                            foreach (UdtMstKenTekiyo udtMst in udtMstList)
                            {
                                if (rowIndex >= kSpread.Rows.Count - 1)
                                {
                                    this.appendNewLineForSettingMasterData(kSpread, 1);
                                }
                                // In view 1 the text goes straight into the cell without byte
                                // splitting, so long names stay on one row.
                                kSpread.Rows[rowIndex].Cells[cellIndex].Value = udtMst.TEKIYO_NM;

                                vmView = kSpread.Rows[rowIndex].Tag as ViewModel;
                                // The description code is stored only on rows whose KanriRowType
                                // is "M", through the main view of that row.
                                if (vmView.KanriRowType == "M")
                                {
                                    var mView = DataControl.GetMainViewByRowIdx(kSpread, rowIndex, true) as ViewModel;
                                    mView.MeisaiKihon.TEKIYO_CD = udtMst.TEKIYO_CD;
                                    //せっかく入力した摘要を、摘要マスタセット時に消してしまう！
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SYMETEC)
                                    { mView.MeisaiKihon.TEKIYO_CD = string.Empty; }
                                }

                                rowIndex++;
                            }
                            PushUndo(true);

                            break;
                        case 2:
                        case 3:
                            // Each entry takes two rows. For example, active row 3 with 4 entries
                            // needs 3 - 1 + 8 = 10, which is compared with the row count minus 2.
                            if (rowIndex - 1 + udtMstList.Count() * 2 > kSpread.Rows.Count - 2)
                            {
                                this.appendNewLineForSettingMasterData(kSpread, udtMstList.Count());
                            }
                            string reviseText = string.Empty;
                            string revisedText = string.Empty;

                            foreach (UdtMstKenTekiyo udtMst in udtMstList)
                            {
                                if (rowIndex >= kSpread.Rows.Count - 1)
                                {
                                    // 行追加
                                    this.appendNewLineForSettingMasterData(kSpread, 1);
                                }

                                vmView = kSpread.Rows[rowIndex].Tag as ViewModel;
                                if (vmView.KanriRowType == "M")
                                {
                                    var mView = DataControl.GetMainViewByRowIdx(kSpread, rowIndex, true) as ViewModel;
                                    mView.MeisaiKihon.TEKIYO_CD = udtMst.TEKIYO_CD;
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SYMETEC)
                                    { mView.MeisaiKihon.TEKIYO_CD = string.Empty; }
                                }

                                // A long name is split into an upper line and a lower line. A name
                                // that fits, or a null name, leaves the upper line empty and puts
                                // the whole name on the lower line.
                                if (udtMst.TEKIYO_NM != null && 0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(udtMst.TEKIYO_NM, byteNum))
                                {
                                    var stringArray = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(udtMst.TEKIYO_NM, byteNum);
                                    reviseText = stringArray[0];
                                    revisedText = stringArray[1];
                                }
                                else
                                {
                                    reviseText = string.Empty;
                                    revisedText = udtMst.TEKIYO_NM;
                                }

                                // KanriRowEdaban 0 marks the upper row of a pair, so the text goes
                                // to this row and the one below. Any other value writes to the row
                                // above and this row, so the pair is always filled top then
                                // bottom.
                                if (vmView.KanriRowEdaban == 0)
                                {
                                    kSpread.Rows[rowIndex].Cells[cellIndex].Value = reviseText;
                                    kSpread.Rows[rowIndex + 1].Cells[cellIndex].Value = revisedText;
                                }
                                else
                                {
                                    kSpread.Rows[rowIndex - 1].Cells[cellIndex].Value = reviseText;
                                    kSpread.Rows[rowIndex].Cells[cellIndex].Value = revisedText;
                                }
                                // Moves to the next pair. For example, from row 4, entries go to
                                // rows 4–5, then 6–7.
                                rowIndex += 2;
                            }

                            PushUndo(true);

                            break;
                    }

                    break;
                default:
                    return false;
            }

            //横にとんでしまっているので列を初期位置に戻す作業
            var backToInitRange = new CellRange(rowIndex - 2, cellIndex, 1, 1);
            // rowIndex now points past the last written position. In view 1, start 5 with 3
            // entries gives rowIndex 8, so the range is row 6. In view 2, start 4 with 2 entries
            // gives rowIndex 8, so the range is row 6, the upper row of the last pair. That single
            // cell in the entry column is added to the selection before the move.
            kSpread.Select(backToInitRange, SelectionType.Add);
            // This runs for every ViewType once the switch finishes, including view types not
            // handled above.
            Win.ActivePanel.MoveCell(ClientModel.MOVE_KBN.DOWN);

            // Views 2 and 3 move down once more, so the cursor does not stop on the column title
            // part of the pair.
            switch (ViewModel.ViewType)
            {
                case 2:
                case 3:
                    //見積書作成は２行目の数量列から始まるようになっているため
                    //↓
                    //摘要マスタ選択の場合2列にまたがり説明行をセットしていく処理のため、列タイトル部分に飛んでしまうので１行下げている。
                    Win.ActivePanel.MoveCell(ClientModel.MOVE_KBN.DOWN);
                    break;
            }
            return true;
        }
        /// <summary>
        /// Set value by Master : 見積まるめから見積への単価反映
        /// </summary>
        /// <param name="decVal">単価</param>
        /// <param name="udtInf">見積まるめ単価情報</param>
        /// <returns>処理OK:True, 終了:False</returns>
        public bool SetValueTanka(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            // Passes both arguments to setMeisaiTankaVal unchanged and returns its result.
            return this.setMeisaiTankaVal(decVal, udtInf);
        }

        /// <summary>
        /// Row-level counterpart of SetValueTanka. It passes both arguments to setMeisaiTankaValRow
        /// and returns that method's result.
        /// </summary>
        public bool SetValueTankaRow(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            return this.setMeisaiTankaValRow(decVal, udtInf);
        }
        #endregion

    }
}
