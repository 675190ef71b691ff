/*
 * Pastes copied data into the active estimate panel and picks the path by paste kind: a normal
 * paste while the tree has keyboard focus goes to the tree, and every other call goes to the
 * spread. Before a spread paste it raises paste flags on the panel's data control and calculator.
 * For one system type and option, it also decides from the selection and the clipboard's shape
 * whether the calculator shows its confirmation window. A switch then runs one paste routine, with
 * full recalculations after row inserts. The finally block lowers the same flags and, for detail
 * data in view types 2 and 3, refreshes the view data of the pasted rows.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region "貼付け"

        /// <summary>
        /// 貼付け区分に応じたペースト
        /// </summary>
        /// <param name="kbn">貼付け区分</param>
        public async Task<bool> pasteSpreadTreeKyokuHan(E010_MitsumoriCommon.PASTE_KBN kbn)
        {
            // InitUndo is called before the tree check, so it runs for tree and spread pastes
            // alike.
            ActivePanel.InitUndo();

            // ツリーにフォーカスがある通常ペーストはツリーへ貼付ける
            if (ActivePanel.Tree.IsKeyboardFocusWithin
                && kbn == E010_MitsumoriCommon.PASTE_KBN.NORMAL)
            {
                // The tree result is returned as is, and none of the flag setup or finally cleanup
                // below applies to this path.
                return await this.pasteTree();
            }

            // The flags are set and cleared on this captured panel, so the finally block resets
            // the same object that the try block changed.
            var panel = ActivePanel;
            App app = (App)Application.Current;
            try
            {
                // These flags stay true only while the try block runs; the finally block clears
                // them on every exit, including an exception or the early return false.
                panel.DataControl.IsPasteOrClear = true;
                panel.MitsumoriCalc.IsPasteOrClear = true;
                // Confirmation is on by default. The block below may turn it off only for system
                // type 0 (COMPASS) with option tellador.
                panel.MitsumoriCalc.showConfirmWindow = true;

                if (app.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP && app.OptionCode == ClientConstant.OPT_CODE.tellador)
                {
                    int rowIndex = 0;
                    bool isTargetColumn = false;
                    bool isLastRow = false;
                    List<int> columnList = new List<int>();
                    string clipText = Clipboard.GetText();
                    // Splitting on '\n' can leave a trailing '\r' on the first row, which does not
                    // change the tab count.
                    string separator = "\t";
                    // The column count is the number of tabs in the first row plus one. For
                    // example, "a\tb\tc" gives 3.
                    int clipColumnCount = Regex.Matches(clipText.Split('\n')[0], separator).Count + 1;

                    // With no selected range, none of the column or row checks run and the
                    // confirmation stays on.
                    if (ActivePanel.Spread.SelectedRanges.Count > 0)
                    {
                        // 貼付け対象の列を求める
                        if (ActivePanel.Spread.SelectedRanges[0].ColumnCount == clipColumnCount)
                        {
                            // The widths match, so each clipboard column maps to one column
                            // counted from the active column.
                            for (int col = 0; col < ActivePanel.Spread.SelectedRanges[0].ColumnCount; col++)
                            {
                                columnList.Add(col + ActivePanel.Spread.ActiveColumnIndex);
                            }
                        }
                        else if (ActivePanel.Spread.SelectedRanges[0].ColumnCount > clipColumnCount)
                        {
                            // The list is read only by the loop below to see whether a unit or
                            // remarks column is hit, so only which columns appear matters. For
                            // example, a 6-wide selection with 2 clipboard columns gives
                            // repeatCount 3, and the first pass already adds offsets 0 to 5.
                            int repeatCount = ActivePanel.Spread.SelectedRanges[0].ColumnCount / clipColumnCount;
                            int start = 0;
                            for (int rep = 0; rep < repeatCount; rep++)
                            {
                                for (int col = start; col < ActivePanel.Spread.SelectedRanges[0].ColumnCount; col++)
                                {
                                    columnList.Add(col + ActivePanel.Spread.ActiveColumnIndex);
                                }
                                start += repeatCount;
                            }
                        }
                        else
                        {
                            // The selection is narrower than the clipboard, so columns follow the
                            // clipboard width but stop at the spread's edge. For example, active
                            // column 8, 10 columns and 4 clipboard columns give columns 8 and 9.
                            for (int col = 0; col < clipColumnCount; col++)
                            {
                                if (col + ActivePanel.Spread.ActiveColumnIndex >= ActivePanel.Spread.ColumnCount)
                                {
                                    break;
                                }
                                columnList.Add(col + ActivePanel.Spread.ActiveColumnIndex);
                            }
                        }

                        // 単位・備考列が含まれるか
                        foreach (int col in columnList)
                        {
                            // The header info is looked up by the spread column's Name, and its
                            // ItemName is checked against the three unit and remarks item names.
                            DObjMitsumoriColumnHeader colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(ActivePanel.Spread.Columns[col].Name);
                            string itemName = colInfo.ItemName;
                            if (itemName == "TANI_NM" || itemName == "MEISAI_BIKO" || itemName == "UCHIWAKE_BIKO")
                            {
                                isTargetColumn = true;
                            }
                            if (isTargetColumn)
                            {
                                break;
                            }
                        }

                        // 最終行への貼付けか
                        int? viewType = panel.ViewModel.ViewType;
                        // In view types 2 and 3 a one- or two-row selection counts as the last row
                        // when the active row is one of the last two. With 20 rows, that is rows
                        // 18 and 19.
                        if (viewType == 2 || viewType == 3)
                        {
                            if (ActivePanel.Spread.SelectedRanges[0].RowCount == 1
                                || ActivePanel.Spread.SelectedRanges[0].RowCount == 2)
                            {
                                rowIndex = ActivePanel.Spread.ActiveRowIndex;
                                if (rowIndex == ActivePanel.Spread.RowCount - 1
                                    || rowIndex == ActivePanel.Spread.RowCount - 2)
                                {
                                    isLastRow = true;
                                }
                            }
                        }
                        else if (ActivePanel.Spread.SelectedRanges[0].RowCount == 1)
                        {
                            // In other views, only a single-row selection on the very last row
                            // counts.
                            rowIndex = ActivePanel.Spread.ActiveRowIndex;
                            if (rowIndex == ActivePanel.Spread.RowCount - 1)
                            {
                                isLastRow = true;
                            }
                        }

                        // Together with the branch below, the confirmation stays on only when a
                        // unit or remarks column is pasted above the last row. In every other case
                        // it is switched off and isExecConfirm is set.
                        if (isLastRow && isTargetColumn)
                        {
                            panel.MitsumoriCalc.showConfirmWindow = false;
                            panel.MitsumoriCalc.isExecConfirm = true;
                        }
                        else if (!isTargetColumn)
                        {
                            panel.MitsumoriCalc.showConfirmWindow = false;
                            panel.MitsumoriCalc.isExecConfirm = true;
                        }
                    }
                }

                // The reserve list is cleared before the paste and again in finally, so entries
                // gathered during one paste do not carry into the next.
                panel.DataControl.CustomReserveList.Clear();
                panel.DataControl.IsPaste = true;
                panel.DataControl.IsSpreadDataPaste = false;

                switch (kbn)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.NORMAL:
                        // With option brateno the unit-price edit step runs before the normal
                        // paste.
                        if (app.OptionCode == ClientConstant.OPT_CODE.brateno)
                        {
                            // This step runs before pasteSpreadNormal, so its changes are already
                            // in place when the normal paste runs.
                            this.tankaEditPaste_OPCD13();
                        }
                        // The three steps are awaited in sequence, and each one starts only after
                        // the previous one finishes.
                        await this.pasteSpreadNormal();
                        await this.KakeritsuCdPaste();
                        await this.yotoSekoNmPaste();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_ONLY:
                        /// 行貼付けが可能か
                        if (!this.CanPasteRow())
                        {
                            MessageBox.Show(this, Message.IE010_007, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            // Returning here still runs the finally block, so the flags are reset
                            // even though nothing was pasted.
                            return false;
                        }
                        await this.pasteSpreadNormal();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_MINUS:
                        // IsMinusCopy is set before the shared normal paste, so that paste runs
                        // with the flag already on.
                        panel.IsMinusCopy = true;
                        await this.pasteSpreadNormal();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_REPEAT:
                        await this.pasteSpreadRepeat();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_PREVIOUS_INS:
                        // Only the insert kinds follow the paste with the three whole-sheet
                        // recalculations.
                        await this.pasteRowPrevInsert(false);
                        panel.MitsumoriCalc.ShohizeiKeisanAll();
                        panel.MitsumoriCalc.GenbaKanriKeisanAll();
                        panel.MitsumoriCalc.ShokeihiKeisanAll();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_CURRENT_INS:
                        await this.pasteRowCurrentInsert();
                        panel.MitsumoriCalc.ShohizeiKeisanAll();
                        panel.MitsumoriCalc.GenbaKanriKeisanAll();
                        panel.MitsumoriCalc.ShokeihiKeisanAll();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.ROW_UPPER:
                        // This takes the same call and argument as ROW_PREVIOUS_INS.
                        await this.pasteRowPrevInsert(false);
                        panel.MitsumoriCalc.ShohizeiKeisanAll();
                        panel.MitsumoriCalc.GenbaKanriKeisanAll();
                        panel.MitsumoriCalc.ShokeihiKeisanAll();
                        break;

                    case E010_MitsumoriCommon.PASTE_KBN.CELL_UPPER:
                        // The target is the active cell's row and column, not the selected range.
                        int row = panel.Spread.ActiveCell.Position.Row;
                        int column = panel.Spread.ActiveCell.Position.Column;
                        await this.pasteCellUpperAction(row, column);
                        break;

                    // Unlisted kinds paste nothing, but they still pass through finally and return
                    // true.
                    default:
                        break;
                }
            }
            finally
            {
                panel.DataControl.IsPasteOrClear = false;
                panel.MitsumoriCalc.IsPasteOrClear = false;
                // The confirmation ends false, not at the true default set before the paste.
                panel.MitsumoriCalc.showConfirmWindow = false;
                panel.DataControl.CustomReserveList.Clear();
                panel.DataControl.IsPaste = false;

                // 貼付けた明細行の表示を更新する
                if (app.SystemType == 0
                    && app.OptionCode == ClientConstant.OPT_CODE.tellador
                    && ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    int? viewType = ActivePanel.ViewModel.ViewType;
                    if (viewType == 2 || viewType == 3)
                    {
                        // kanriNo carries the previous row's KanriNo, so consecutive rows with the
                        // same KanriNo refresh once. For example, rows with KanriNo 5, 5 and 7
                        // refresh 5 and then 7. The value carries across ranges.
                        long? kanriNo = 0L;
                        foreach (CellRange range in ActivePanel.Spread.SelectedRanges)
                        {
                            for (int i = 0; i < range.RowCount; i++)
                            {
                                // Each selected row is mapped to its main detail row view before
                                // its KanriNo is compared.
                                VmMeisaiView vmMeisai = ActivePanel.DataControl.GetMeisaiViewMainRow(range.Row + i, true);
                                if (kanriNo != vmMeisai.KanriNo)
                                {
                                    ActivePanel.RefreshViewData(vmMeisai.KanriNo);
                                }
                                kanriNo = vmMeisai.KanriNo;
                            }
                        }
                    }
                }
            }

            // Every spread paste that finishes returns true; only the ROW_ONLY rejection returns
            // false.
            return true;
        }

        #endregion
    }
}
