/*
 * Decides whether cells of the estimate spread may be edited and checks the length of text typed
 * or pasted into them. ChkCanInputTanka and ChkCanInputSuryo look at the row's view model in the
 * row Tag and at the column header info, and return false when input is refused. They can also
 * show a dialog. checkInputVal splits a cell's text into lines, then checks the line count and the
 * Shift_JIS byte length of each line against a limit chosen per column. It can trim long lines,
 * and it can record SpreadValidationErrors on the cell. checkInputValRange runs it over a selected
 * range and clears each cell that fails. rebuildTekiyoRange writes TEKIYO column values back into
 * the main row's detail objects and then calls SetSpreadDesign.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// データ表示用SpreadのCell操作の制御
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public bool ChkCanInputTanka(Cell cell, bool isShowMsg)
        {
            // canInput holds the TANI_CD/TANI_NM rule, and checkUchiwake holds the lower-level
            // rule, with checkUchiwakeMsg as its dialog text. Both flags start true, so any column
            // or branch that sets neither flag leaves the cell editable.
            bool canInput = true;
            bool checkUchiwake = true;
            string checkUchiwakeMsg = null;

            // With no rows there is nothing to resolve the cell against, so input is refused at
            // once.
            if (spread.Rows.Count == 0)
            {
                return false;
            }

            // The row's Tag carries its view model, and that model gives the row type and the
            // KanriRowEdaban checked next.
            var view = spread.Rows[cell.Position.Row].Tag as VmSpreadViewBase;

            // タイトル行は常に入力可能
            if (view.KanriRowType == E010_MitsumoriCommon.SHEET_ROW_TYPE.TITLE)
            {
                return true;
            }
            // 行状態
            // 内訳：内訳根行
            // 明細：物件根行
            if (((this.ViewModel.ViewType == 2) && (view.KanriRowEdaban == 0)) ||
                ((this.ViewModel.ViewType == 3) && ((view.KanriRowEdaban == 0) && (UpperMototeiKbn == null))))
            {
                // Root rows skip every check: KanriRowEdaban 0 in ViewType 2, or KanriRowEdaban 0
                // with UpperMototeiKbn null in ViewType 3.
                return true;
            }

            // 明細行が該当する場合は常に入力可能
            UdtIOUchiwakeInf uchiwakeKihon;
            UdtIOUchiwakeDetail uchiwakeDetail;
            VmMeisaiView meisaiView;
            UdtIOMeisaiInf meisaiKihon;
            UdtIOMeisaiDetail meisaiDetail;

            // The header's ItemName chooses the branch below, and its MototeiKbn indexes
            // UchiwakeDetail/MeisaiDetail. An ItemName not listed leaves both flags true, so the
            // method returns true.
            DObjMitsumoriColumnHeader item = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            switch (item.ItemName)
            {
                // 内訳・単価
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_TN:
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_TN_KEISANSHIKI:
                    VmUchiwakeView uchiwakeView = view as VmUchiwakeView;
                    uchiwakeKihon = uchiwakeView.UchiwakeKihon;
                    // The detail is read from this row before the ViewType 3 swap below, so the
                    // TANI check uses this row's detail while the attribute checks use the Kihon
                    // of the swapped row.
                    uchiwakeDetail = uchiwakeView.UchiwakeDetail[item.MototeiKbn.Value];

                    // 詳細表示の入力の場合は枝番0の時、行に属する見積書様式で書き出された最初の単価を表示する
                    if ((ViewModel.ViewType == 3) && uchiwakeView.KanriRowEdaban == 0)
                    {
                        // The row found by GetMainViewByKanriNo for the same KanriNo replaces the
                        // Kihon, and the attribute checks below read that row's Kihon.
                        uchiwakeView = DataControl.GetMainViewByKanriNo(spread, uchiwakeView.KanriNo, true) as VmUchiwakeView;
                        uchiwakeKihon = uchiwakeView.UchiwakeKihon;
                    }

                    // 計算項目
                    if ((uchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == E010_MitsumoriCommon.ATT_KBN.KISAI) ||
                        (uchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == E010_MitsumoriCommon.ATT_KBN.ATO_KISAI) ||
                        (uchiwakeKihon.SHOHIZEI_FLG == true))
                    {
                        // Rows whose attribute is KISAI or ATO_KISAI, or whose SHOHIZEI_FLG is
                        // set, leave with both flags true. They skip the TANI check and count as
                        // editable.
                        break;
                    }
                    // 内訳金入力以外の場合
                    if ((uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN != E010_MitsumoriCommon.INPUT_KIN_UCHI_KBN.INPUT_KIN_UCHI) &&
                        MitsumoriCalc.HasKaiUchiwake(uchiwakeKihon))
                    {
                        // Input is refused when the row's kin-uchi kind is not INPUT_KIN_UCHI and
                        // HasKaiUchiwake reports lower rows. The message names TXT_MEISAI for
                        // TEKIYO rows and TXT_UCHIWAKE for KAKE rows; other kinds set no text.
                        checkUchiwake = false;
                        switch (uchiwakeKihon.UCHIWAKE_SHUBETSU_KBN)
                        {
                            case E010_MitsumoriCommon.UCHIWAKE_KBN.TEKIYO:
                                checkUchiwakeMsg = String.Format(Message.IE010_053, Display.TXT_MEISAI);
                                break;
                            case E010_MitsumoriCommon.UCHIWAKE_KBN.KAKE:
                                checkUchiwakeMsg = String.Format(Message.IE010_053, Display.TXT_UCHIWAKE);
                                break;
                            default:
                                break;
                        }
                    }
                    // When ENV_CAN_INP_WHEN_TANKA_IS_NULL is false, a detail with both TANI_CD and
                    // TANI_NM empty refuses input. When the setting is true, the unit is not
                    // looked at.
                    if (((Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL == false) &&
                          (String.IsNullOrEmpty(uchiwakeDetail.TANI_CD) && String.IsNullOrEmpty(uchiwakeDetail.TANI_NM))))
                    {
                        canInput = false;
                    }
                    break;
                // 明細・単価
                case E010_MitsumoriCommon.ITEM_MEISAI_TN:
                case E010_MitsumoriCommon.ITEM_MEISAI_TN_KEISANSHIKI:
                    meisaiView = view as VmMeisaiView;
                    meisaiKihon = meisaiView.MeisaiKihon;
                    // The meisai branch mirrors the uchiwake branch. The detail comes from this
                    // row, indexed by the column's MototeiKbn, and the Kihon may be replaced by
                    // the main row in ViewType 3.
                    meisaiDetail = meisaiView.MeisaiDetail[item.MototeiKbn.Value];

                    // 詳細表示の入力の場合は枝番0の時、行に属する見積書様式で書き出された最初の単価を表示する
                    if ((ViewModel.ViewType == 3) && meisaiView.KanriRowEdaban == 0)
                    {
                        meisaiView = DataControl.GetMainViewByKanriNo(spread, meisaiView.KanriNo, true) as VmMeisaiView;
                        meisaiKihon = meisaiView.MeisaiKihon;
                    }

                    // 書き出し項目、単価入力不可項目かチェック
                    if ((meisaiKihon.MEISAI_ZOKUSEI_KBN == E010_MitsumoriCommon.ATT_KBN.KISAI) ||
                        (meisaiKihon.MEISAI_ZOKUSEI_KBN == E010_MitsumoriCommon.ATT_KBN.ATO_KISAI))
                    { }
                    else
                    {
                        // 明細金入力の場合
                        switch (meisaiDetail.MEISAI_KIN_UCHI_KBN)
                        {
                            // This switch runs only for rows that are neither KISAI nor ATO_KISAI.
                            // INPUT_KIN_UCHI goes on to the TANI check. NOT_INPUT returns true at
                            // once, skipping the TANI check and any dialog. Any other value
                            // refuses input when HasKaiMeisai is true.
                            case E010_MitsumoriCommon.INPUT_KIN_UCHI_KBN.INPUT_KIN_UCHI:
                                break;
                            case E010_MitsumoriCommon.INPUT_KIN_UCHI_KBN.NOT_INPUT:
                                return true;
                            default:
                                if (MitsumoriCalc.HasKaiMeisai(meisaiKihon))
                                {
                                    checkUchiwake = false;
                                    checkUchiwakeMsg = String.Format(Message.IE010_053, Display.TXT_MEISAI);
                                }
                                break;
                        }
                        // Same unit rule as for uchiwake rows. It is reached for INPUT_KIN_UCHI
                        // and for the default kinds, but not for NOT_INPUT.
                        if (((Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL == false) &&
                            (String.IsNullOrEmpty(meisaiDetail.TANI_CD) && String.IsNullOrEmpty(meisaiDetail.TANI_NM))))
                        {
                            canInput = false;
                        }
                    }
                    break;
            }

            // The checks run even when isShowMsg is false; then the result is returned without a
            // dialog.
            if (isShowMsg)
            {
                // canInput is tested first, so when both flags are false only the IE010_044 dialog
                // appears.
                if (canInput == false)
                {
                    MessageBox.Show(Win, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                if (checkUchiwake == false)
                {
                    // The text shown is checkUchiwakeMsg as chosen by the row kind above.
                    MessageBox.Show(Win, checkUchiwakeMsg, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            // Without dialogs, the cell is editable only when both rules passed.
            return canInput && checkUchiwake;
        }

        /// <summary>
        /// 数量チェック
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="isShowMsg"></param>
        /// <returns></returns>
        public bool ChkCanInputSuryo(Cell cell, bool isShowMsg)
        {
            // An empty spread refuses quantity input, as ChkCanInputTanka does.
            if (spread.Rows.Count == 0)
            {
                return false;
            }

            var view = spread.Rows[cell.Position.Row].Tag;

            // The column header's ItemName picks the check, and its MototeiKbn is passed on to
            // CheckBaisuCalc.
            DObjMitsumoriColumnHeader item = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

            // バイヌキチェック
            string colName = item.ItemName;
            switch (colName)
            {
                // Only the MEISAI_SU column is checked. The row comes from spread.ActiveCell, not
                // from the cell argument, which supplies only the column.
                case "MEISAI_SU":
                    {
                        var meisaiView = spread.Rows[spread.ActiveCell.Position.Row].Tag as VmMeisaiView;
                        var meisaiKihon = meisaiView.MeisaiKihon;
                        var canBaisu = CheckBaisuCalc(meisaiKihon, item.MototeiKbn);
                        // When CheckBaisuCalc refuses, the IE010_076 dialog is shown whatever
                        // isShowMsg is, and input is refused.
                        if (canBaisu == false)
                        {
                            MessageBox.Show(Win, string.Format(Message.IE010_076, Display.TXT_MEISAI), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                    }
                    break;
            }
            // All other columns accept quantity input.
            return true;
        }

        /// <summary>
        /// 入力されたセルの内容のチェック
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <param name="textVal">変更中値</param>
        /// <param name="errSetFlg">エラー追加フラグ</param>
        /// <param name="autoCutIfOver">文字数超過時自動削除フラグ</param>
        /// <returns>エラーの場合はfalse</returns>
        private bool checkInputVal(Cell cell, string textVal, bool errSetFlg, bool autoCutIfOver)
        {
            // Only ViewType MITSUMORI and 1 are validated. Every other view type accepts any text.
            switch (ViewModel.ViewType)
            {
                case E010_MitsumoriCommon.ViewType.MITSUMORI:
                case 1:
                    break;
                default:
                    return true;
            }

            // Limits are counted in Shift_JIS bytes, where ASCII takes 1 byte and full-width
            // characters take 2. A 20-byte limit therefore admits 20 ASCII or 10 full-width
            // characters per line.
            var encording = System.Text.Encoding.GetEncoding("Shift_JIS");
            DObjMitsumoriColumnHeader headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // The live editor text is used only when textVal is empty.
            TextEditElement editorElem = spread.EditElement as TextEditElement;
            int maxLength = 0;

            switch (headerInfo.ItemName)
            {
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_BIKO:
                case E010_MitsumoriCommon.ITEM_MEISAI_BIKO:
                    // BIKO columns allow 20 bytes per line, or 40 bytes when OptionCode is
                    // SYSTEM26.
                    maxLength = 20;
                    // ぼうさいシステムの場合は40バイトとする
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.SYSTEM26)
                    {
                        maxLength = 40;
                    }
                    break;
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_NM:
                case E010_MitsumoriCommon.ITEM_MEISAI_NM:
                    // The name limit comes from BukenSetei.MEISHO_MOJISU_KBN cast to int, and a
                    // value of 0 turns the check off.
                    maxLength = (int)ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                    if (maxLength == 0)
                    {
                        return true;
                    }
                    break;
                case E010_MitsumoriCommon.ITEM_TEKIYO_NM:
                    // TEKIYO names are not checked in ViewType 1. Otherwise TEKIYO_MOJISU_KBN sets
                    // the limit, with 0 meaning no check.
                    if (ViewModel.ViewType == 1)
                    {
                        return true;
                    }
                    maxLength = (int)ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                    if (maxLength == 0)
                    {
                        return true;
                    }
                    break;
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT:
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT_2:
                case E010_MitsumoriCommon.ITEM_MEISAI_COMMENT:
                case E010_MitsumoriCommon.ITEM_MEISAI_COMMENT_2:
                    // Both comment columns for uchiwake and meisai allow 100 bytes per line.
                    maxLength = 100;
                    break;
                case E010_MitsumoriCommon.COL_ID2_UCHI_DALRIVO_BIKO:
                    // DALRIVO_BIKO allows 40 bytes per line.
                    maxLength = 40;
                    break;
                default:
                    // Columns not listed have no length rule.
                    return true;
            }

            // Old errors are cleared only once the column is known to be checked. A cell that now
            // passes, including one with empty text, loses its earlier errors.
            spread[cell.Position].ValidationErrors.Clear();
            string checkVal = null;

            // Text passed in wins over the editor text. If both are empty the cell passes with no
            // errors.
            if (!String.IsNullOrEmpty(textVal))
            {
                checkVal = textVal;
            }
            else
            {
                if (editorElem == null || String.IsNullOrEmpty(editorElem.Text))
                {
                    return true;
                }
                checkVal = editorElem.Text;
            }

            // CRLF is folded to LF before the split, so "ab\r\ncd" becomes ["ab","cd"]. A trailing
            // newline adds an empty last line, and that line counts toward the line limit.
            checkVal = checkVal.Replace("\r\n", "\n");
            var checkMojiList = checkVal.Split(new string[] { "\n" }, StringSplitOptions.None);

            switch (headerInfo.ItemName)
            {
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_BIKO:
                case E010_MitsumoriCommon.ITEM_MEISAI_BIKO:
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT:
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT_2:
                case E010_MitsumoriCommon.ITEM_MEISAI_COMMENT:
                case E010_MitsumoriCommon.ITEM_MEISAI_COMMENT_2:
                case E010_MitsumoriCommon.COL_ID2_UCHI_DALRIVO_BIKO:
                    // The line limit comes from getMaxLineInString for this row and MototeiKbn.
                    // Going over it fails with WE010_007, and neither the trimming nor the byte
                    // checks below are reached.
                    var maxLineInfo = getMaxLineInString(cell.Position.Row, headerInfo.MototeiKbn);
                    if (checkMojiList.Count() > maxLineInfo)
                    {
                        if (errSetFlg)
                        {
                            var errMsg = string.Format(Message.WE010_007, maxLineInfo);
                            spread[cell.Position].ValidationErrors.Add(new SpreadValidationError(
                                 errMsg, new System.Exception(errMsg), -1, -1));
                        }
                        return false;
                    }
                    break;
                case E010_MitsumoriCommon.ITEM_UCHIWAKE_NM:
                case E010_MitsumoriCommon.ITEM_MEISAI_NM:
                    // Name columns allow at most two lines. This failure adds no validation error
                    // even when errSetFlg is true.
                    if (checkMojiList.Count() > 2)
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }

            // 自動切り出しの場合は文字数超過時に文字を切り出す
            if (autoCutIfOver == true)
            {
                // When trimming is on, each line over maxLength bytes is replaced by the first
                // piece SplitString returns for maxLength. The byte loop below then checks the
                // lines again.
                var autoDeleted = false;
                for (int i = 0; i < checkMojiList.Length; i++)
                {
                    if (encording.GetBytes(checkMojiList[i]).Length > maxLength)
                    {
                        var splitList = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(checkMojiList[i], maxLength);
                        if (splitList.Count > 0)
                        {
                            checkMojiList[i] = splitList[0];
                            autoDeleted = true;
                        }
                    }
                }

                if (autoDeleted == true)
                {
                    // The cell is rewritten only when some line changed. The lines are rejoined
                    // with "\n", so any CRLF in the text becomes LF.
                    spread[cell.Position].Text = String.Join("\n", checkMojiList);
                }
            }

            // The first line over maxLength fails the cell and, when errSetFlg is true, adds
            // EE010_002 naming the limit. With maxLength 20, a line of 11 full-width characters is
            // 22 bytes and fails.
            foreach (string checkMoji in checkMojiList)
            {
                if (encording.GetBytes(checkMoji).Length > maxLength)
                {
                    if (errSetFlg)
                    {
                        var errMsg = String.Format(Message.EE010_002, maxLength);
                        spread[cell.Position].ValidationErrors.Add(new SpreadValidationError(
                          errMsg, new System.Exception(errMsg), -1, -1));
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// スプレッド側からの明細テキストボックスに入力されたセルの内容のチェック
        /// </summary>
        /// <param name="textVal">変更中値</param>
        /// <param name="maxBytes">最大バイト数</param>
        /// <returns></returns>
        public bool checkInputValSpreadMeisai(string textVal, int maxBytes)
        {
            // Shift_JIS byte rule as in checkInputVal, with no line-count limit and no cell
            // access. Null or empty text becomes "", which splits into one empty line of 0 bytes
            // and passes.
            var encording = System.Text.Encoding.GetEncoding("Shift_JIS");
            var checkVal = "";
            if (!String.IsNullOrEmpty(textVal))
            {
                checkVal = textVal;
            }
            checkVal = checkVal.Replace("\r\n", "\n");
            var checkMojiList = checkVal.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (string checkMoji in checkMojiList)
            {
                if (encording.GetBytes(checkMoji).Length > maxBytes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 範囲選択分の入力チェック
        /// </summary>
        /// <param name="range">対象範囲</param>
        /// <returns>エラーの場合はfalse</returns>
        private bool checkInputValRange(CellRange range)
        {
            // Same view-type gate as checkInputVal, so other view types accept the whole range.
            switch (ViewModel.ViewType)
            {
                case E010_MitsumoriCommon.ViewType.MITSUMORI:
                case 1:
                    break;
                default:
                    return true;
            }

            // Cell ranges are used as given. Row, Column and All ranges widen to every column,
            // every row, or both, using the spread's counts.
            int iRow = range.Row;
            int iRowCnt = range.RowCount;
            int iCol = range.Column;
            int iColCnt = range.ColumnCount;

            switch (range.RangeType)
            {
                case CellRangeType.Row:
                    iCol = 0;
                    iColCnt = spread.Columns.Count;
                    break;
                case CellRangeType.Column:
                    iRow = 0;
                    iRowCnt = spread.Rows.Count;
                    break;
                case CellRangeType.All:
                    iRow = 0;
                    iRowCnt = spread.Rows.Count;
                    iCol = 0;
                    iColCnt = spread.Columns.Count;
                    break;
            }

            VmSpreadViewBase viewRow = null;
            Cell targetCell = null;
            var result = true;

            for (int rows = iRow; rows < (iRow + iRowCnt); rows++)
            {
                // Spread row indexes are used directly as ViewList positions. Rows whose
                // KanriRowState is NONE are skipped.
                viewRow = ViewList.ElementAt(rows);
                if (viewRow.KanriRowState == E010_MitsumoriCommon.SHEET_ROW_STATE.NONE)
                {
                    continue;
                }
                for (int cols = iCol; cols < (iCol + iColCnt); cols++)
                {
                    // Locked columns are never checked or cleared.
                    if (spread.Columns[cols].Locked == true)
                    {
                        continue;
                    }
                    targetCell = spread.Rows[rows].Cells[cols];
                    // Empty cells are skipped. The check runs with errSetFlg false, so no
                    // validation errors are added, and with autoCutIfOver true, so long lines are
                    // trimmed first. A cell is cleared only when it still fails, for example by
                    // having too many lines.
                    if (targetCell.Value != null && !String.IsNullOrEmpty(targetCell.Value.ToString()))
                    {
                        // エラーの場合は貼付け内容を削除する
                        if (checkInputVal(targetCell, targetCell.Value.ToString(), false, true) == false)
                        {
                            targetCell.Value = null;
                            // The loop keeps going after a failure, so every cell in the range is
                            // checked. The result is false if any cell was cleared.
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 摘要の再設定
        /// </summary>
        /// <param name="range">対象範囲</param>
        private void rebuildTekiyoRange(CellRange range)
        {
            // TEKIYO values are written back only in the MITSUMORI view type.
            if (ViewModel.ViewType != E010_MitsumoriCommon.ViewType.MITSUMORI)
            {
                return;
            }

            // Range widening is the same as in checkInputValRange.
            int iRow = range.Row;
            int iRowCnt = range.RowCount;
            int iCol = range.Column;
            int iColCnt = range.ColumnCount;

            switch (range.RangeType)
            {
                case CellRangeType.Row:
                    iCol = 0;
                    iColCnt = spread.Columns.Count;
                    break;
                case CellRangeType.Column:
                    iRow = 0;
                    iRowCnt = spread.Rows.Count;
                    break;
                case CellRangeType.All:
                    iRow = 0;
                    iRowCnt = spread.Rows.Count;
                    iCol = 0;
                    iColCnt = spread.Columns.Count;
                    break;
            }

            VmSpreadViewBase viewRow = null;
            VmUchiwakeView uchiwakeRow = null;
            VmMeisaiView meisaiRow = null;
            DObjMitsumoriColumnHeader item = null;
            UdtIOUchiwakeDetail uchiwakeDetail = null;
            UdtIOMeisaiDetail meisaiDetail = null;
            var spreadValue = (object)null;
            var tekiyoValue = (string)null;
            // Columns form the outer loop. Only unlocked columns whose ItemName is ITEM_TEKIYO_NM
            // go on to the row loop.
            for (int cols = iCol; cols < (iCol + iColCnt); cols++)
            {
                if (spread.Columns[cols].Locked == true)
                {
                    continue;
                }

                item = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[cols].Name);

                switch (item.ItemName)
                {
                    case E010_MitsumoriCommon.ITEM_TEKIYO_NM:
                        for (int rows = iRow; rows < (iRow + iRowCnt); rows++)
                        {
                            viewRow = ViewList.ElementAt(rows);
                            if (viewRow.KanriRowState == E010_MitsumoriCommon.SHEET_ROW_STATE.NONE)
                            {
                                continue;
                            }
                            // tekiyoValue is reset for each row, so an empty cell passes null to
                            // the rebuild call.
                            tekiyoValue = null;
                            spreadValue = spread.GetCellValue(rows, cols);
                            if (spreadValue != null && !String.IsNullOrEmpty(spreadValue.ToString()))
                            {
                                tekiyoValue = spreadValue.ToString();
                            }
                            // DataKbn picks which kind of main row to fetch for the spread row.
                            // Rows with no main row are skipped. The detail picked by the column's
                            // MototeiKbn is rebuilt with the IsPaste and IsSpreadDataPaste flags,
                            // and RenewViewTekiyoBySingle then updates the view.
                            switch (this.DataKbn)
                            {
                                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                    uchiwakeRow = DataControl.GetUchiwakeViewMainRow(rows, false);
                                    if (uchiwakeRow == null)
                                    {
                                        continue;
                                    }
                                    uchiwakeDetail = uchiwakeRow.UchiwakeDetail[item.MototeiKbn.Value];
                                    MitsumoriCalc.RebuildUchiwakeTekiyo(uchiwakeDetail, tekiyoValue, DataControl.IsPaste, DataControl.IsSpreadDataPaste);

                                    DataControl.RenewViewTekiyoBySingle(uchiwakeDetail);
                                    break;
                                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                    meisaiRow = DataControl.GetMeisaiViewMainRow(rows, false);
                                    if (meisaiRow == null)
                                    {
                                        continue;
                                    }
                                    meisaiDetail = meisaiRow.MeisaiDetail[item.MototeiKbn.Value];
                                    MitsumoriCalc.RebuildMeisaiTekiyo(meisaiDetail, tekiyoValue, DataControl.IsPaste, DataControl.IsSpreadDataPaste);

                                    DataControl.RenewViewTekiyoBySingle(meisaiDetail);
                                    // Only meisai rows get this refresh, and only when the
                                    // window's ViewType is 2. It is keyed by the row's KanriNo.
                                    if (Win.MitViewModel.ViewType == 2)
                                    {
                                        // 詳細リフレッシュ
                                        // 摘要へ貼り付けを行った場合、詳細スプレッドの初期表示のみ、摘要値が反映されない為
                                        // 再描画によりデータバインドを再度行い表示を正常化する(初期表示のみ不具合)
                                        // 検証は、摘要に値がない行(未入力行)を詳細表示し、摘要に値を貼り付けて
                                        // 該当行を摘要表示へ切り替え、再度詳細に切り戻し反映されているか見れば判る
                                        this.RefreshViewData(meisaiRow.KanriNo);
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            // The spread design is reapplied once, after all columns, even when the range held no
            // TEKIYO column.
            this.SetSpreadDesign();
        }
    }
}
