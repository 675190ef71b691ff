/*
 * Moves the panel to a search hit, replaces text in one column of the spreadMeisho grid, and
 * forwards a selection change to a child window. MoveToSearchResultAsync checks whether the hit
 * can be reached, points the shared OyaMeisaiNo state at the hit's parent, and then either selects
 * its tree node (leaving the target in fields) or reloads the grid in place and moves to the row.
 * SelectSearchResultRowAsync finds a hit in the grid's number columns and selects that row.
 * ReplaceColumnValues walks ItemsSource in step with grid rows, rewriting eligible cells one row
 * at a time before a single undo/redo snapshot.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> MoveToSearchResultAsync(UdtMeisaiSearchRet meisaiReault)
        {
            // Set for the whole method and cleared in the outer finally, so every early return,
            // including the message-box returns, restores it.
            ignoreBackgroundSettingView = true;
            try
            {
                if (!IsEnabled || !uchiwakeTree.IsEnabled)
                {
                    return false;
                }

                // The move check runs only for hits with a detail number; a hit that has only
                // UCHIWAKE_NO goes straight to the tree and grid steps.
                if (meisaiReault.MEISAI_NO.HasValue)
                {
                    CAN_MOVE_UCHIWAKE_MEISAI canMove = await CanMoveMeisai(meisaiReault);
                    switch (canMove)
                    {
                        case CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT:
                            MessageBox.Show(Win, Message.IE010_051, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        case CAN_MOVE_UCHIWAKE_MEISAI.DELETED:
                            MessageBox.Show(Win, Message.IE010_052, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        case CAN_MOVE_UCHIWAKE_MEISAI.NG:
                            MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return false;
                    }
                }

                // The previous parent numbers are kept before being overwritten, so the earlier
                // view can still be referred to after the switch.
                oldOyaMeisaiNo = OyaMeisaiNo;
                oldOyaKariMeisaiNo = OyaKariMeisaiNo;
                OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                OyaKariMeisaiNo = null;
                DataControl.ExpandOyaUchiwakeNodes(meisaiReault.UCHIWAKE_NO);
                VmTree<UdtReadBeshiOyaTreeRet> treeNode = DataControl.GetBeshiOyaTreeNode(meisaiReault.UCHIWAKE_NO, null, null, null);
                // When the hit's node is not yet selected, the method selects it and returns true
                // straight away. The row is not located on this path, and the target is left in
                // selectedNo and nextUchiwakeMeisaiNo with isChangingNode set.
                if (!treeNode.IsSelected)
                {
                    selectedNo = meisaiReault.MEISAI_NO;
                    if (meisaiReault.OYA_MEISAI_NO.HasValue)
                    {
                        OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                        OyaKariMeisaiNo = null;
                        // The parent number is locked only when the hit has a parent; a top-level
                        // hit leaves lockOyaMeisaiNo unchanged.
                        lockOyaMeisaiNo = true;
                    }
                    isChangingNode = true;
                    nextUchiwakeMeisaiNo = meisaiReault.MEISAI_NO;
                    treeNode.IsSelected = true;
                    return true;
                }

                // From here the node is already selected, so the grid is reloaded in place rather
                // than through a node change.
                CanMoveMeisaiForCodeCheck = false;
                setMeisaiKaisoKbn();
                if (meisaiReault.OYA_MEISAI_NO.HasValue)
                {
                    // The lookup matches on the hit's OYA_MEISAI_NO. When
                    // nothing matches, the parent number is set directly and the current node is
                    // reloaded instead.
                    UdtIOMeisaiInf oyaMeisai = System.Linq.Enumerable.FirstOrDefault(from x in DataControl.MeisaiData.MeisaiList
                                                                                     where x.MEISAI_NO == meisaiReault.OYA_MEISAI_NO
                                                                                     select x);
                    try
                    {
                        // The high-load state is entered before the awaited load and left in the
                        // finally, so an exception in ShowMeisaiChildAsync or
                        // RenewCurrentNodeAsync still re-enables the screen.
                        // InvalidateRequerySuggested then makes WPF re-evaluate command CanExecute
                        // states.
                        Win.ChangeScreenStateOnHighLoadProc(false);
                        if (oyaMeisai != null)
                        {
                            await ShowMeisaiChildAsync(oyaMeisai);
                        }
                        else
                        {
                            OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                            OyaKariMeisaiNo = null;
                            await RenewCurrentNodeAsync();
                        }
                    }
                    finally
                    {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }
                }
                else
                {
                    rebuildSpreadData();
                    setPanelHeaderValue();
                }

                // The overall result is whether the hit's row could be reached after the reload.
                if (!moveToMeisaiNoRow(meisaiReault.MEISAI_NO))
                {
                    return false;
                }
                return true;
            }
            finally
            {
                ignoreBackgroundSettingView = false;
            }
        }

        private async Task<bool> SelectSearchResultRowAsync(UdtMeisaiSearchRet meisaiReault)
        {
            KSpreadGrid spread = null;
            spread = spreadMeisho;
            // False comes only from an empty grid or a grid without an active cell. A full scan
            // with no match still ends in true.
            if (((GcSpreadGrid)spread).RowCount < 1 || ((GcSpreadGrid)spread).ActiveCell == null)
            {
                return false;
            }

            int i = 0;
            int index = retsuMeisaiNo.Index;
            long? mEISAI_NO = meisaiReault.MEISAI_NO;
            // A hit without MEISAI_NO is matched on the UCHIWAKE_NO column instead. For example,
            // MEISAI_NO null and UCHIWAKE_NO 12 searches retsuUchiwakeNo for 12.
            if (!meisaiReault.MEISAI_NO.HasValue)
            {
                index = retsuUchiwakeNo.Index;
                mEISAI_NO = meisaiReault.UCHIWAKE_NO;
            }
            for (int row = i; row < ((GcSpreadGrid)spread).RowCount; row++)
            {
                // Cells with null Text are skipped before the cast, so an empty cell never matches
                // a hit whose number is also null.
                if (((SpreadGridArea)((GcSpreadGrid)spread).Cells)[row, index].Text != null)
                {
                    long? num = (long?)((SpreadGridArea)((GcSpreadGrid)spread).Cells)[row, index].Value;
                    // Nullable equality: both values must have a value and be equal, or both be
                    // null.
                    if (num.GetValueOrDefault() == mEISAI_NO.GetValueOrDefault() && num.HasValue == mEISAI_NO.HasValue)
                    {
                        // A range of one row at row, with -1 for the column and the column count,
                        // then scrolled so the row's column 1 is in view.
                        CellRange range = new CellRange(row, -1, 1, -1);
                        ((GcSpreadGrid)spread).Select(range, SelectionType.New);
                        ((GcSpreadGrid)spread).ShowCell(row, 1, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Being async void, callers cannot await completion, and an exception here does not reach
        /// the caller.
        /// </summary>
        private async void ReplaceColumnValues(int col, string val1, string val2)
        {
            string searchText = val1;
            string replaceText = val2;
            // row counts ItemsSource entries and is incremented on every path, so it stays aligned
            // with grid row indexes only while ItemsSource order matches grid row order.
            int row = 0;
            GcSpreadGrid grid = spreadMeisho;
            SpreadGridArea cells = (SpreadGridArea)grid.Cells;

            foreach (UdtReadMeisaiAll meisai in grid.ItemsSource)
            {
                bool? fILTER_HIDDEN_FLG = meisai.FILTER_HIDDEN_FLG;
                // A row is processed only when FILTER_HIDDEN_FLG is true and the cell has a value;
                // a null flag counts as false.
                if (!(fILTER_HIDDEN_FLG.GetValueOrDefault() && fILTER_HIDDEN_FLG.HasValue) || cells[row, col].Value == null)
                {
                    row++;
                    continue;
                }
                bool? locked = grid.Columns[col].Locked;
                // The column must have Locked explicitly false; null or true skips the row.
                if (!(locked.HasValue && !locked.Value))
                {
                    row++;
                    continue;
                }
                bool? iS_MEISAI_FLG = meisai.IS_MEISAI_FLG;
                // Only rows whose IS_MEISAI_FLG is true are rewritten.
                if (!(iS_MEISAI_FLG.GetValueOrDefault() && iS_MEISAI_FLG.HasValue))
                {
                    row++;
                    continue;
                }

                string updatedValue = string.Empty;
                meisai.UPDATE_CD = "U";
                updatedValue = updateString(((object)cells[row, col].Value).ToString(), searchText, replaceText);
                decimal numberValue;
                bool isNumber = decimal.TryParse(updatedValue, out numberValue);

                string keisanShikiName = null;
                string valueColumnName = null;
                // The numeric text columns map to a formula column and a numeric value column.
                // Other columns leave both names null and only the text is replaced.
                switch (grid.Columns[col].Name)
                {
                    case "MEISAI_SU_0_STR":
                        keisanShikiName = retsuMeisaiSuKeisanShiki0.Name;
                        valueColumnName = retsuMeisaiSu0.Name;
                        break;
                    case "MEISAI_SU_1_STR":
                        keisanShikiName = retsuKeisanShiki1.Name;
                        valueColumnName = retsuMeisaiSu1.Name;
                        break;
                    case "MEISAI_TN_0_STR":
                        keisanShikiName = retsuMeisaiTNKeisanShiki0.Name;
                        valueColumnName = retsuMeisaiTN0.Name;
                        break;
                    case "MEISAI_TN_1_STR":
                        keisanShikiName = retsuTNMeisaiKeisanShiki1.Name;
                        valueColumnName = retsuMeisaiTN1.Name;
                        break;
                    case "BUGAKARI_0_STR":
                        keisanShikiName = retsuBugakariKeisanshiki.Name;
                        valueColumnName = retsuBugakari0.Name;
                        break;
                    case "KIJUN_TN_STR":
                        keisanShikiName = retsuKijunTNKeisanshiki.Name;
                        valueColumnName = retsuKijunTN.Name;
                        break;
                    case "TEIKA_KG_STR":
                        keisanShikiName = retsuTeikaKgKeisanshiki.Name;
                        valueColumnName = retsuTeikaKg.Name;
                        break;
                }

                if (keisanShikiName != null)
                {
                    // For a mapped column, the row is left unchanged when a formula is present or
                    // the new text does not parse. For example, "12.5" with no formula writes 12.5
                    // to the value column, while "abc" skips the row.
                    if (!string.IsNullOrEmpty(cells[row, keisanShikiName].Value as string) || !isNumber)
                    {
                        row++;
                        continue;
                    }
                    cells[row, valueColumnName].Value = numberValue;
                }

                cells[row, col].Value = updatedValue;
                // The pairing is keyed on the grid's active column, not on col. The _0 and _1 name
                // and summary columns mirror the new text into their counterpart.
                string activeColumnName = grid.ActiveColumn.Name;
                if (activeColumnName == "MEISAI_NM_0")
                {
                    cells[row, retsuMeisaiNm1.Index].Value = updatedValue;
                }
                if (activeColumnName == "MEISAI_NM_1")
                {
                    cells[row, retsuMeisaiNm0.Index].Value = updatedValue;
                }
                if (activeColumnName == "TEKIYO_NM_0")
                {
                    cells[row, retsuTeikyoNm1.Index].Value = updatedValue;
                }
                if (activeColumnName == "TEKIYO_NM_1")
                {
                    cells[row, retsuTekiyoNm0.Index].Value = updatedValue;
                }
                meisai.UPDATE_CD = "U";
                // Each changed row is pushed through the window's update for that column and row
                // before the next row is processed.
                await Win.spreadMeisaiUpdate(spreadMeisho, grid.Columns[col].Name, row);
                row++;
            }

            // The undo/redo step is added once after the loop, not per row.
            await addUndoRedoMeisaiSpread();
        }

        public async Task<bool> InformWinRegistMeisaiGakushu()
        {
            // Both windows may be absent, and in that case nothing is forwarded. The result is
            // true either way.
            if (WinSelectTrokukaisha != null && WinSelectTrokukaisha.WinRegistGakushuMaster != null)
            {
                await WinSelectTrokukaisha.WinRegistGakushuMaster.SelectedRangeChanged();
            }
            return true;
        }
    }
}
