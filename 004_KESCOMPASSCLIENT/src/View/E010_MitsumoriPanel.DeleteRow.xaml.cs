/*
 * Handles three user actions on the panel's spreads: deleting rows, checking a copy or cut before
 * it fills the copy buffer, and deleting selected rows from spreadMeisho with undo/redo records.
 * deleteRow gathers the affected rows from the current selection and passes them to
 * DataControl.DelRowOnSpread. It keeps RowSelectingFlg raised only while rows are removed, then
 * refreshes the screen. CopyAsync rejects mixed or unsupported selections with a message box
 * before awaiting setCopyBuffer. deleteTibanRow brackets its removals with
 * checkUndoRedoMidMeisaiSpread and addUndoRedoMeisaiSpread, so a batch of deletions is recorded
 * after the fact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using System.Windows.Data;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region === 削除処理 ===

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        public async void deleteRow(ROW_DELETE_MODE mode)
        {
            // When ShoriMode is GYOUSHABETSU, no branch runs and the method does nothing.
            if (ShoriMode != SHORI_MODE.GYOUSHABETSU)
            {
                // This turns true when any selected range is a whole-row range; it decides whether
                // rows come from the row selection or from the active cell range.
                bool isNotOneRow = false;
                switch (mode)
                {
                    // CHILD and CURRENT share one path, and the mode itself is handed to
                    // DelRowOnSpread.
                    case ROW_DELETE_MODE.CHILD:
                    case ROW_DELETE_MODE.CURRENT:
                        // 一括選択されているかチェックするために
                        // このモードでは、事前に選択している前提なので、spread.SelectedRangesを使う
                        var tmpRweArr = spread.SelectedRanges;
                        // For example, a selection holding one cell range and one row range gives
                        // true.
                        isNotOneRow = tmpRweArr.Where((a) => a.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.RowRange).Any();

                        // The last selected range is kept in NewRowRange, so the spread must have
                        // at least one selected range here.
                        NewRowRange = spread.SelectedRanges[spread.SelectedRanges.Count - 1];

                        // 選択セルの行一覧を取得
                        IEnumerable<VmUchiwakeView> views;
                        if (isNotOneRow)
                        {
                            views = GetSelectedUchiwakeView();
                        }
                        else
                        {
                            // With no row range selected, only a plain cell range goes on; any
                            // other range type leaves the switch with nothing deleted and no
                            // refresh.
                            if (NewRowRange.RangeType != CellRangeType.CellRange)
                                break;
                            views = DataControl.GetUMainViewByActiveCellRange(spread, false);
                        }

                        try
                        {
                            // The finally lowers the flag even if the deletion throws, so it
                            // cannot stay raised.
                            RowSelectingFlg = true;
                            DataControl.DelRowOnSpread(mode, views);
                        }
                        finally
                        {
                            RowSelectingFlg = false;
                        }

                        // The refresh runs only after the rows are deleted; the finally below
                        // releases the block even when the refresh fails.
                        Win.ChangeScreenStateOnHighLoadProc(false); // 高負荷処理(削除処理)開始のため、画面をブロックします。
                        try
                        {
                            ClientConstant.OPT_CODE option = ((App)Application.Current).OptionCode;
                            // Option code garretia selects the _OP5 refresh, and every other
                            // option code uses RenewCurrentNodeAsync; both receive CurrentNode.
                            if (option == ClientConstant.OPT_CODE.garretia)
                            {
                                await RenewCurrentNodeAsync_OP5(CurrentNode);
                            }
                            else
                            {
                                await RenewCurrentNodeAsync(CurrentNode);
                            }
                        }
                        finally
                        {
                            Win.ChangeScreenStateOnHighLoadProc(true); // 高負荷処理終了のため、画面ブロック解除
                            selectRowRange();  // 削除の時はRowRangeになるのでセルレンジを行レンジに選択しなおす。
                                               // カーソルキーの上下を行にした影響で画面上のレンジは行になってしまうため、機番選択時にフォーカスを
                                               // 行が選択された状態に直す必要あり

                            CommandManager.InvalidateRequerySuggested();  // ボタンを使用可にする
                        }
                        break;

                    // FLAG works on VmMeisaiView rows rather than VmUchiwakeView. Unlike CHILD and
                    // CURRENT, it neither blocks the screen nor awaits a node refresh; it
                    // reapplies the spread design instead.
                    case ROW_DELETE_MODE.FLAG:
                        // 一括選択されているかチェックするために
                        // このモードでは、事前に選択している前提なので、spread.SelectedRangesを使う
                        var tmpMeisaiRangeArr = spread.SelectedRanges;
                        isNotOneRow = tmpMeisaiRangeArr.Where((a) => a.RangeType == CellRangeType.RowRange).Any();

                        NewRowRange = spread.SelectedRanges[spread.SelectedRanges.Count - 1];

                        // 選択セルの行一覧を取得
                        IEnumerable<VmMeisaiView> meisaiViews;
                        if (isNotOneRow)
                        {
                            meisaiViews = GetSelectedMeisaiView();
                        }
                        else
                        {
                            // As in the branch above, a selection with no row range that is not a
                            // plain cell range ends here with nothing deleted.
                            if (NewRowRange.RangeType != CellRangeType.CellRange)
                                break;

                            meisaiViews = DataControl.GetMMainViewByActiveCellRange(spread, false);
                        }

                        try
                        {
                            RowSelectingFlg = true;
                            DataControl.DelRowOnSpread(meisaiViews, false);
                        }
                        finally
                        {
                            RowSelectingFlg = false;
                        }

                        // The design is applied first, then pattern groups GRP_1 and GRP_2 in that
                        // order.
                        SetSpreadDesign();      // スプレッドデザイン設定
                        setPatternGroup(PATTERN.GRP_1);
                        setPatternGroup(PATTERN.GRP_2);

                        // 削除の時はRowRangeになるのでセルレンジを行レンジに選択しなおす。
                        selectRowRange();
                        break;

                    default:
                        break;              // ここには来ない。
                }
            }
        }

        #endregion

        #region === コピー・貼付・切取 ===

        /// <summary>
        /// コピー、切り取り、貼り付け処理
        /// </summary>
        /// <param name="copyKbn"></param>
        /// <returns></returns>
        public async Task<bool> CopyAsync(COPY_KBN copyKbn)
        {
            // Win records the whole selection and its first range before any check, so they are
            // kept even when validation later returns false; index 0 needs at least one selected
            // range.
            Win.selectedScope_Range = spread.SelectedRanges;
            Win.selectedScope = spread.SelectedRanges[0];

            // The panel is made focusable, then focus goes back to whichever of the tree or the
            // spread targetControl matches; if it matches neither, focus is left alone.
            Focusable = true;

            // フォーカス設定
            if (targetControl != null)
            {
                if (uchiwakeTree.Equals(targetControl))
                {
                    uchiwakeTree.Focus();
                }
                else if (spread.Equals(targetControl))
                {
                    spread.Focus();
                }
            }
            // All validation runs only when the spread holds keyboard focus; otherwise every check
            // is skipped and setCopyBuffer is called directly.
            if (spread.IsKeyboardFocusWithin)
            {
                // With several ranges, all must share one RangeType and none may be a column
                // range. For example, a row range followed by a cell range fails at the second
                // range with IE010_006. A single range skips this loop.
                if (spread.SelectedRanges.Count > 1)
                {
                    GrapeCity.Windows.SpreadGrid.CellRange before = null;
                    foreach (GrapeCity.Windows.SpreadGrid.CellRange cr in spread.SelectedRanges)
                    {
                        // 異なるタイプのセル範囲が選択されている場合、エラーを返す
                        if (before != null && before.RangeType != cr.RangeType)
                        {
                            System.Windows.MessageBox.Show(
                                this.Win, 
                                Resource.Message.IE010_006
                                , Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                        // before is updated ahead of the column check, so a column range is
                        // rejected on whichever iteration it appears.
                        before = cr;

                        // 列選択が含まれる場合、エラーを返す
                        if (cr.RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.ColumnRange)
                        {
                            System.Windows.MessageBox.Show(
                                this.Win, 
                                Resource.Message.IE010_004
                                , Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                    }
                }

                // Once the spread has focus, only COPY and CUT can reach setCopyBuffer; any other
                // value returns false.
                switch (copyKbn)
                {
                    case COPY_KBN.COPY:
                        // 同時に複数の行を選択したとき、その選択範囲に行が含まれていたら、エラーメッセージ
                        if (spread.SelectedRanges[0].RangeType == CellRangeType.RowRange && isInInputRow(spread.SelectedRanges))
                        {
                            System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_032, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return false;
                        }
                        break;

                    case COPY_KBN.CUT:
                        // 同時に複数の行を選択したとき、その選択範囲に行が含まれていたら、エラーメッセージ
                        if (spread.SelectedRanges[0].RangeType == CellRangeType.RowRange )
                        {
                            if(isInInputRow(spread.SelectedRanges))
                            {
                                System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_032, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return false;
                            }
                            break;
                        }
                        //数量×単価ロック対応
                        foreach (GrapeCity.Windows.SpreadGrid.CellRange cr in spread.SelectedRanges)
                        {
                            // 単価切取チェック
                            if (isCutColumnOnly(cr) == false)
                            {
                                // Each range must pass isCutColumnOnly and then
                                // LockCellForTankaCheck. The first range that fails ends the cut
                                // with its own message.
                                System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_005, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return false;
                            }

                            TANKA_LOCK_RESULT lockTanka;
                            lockTanka = LockCellForTankaCheck(spread, cr);                   // 切取貼付：切り取り前チェック
                            // TANI and CHILD each stop the cut with a distinct message; any other
                            // result moves on to the next range.
                            switch (lockTanka)
                            {
                                case TANKA_LOCK_RESULT.TANI:
                                    System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_055, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return false;
                                case TANKA_LOCK_RESULT.CHILD:
                                    System.Windows.MessageBox.Show(this.Win, Resource.Message.IE010_056, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return false;
                                default:
                                    break;
                            }
                        }
                        break;

                    default:
                        return false;
                }
            }

            // setCopyBuffer's result becomes the method's result. It is reached only when no check
            // above returned false.
            return await setCopyBuffer(copyKbn);
        }
        #endregion

        #region === 明細行削除 ===
        /// <summary>
        /// 明細スプレッドの選択行削除
        /// </summary>
        public async void deleteTibanRow()
        {
            // Without a selection, nothing is deleted and no undo/redo step is added.
            if (spreadMeisho.SelectedRanges.Count > 0)
            {
                // A set, so a row covered by overlapping ranges is collected once.
                HashSet<int> rowIndexes = new HashSet<int>();

                // This is awaited before any row is collected or removed.
                await checkUndoRedoMidMeisaiSpread();

                // 選択範囲から表示されている行の番号を集める
                foreach (GrapeCity.Windows.SpreadGrid.CellRange range in spreadMeisho.SelectedRanges)
                {
                    int startRow = 0;
                    int rowCount = 0;
                    // With no SelectedItems, a RowCount below 1 means every row and a negative Row
                    // means row 0. For example, Row -1 and RowCount 0 on a five-row spread give
                    // rows 0 to 4.
                    if (spreadMeisho.SelectedItems.Count == 0)
                    {
                        if (range.RowCount < 1)
                        {
                            rowCount = spreadMeisho.RowCount;
                        }
                        else
                        {
                            rowCount = range.RowCount;
                        }

                        if (range.Row < 0)
                        {
                            startRow = 0;
                        }
                        else
                        {
                            startRow = range.Row;
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            // Hidden rows are skipped, so only visible rows are deleted.
                            if (spreadMeisho.Rows[i + startRow].IsVisible)
                            {
                                rowIndexes.Add(i + startRow);
                            }
                        }
                    }
                    else
                    {
                        // With SelectedItems present, range.Row and RowCount are used without
                        // adjustment.
                        for (int i = 0; i < range.RowCount; i++)
                        {
                            if (spreadMeisho.Rows[i + range.Row].IsVisible)
                            {
                                rowIndexes.Add(i + range.Row);
                            }
                        }
                    }
                }

                // The row indexes collected from the spread are used as positions in this snapshot
                // of the default view, so row i maps to the i-th item of the view.
                ICollectionView view = CollectionViewSource.GetDefaultView(spreadMeisho.ItemsSource);
                List<UdtReadMeisaiAll> meisaiList = view.Cast<UdtReadMeisaiAll>().ToList();
                ObservableCollection<UdtReadMeisaiAll> meisaiCollection = new ObservableCollection<UdtReadMeisaiAll>(meisaiList);

                // 下の行から削除する
                foreach (int rowIndex in rowIndexes.OrderByDescending(p => p))
                {
                    // Rows without a MEISAI_NO are neither removed nor recorded.
                    if (meisaiCollection.ElementAt(rowIndex).MEISAI_NO.HasValue)
                    {
                        // A deep copy marked UPDATE_CD "D" goes to deleteMeisaiAllList, while the
                        // original item is removed from spreadMeisaiDb.
                        UdtReadMeisaiAll deleteMeisai = CommonUtility.DeepCopy<UdtReadMeisaiAll>(meisaiCollection.ElementAt(rowIndex));
                        deleteMeisai.UPDATE_CD = "D";
                        meisaiUndoRedo.deleteMeisaiAllList.Add(deleteMeisai);
                        spreadMeisho.Rows.Remove(rowIndex, 1);
                        meisaiUndoRedo.spreadMeisaiDb.Remove(meisaiCollection.ElementAt(rowIndex));
                    }
                }

                // One undo/redo step is added after all removals, not one per row.
                await addUndoRedoMeisaiSpread();
            }
        }

        #endregion
    }
}
