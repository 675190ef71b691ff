/*
 * Writes a unit price chosen for the estimate detail grid into the spread, through two handlers
 * that share the same guards: panel enabled, editable, an active cell, an inputtable MEISAI_TN
 * column and a passing lock check. setMeisaiTankaVal writes the price into cell values in one of
 * three ways: across a multi-row selection under the curtain option, into the active cell in
 * two-record views, or into the row whose model matches the active row. Under the curtain option
 * it also stamps name, summary and account codes and a reference colour, then rebuilds the spread.
 * setMeisaiTankaValRow instead writes the price into the model's detail entry for every price
 * column of the active detail row. Both push an undo step when something changed, move to the next
 * row and return true; every failed guard returns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Point = System.Windows.Point;
using Path = System.IO.Path;
using System.Windows.Interop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region 単価・明細定数、Bind変数

        /// <summary>
        /// Stored as MEISAI_COMMENT_COLOR on every detail whose price is set by setMeisaiTankaVal
        /// under the curtain option, in the multi-row loop and in both single-cell branches alike.
        /// </summary>
        public const int TANKAMST_REF_COLOR_OPCD_13 = -8323073;

        #endregion

        /// <summary>
        /// 明細単価入力処理
        /// </summary>
        /// <param name="decVal"></param>
        /// <param name="udtInf"></param>
        /// <returns></returns>
        private bool setMeisaiTankaVal(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            // All reads and writes below go through this local copy of the spread field;
            // setMeisaiTankaValRow reads the Spread property instead.
            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = spread;

            // Starts from the active column header and is replaced in the two-record branch; its
            // only later use is the gardening edit check there.
            int baseKbn;

            // A disabled or read-only panel, or no active cell, aborts before any header lookup.
            if (!IsEnabled || !CanEdit || targetSpread.ActiveCell == null)
            {
                return false;
            }
            
            CellPosition i_CellPosition = targetSpread.ActiveCell.Position;
            int i_Row = targetSpread.ActiveCell.Position.Row;

            DObjMitsumoriColumnHeader columnHeaderInf;

            //編集対象の基底区分を取得
            columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(i_CellPosition.ColumnName);

            // Only MEISAI_TN has a case below, so any other inputtable item also reaches the final
            // return false.
            if (!CanInputColumn(columnHeaderInf.ItemName))
            {
                return false;
            }

            switch (columnHeaderInf.ItemName)
            {
                case "MEISAI_TN":
                    //明細単価セット

                    //スポットオプション　ガーデニング版の場合、メッセージ表示
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ガーデニング)
                    {
                        // Under the gardening option a column whose MototeiKbn is 0 is refused
                        // with a message before any lock check.
                        if (columnHeaderInf.MototeiKbn == 0)
                        {
                            MessageBox.Show(Win, Message.WE010_012, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }

                    //指定セルの単価項目にロックをかける
                    TANKA_LOCK_RESULT cellRes = LockCellForTankaCheck(targetSpread, new CellRange(i_CellPosition.Row, i_CellPosition.Column, 1, 1));
                    // TANI and CHILD results abort with a message owned by WinMstTanka; every
                    // other result lets the write go ahead.
                    switch (cellRes)
                    {
                        case TANKA_LOCK_RESULT.TANI:
                            MessageBox.Show(WinMstTanka, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        case TANKA_LOCK_RESULT.CHILD:
                            MessageBox.Show(WinMstTanka, string.Format(Message.IE010_053, string.Empty), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        default:
                            break;
                    }

                    // Cast of the active column's MototeiKbn; the two-record branch overrides it
                    // by the row's upper or lower position.
                    baseKbn = (int)columnHeaderInf.MototeiKbn;

                    //見積もり計算フラグ　初期化
                    MitsumoriCalc.IsValueChanged = false;

                    //複数行選択中かどうか
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.カーテン
                        && (targetSpread.SelectedRanges.Count > 1
                            || (targetSpread.SelectedRanges.Count == 1 && targetSpread.SelectedRanges[0].RowCount > 1)))
                    {
                        // Multi-row path, taken only under the curtain option when there is more
                        // than one range or a single range spanning several rows.
                        int setRow = 0;
                        List<int> adjustRows = new List<int>();
                        // Starts with an empty ItemName, so the first MEISAI_TN column met in the
                        // selection fixes the reference MototeiKbn; a later MEISAI_TN column with
                        // another MototeiKbn, e.g. 1 then 2, flags the selection as mixed.
                        DObjMitsumoriColumnHeader colInf = new DObjMitsumoriColumnHeader();
                        bool IsDifferentDccd = false;
                        foreach (CellRange range in targetSpread.SelectedRanges)
                        {
                            for (int i = 0; i < range.ColumnCount; i++)
                            {
                                if (E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.Columns[range.Column + i].Name).ItemName == "MEISAI_TN")
                                {
                                    if (string.IsNullOrEmpty(colInf.ItemName))
                                    {
                                        colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.Columns[range.Column + i].Name);
                                    }
                                    else if (colInf.MototeiKbn != E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.Columns[range.Column + i].Name).MototeiKbn)
                                    {
                                        IsDifferentDccd = true;
                                        // Leaves only the column loop; the check below then stops
                                        // the range loop as well.
                                        break;
                                    }
                                }
                            }

                            if (IsDifferentDccd)
                            {
                                break;
                            }

                            // In ViewType 2 or 3 rows come in pairs and an even row maps to the
                            // odd row after it, so row 4 becomes 5 and row 5 stays 5.
                            if (range.RowCount > 1)
                            {
                                for (int i = 0; i < range.RowCount; i++)
                                {
                                    setRow = range.Row + i;
                                    //商品操作表は指定したCD行
                                    if (ViewModel.ViewType == 2
                                     || ViewModel.ViewType == 3)
                                    {
                                        if (setRow % 2 == 0)
                                        {
                                            setRow = setRow + 1; //明細行取得
                                        }
                                    }

                                    adjustRows.Add(setRow);
                                }
                            }
                            else
                            {
                                setRow = range.Row;
                                //商品操作表は指定したCD行
                                if (ViewModel.ViewType == 2
                                 || ViewModel.ViewType == 3)
                                {
                                    if (setRow % 2 == 0)
                                    {
                                        setRow = setRow + 1; //明細行取得
                                    }
                                }

                                adjustRows.Add(setRow);
                            }
                        }

                        if (IsDifferentDccd)
                        {
                            MessageBox.Show(Win, "単価列が複数選択されています", Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }

                        // Both halves of a pair give the same index, e.g. selecting rows 4 and 5
                        // yields [5, 5], reduced here to [5].
                        int[] arrRow = adjustRows.Distinct().ToArray(); //重複除外

                        // Pairs every main-view entry with every selected row and keeps entries
                        // whose Key equals a row, so each matching entry appears once, in
                        // GetMMainViewAll order.
                        var items = Win.ActivePanel.DataControl.GetMMainViewAll(targetSpread, false, false)
                            .ToList().SelectMany(A => arrRow, (A, B) => new { A, B })
                            .Where(a => a.A.Key == a.B).Select(a => a.A).ToList();

                        VmMeisaiView meisaiView = null;
                        for (int i = 0; i < items.Count; i++)
                        {
                            // The Key of each item is the detail row it was matched from.
                            targetSpread.Rows[items[i].Key].Cells[i_CellPosition.Column].Value = decVal;
                            // The price goes into the active cell's column index on each matched
                            // row, whatever columns the ranges covered; the codes come from
                            // udtInf.
                            meisaiView = items[i].Value;
                            meisaiView.MeisaiKihon.MEISHO_CD = udtInf.MEISHO_CD;
                            meisaiView.MeisaiKihon.TEKIYO_CD = udtInf.TEKIYO_CD;
                            meisaiView.MeisaiKihon.KAMOKU_CD = udtInf.KAMOKU_CD;
                            meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR = TANKAMST_REF_COLOR_OPCD_13;
                        }

                        // Called once after all matched rows are updated rather than per row.
                        rebuildSpreadData();
                    }
                    else if (ViewModel.IsCheckTwoRecord == true || ViewModel.IsCheckTwoRecordWork == true)
                    {
                        //2レコード参照の場合（左スプレッド）
                        VmMeisaiView vmMain = targetSpread.Rows[i_Row].Tag as VmMeisaiView;

                        // Rows whose Tag is not a VmMeisaiView take no price.
                        if (vmMain == null)
                        {
                            //単価設定対象外の行
                            return false;
                        }

                        // Rows of KanriRowType "T" are refused without a message.
                        if (vmMain.KanriRowType == "T")
                        {
                            return false;
                        }

                        // Edaban 0 means the upper record and uses UpperMototeiKbn, aborting when
                        // it is null; any other value uses UnderMototeiKbn.
                        if (vmMain.KanriRowEdaban == 0)
                        {
                            //基底区分取得
                            if (UpperMototeiKbn == null)
                            {
                                return false;
                            }
                            else
                            {
                                baseKbn = (int)UpperMototeiKbn;
                            }
                        }
                        else
                        {
                            baseKbn = (int)UnderMototeiKbn;
                        }

                        //ガーデニングスポットオプション　参考単価色にしない
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ガーデニング)
                        {
                            // Under the gardening option a MototeiKbn that JudgeNotEditMototeiKbn
                            // rejects stops the call before the cell is written.
                            if (JudgeNotEditMototeiKbn(baseKbn))
                            {
                                return false;
                            }
                        }

                        //明細単価のセルのみ処理
                        targetSpread.ActiveCell.Value = decVal;

                        // Outside the curtain option only the cell value changes: no codes, no
                        // colour and no rebuild.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.カーテン)
                        {
                            vmMain.MeisaiKihon.KAMOKU_CD = udtInf.KAMOKU_CD;
                            vmMain.MeisaiKihon.MEISHO_CD = udtInf.MEISHO_CD;
                            vmMain.MeisaiKihon.TEKIYO_CD = udtInf.TEKIYO_CD;
                            vmMain.MeisaiKihon.MEISAI_COMMENT_COLOR = TANKAMST_REF_COLOR_OPCD_13;

                            rebuildSpreadData();
                        }
                    }
                    else
                    {
                        //2レコードでない場合（下部スプレッド）

                        //対象のモデルデータを取得
                        VmSpreadViewBase vmMain = DataControl.GetMainViewByRowIdx(targetSpread, i_Row, true);
                       
                        //左列モデルに対応するrowを検索
                        int rowIdx = targetSpread.Rows.Where(A => ((SpreadBand)A).Tag.Equals(vmMain)).Select(A => A.Index).First();

                        // rowIdx is the first row whose Tag equals the model found for i_Row, so
                        // the price may land on a row other than the active one; First throws if
                        // no row carries that model.
                        targetSpread.Rows[rowIdx].Cells[i_CellPosition.Column].Value = decVal;
                        
                        // The codes and colour go to the Tag of the active row i_Row, which may
                        // differ from rowIdx written above.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.カーテン)
                        {
                            //明細行
                            VmMeisaiView meisaiView = targetSpread.Rows[i_Row].Tag as VmMeisaiView;

                            meisaiView.MeisaiKihon.KAMOKU_CD = udtInf.KAMOKU_CD;
                            meisaiView.MeisaiKihon.MEISHO_CD = udtInf.MEISHO_CD;
                            meisaiView.MeisaiKihon.TEKIYO_CD = udtInf.TEKIYO_CD;
                            meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR = TANKAMST_REF_COLOR_OPCD_13;

                            rebuildSpreadData();
                        }
                    }

                    // The flag was cleared before the write and nothing in this method sets it, so
                    // an undo step is recorded only if the writes set it.
                    if (MitsumoriCalc.IsValueChanged)
                    {
                        PushUndo(true);
                    }

                    // Reached by every branch that wrote a value, so the cursor advances only
                    // after a successful set.
                    setNextRowIdxMeisai(targetSpread, i_CellPosition);
                    return true;
            }

            // Reached when the active column is inputtable but is not MEISAI_TN.
            return false;
        }

        /// <summary>
        /// Row-wide variant: sets the price in the model for every price column of the active
        /// detail row instead of writing cell values, and does not rebuild the spread.
        /// </summary>
        private bool setMeisaiTankaValRow(decimal? decVal)
        {
            bool result = false;

            int i_Row;
            // Matched with Contains against column names, so every column whose name holds this
            // key becomes a target.
            string colKey = "__MEISAI_TN__"; 

            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = Spread;

            if (!IsEnabled || !CanEdit || targetSpread.ActiveCell == null)
            {
                return false;
            }

            // Checked up front for MEISAI_TN in general; the active column's own item is checked
            // again after the header lookup.
            if (!CanInputColumn("MEISAI_TN"))
            {
                return false;
            }

            CellPosition i_CellPosition = targetSpread.ActiveCell.Position;

            i_Row = targetSpread.ActiveCell.Position.Row;

            //targetSpreadの見積明細部分の列項目名にColmunNameが含まれるかで対象列を特定
            var tiraTankaCols = targetSpread.Columns.Where(x => x.Name.Contains(colKey)).ToList();

            //明細行取得
            VmMeisaiView vm = DataControl.GetMeisaiViewMainRow(i_Row, true);

            //明細行でない場合、処理終了
            if (vm == null)
            {
                // A null result means the active row is not a detail row, so nothing is written.
                return false;
            }

            //指定された単価列で作業対象となる単価列を特定
            DObjMitsumoriColumnHeader columnHeaderInf;

            // The active column must itself be a MEISAI_TN column for the switch to proceed, even
            // though all matched columns are written.
            columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.ActiveCell.Position.ColumnName);

            //可否チェック
            if (!CanInputColumn(columnHeaderInf.ItemName))
            {
                return false;
            }

            switch (columnHeaderInf.ItemName)
            {
                case "MEISAI_TN":
                    //明細単価セット

                    //スポットオプション　ガーデニング版の場合、メッセージ表示
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ガーデニング)
                    {
                        // Under the gardening option one matched column with MototeiKbn 0 refuses
                        // the whole row.
                        if (tiraTankaCols.Any(x => E010_MitsumoriCommon.GetColumnHeaderInfo(x.Name).MototeiKbn == 0))
                        {
                            MessageBox.Show(Win, Message.WE010_012, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                    }

                    //指定セルの単価項目にロックをかける
                    TANKA_LOCK_RESULT cellRes = LockCellForTankaCheck(targetSpread, new CellRange(i_CellPosition.Row, i_CellPosition.Column, 1, 1));

                    // Same outcomes as the single-cell handler, but the message is owned by
                    // WinMstGaibuTanka.
                    switch (cellRes)
                    {
                        case TANKA_LOCK_RESULT.TANI:
                            MessageBox.Show(WinMstGaibuTanka, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        case TANKA_LOCK_RESULT.CHILD:
                            MessageBox.Show(WinMstGaibuTanka, string.Format(Message.IE010_053, string.Empty), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        default:
                            break;
                    }

                    // The active column's header is no longer needed; the variable now holds each
                    // target column's header in turn.
                    columnHeaderInf = null;

                    foreach (Column column in tiraTankaCols)
                    {
                        //指定行列の単価項目の明細単価をGetする。
                        columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                        // MototeiKbn selects the detail entry; the old price is kept to see
                        // whether this write changes it.
                        decimal? tIKA_CD = vm.MeisaiDetail[(int)columnHeaderInf.MototeiKbn].MEISAI_TN;

                        vm.MeisaiDetail[(int)columnHeaderInf.MototeiKbn].MEISAI_TN = decVal;

                        // For example an old 1200 and decVal 1500 set result; if every column
                        // already holds 1500, result stays false and no undo step is pushed.
                        if (tIKA_CD != vm.MeisaiDetail[(int)columnHeaderInf.MototeiKbn].MEISAI_TN)
                        {
                            result = true;
                        }
                    }

                    if (result)
                    {
                        PushUndo(true);
                    }

                    // Advances even when no price changed, and the method still returns true.
                    setNextRowIdxMeisai(targetSpread, i_CellPosition);

                    return true;
            }

            // Reached when the active column is inputtable but is not MEISAI_TN.
            return false;
        }

    }
}
