/*
 * Keeps the rows of the estimate spread grid in step with their view objects when the grid's row
 * collection is sorted, added to or moved. Each row's Tag is bound to its item from UchiwakeView,
 * MeisaiView or ViewList, depending on DataKbn, and row numbering, borders and styles are then
 * reapplied. During an asynchronous detail load, added rows are styled one batch at a time, and
 * the batch that reaches the end of MeisaiView finishes the load by restoring page breaks, drag
 * mode, headers and commands. Moves go through dragRowAsync before the vertical totals are
 * recomputed, and setSagakuFormura writes difference, rate and per-tsubo formulas between a pair
 * of adjacent rows.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GC_CLIENT_CUSTOM;
using Microsoft.VisualBasic;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ボーダーカラー
        /// </summary>
        private const string BORDER_COLOR = "#FF688CAF";

        /// <summary>
        /// 坪単価列
        /// </summary>
        private const int ELLEZA_COL_TSUBO_TN_NUMBER = 15;

        /// <summary>
        /// 坪単価計算式
        /// </summary>
        private const string TSUBO_TN_KEISANSHIKI = "ROUND({0}{1} / {2}, 0)";
        /// <summary>
        /// Set to true in this file only at the end of an asynchronous detail load, just before
        /// SetStatusKaiPage is called.
        /// </summary>
        private bool canSetStatusKaiPage { get; set; }

        /// <summary>
        /// スプレッドパネルの行が追加された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Both sg (the sender) and this.spread are used below; the sort branch loops over
            // this.spread.RowCount but writes the Tags through sg.Rows.
            KSpreadGrid sg = sender as KSpreadGrid;
            int rowIdx = 0;

            // Only Sort, Add and Move are handled; any other action leaves the grid untouched.
            switch (e.Action)
            {
                case CollectionChangedAction.Sort:
                    if (sg.Rows.Count == 0)
                    {
                        return;
                    }

                    // Row headers are trusted only while sorting is enabled and a sort is actually
                    // applied; otherwise the rows are taken to be in source order.
                    if (sg.CanUserSortColumns && sg.SortDescriptions.Any())
                    {
                        foreach (int i in Enumerable.Range(0, this.spread.RowCount))
                        {
                            string strRowNo = this.spread.RowHeader[i, 0].Text;
                            if (strRowNo == null)
                            {
                                continue;
                            }

                            // The row header still shows the number the row had before sorting.
                            // For details it is mapped back to its view item by the view type's
                            // numbering, and the Tag is rebound to it. A header that is not a whole
                            // number throws here; rows with no header text are skipped.
                            int idx = int.Parse(strRowNo) - 1;

                            switch (this.DataKbn)
                            {
                                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                    sg.Rows[i].Tag = this.UchiwakeView[idx];
                                    break;

                                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                    // getMeisaiViewIndex expects the 1-based display number, so
                                    // the 0-based idx is passed back as idx + 1.
                                    sg.Rows[i].Tag = this.MeisaiView[this.getMeisaiViewIndex(idx + 1)];
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With no sort applied, the n-th item of ItemsSource belongs to grid row
                        // n, so Tags are rebound positionally from row 0.
                        rowIdx = 0;
                        foreach (var o in sg.ItemsSource)
                        {
                            sg.Rows[rowIdx].Tag = o;
                            rowIdx++;
                        }
                    }

                    // Styles are reapplied only after every Tag has been rebound to its new row.
                    this.setSpreadStyle();
                    break;
                case CollectionChangedAction.Add:
                    // Asynchronous detail loading appends rows in batches; this branch styles each
                    // row of the batch and returns without running the normal add handling below.
                    if ((this.DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI) && IsAsyncReadProcessing())
                    {
                        // The border color is parsed once per batch, not once per row.
                        Color borderColor = (Color)ColorConverter.ConvertFromString(BORDER_COLOR);
                        for (rowIdx = e.NewStartingIndex; rowIdx < (e.NewStartingIndex + e.Count); rowIdx++)
                        {
                            // In this path a grid row index is the same as its MeisaiView index,
                            // so rows must arrive in MeisaiView order.
                            VmMeisaiView meisai = this.MeisaiView[rowIdx];
                            sg.Rows[rowIdx].Tag = meisai;
                            switch (this.ViewModel.ViewType)
                            {
                                // ViewType 0 numbers every row rowIdx + 1 and boxes it with a thin
                                // border on all sides.
                                case 0:
                                    sg.RowHeader[rowIdx, 0].Text = (rowIdx + 1).ToString();
                                    sg.SetBorder(new CellRange(rowIdx, 0, 1, sg.ColumnCount), new BorderLine(borderColor, BorderLineStyle.Thin), SetBorderOptions.All);
                                    break;
                                case 1:
                                    if (meisai.KanriRowType != CommonConstant.KANRIROWTYPE.TWORK.GetCodeString())
                                    {
                                        // TWORK rows get no number and are not counted. For row
                                        // types [data, TWORK, data], the row at index 2 finds one
                                        // non-TWORK row before it and gets number 2.
                                        int no = 1;
                                        for (int i = 0; i < rowIdx; i++)
                                        {
                                            if (this.MeisaiView[i].KanriRowType != CommonConstant.KANRIROWTYPE.TWORK.GetCodeString())
                                            {
                                                no = no + 1;
                                            }
                                        }

                                        sg.RowHeader[rowIdx, 0].Text = no.ToString();
                                    }

                                    // An MROW row draws a double bottom border on the row above
                                    // it, separating it from the preceding group.
                                    if (meisai.KanriRowType == CommonConstant.KANRIROWTYPE.MROW.GetCodeString())
                                    {
                                        sg.SetBorder(new CellRange(rowIdx - 1, 0, 1, sg.ColumnCount), new BorderLine(Colors.Gray, BorderLineStyle.Double), SetBorderOptions.Bottom);
                                    }

                                    break;
                                case 2:
                                case 3:
                                    // In ViewTypes 2 and 3 rows come in pairs and only the second
                                    // (odd) row is numbered and given a double bottom border:
                                    // index 1 shows 1, index 3 shows 2, index 5 shows 3.
                                    if (rowIdx % 2 == 1)
                                    {
                                        sg.RowHeader[rowIdx, 0].Text = ((rowIdx / 2) + 1).ToString();
                                        sg.SetBorder(new CellRange(rowIdx, 0, 1, sg.ColumnCount), new BorderLine(Colors.Gray, BorderLineStyle.Double), SetBorderOptions.Bottom);
                                    }

                                    break;
                            }

                            // Per-row layout; settingRow is skipped when the whole grid is locked.
                            this.RowHeightAdjust(rowIdx);
                            if (!sg.Locked)
                            {
                                this.settingRow(rowIdx, getLockColForKei(sg));
                            }
                            this.setKingakuCellAlign(rowIdx);
                            this.setKeisanShikiFontWeight(rowIdx);
                            SetRowColor(rowIdx);
                        }

                        if (this.DoRowAppendWaitSync)
                        {
                            // Finishing steps run once, for the batch whose end reaches the last
                            // MeisaiView item; with 300 items, a batch starting at 200 with 100
                            // rows ends at 300 and triggers them.
                            if ((e.NewStartingIndex + e.Count) == this.MeisaiView.Count)
                            {
                                this.DoRowAppendWaitSync = false;
                                this.resetNewRow(false);
                                if (this.ViewModel.ViewType == 1)
                                {
                                    // The closing double border goes on the last row, or one row
                                    // above it when the panel is editable and neither filtering
                                    // nor sorting is enabled.
                                    rowIdx = sg.RowCount - 1;

                                    if (this.CanEdit && !this.spread.CanUserFilterColumns && !this.spread.CanUserSortColumns)
                                    {
                                        rowIdx--;
                                    }

                                    sg.SetBorder(new CellRange(rowIdx, 0, 1, sg.ColumnCount), new BorderLine(Colors.Gray, BorderLineStyle.Double), SetBorderOptions.Bottom);
                                }

                                // Page-break dashes are read before the page status and page
                                // borders that follow are set.
                                this.getDashedKaiPage();

                                canSetStatusKaiPage = true;
                                SetStatusKaiPage(spread);
                                setBorderKaiPage();

                                // The full-grid style pass replaces the per-row styling done while
                                // batches were arriving.
                                setSpreadStyleMeisai(sg.Rows.AsEnumerable(), null);

                                rowDragModoOn();

                                Win.ResetAllPanelAsyncViewAfterAsync();

                                changeHeaderEnable(true);
                                CommandManager.InvalidateRequerySuggested();

                                refreshContextMenuAbility();

                                // A pending jump to a detail row for a code check is done once the
                                // grid is complete, then cleared so it does not repeat.
                                if (this.CanMoveMeisaiForCodeCheck)
                                {
                                    this.moveToMeisaiNoRow(this.MoveMeisaiCodeCheck.MEISAI_NO);
                                    this.CanMoveMeisaiForCodeCheck = false;
                                }
                            }
                        }

                        return;
                    }

                    if (this.spread.Rows.Count == 0)
                    {
                        return;
                    }

                    // ViewList is indexed by position so that only the items at the newly added
                    // positions, NewStartingIndex up to but not including NewStartingIndex +
                    // Count, are bound in order to the new rows.
                    var data = this.ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                    var arrayViewTmpData = data.Where(A => A.Key >= e.NewStartingIndex && A.Key < (e.NewStartingIndex + e.Count))
                                                   .OrderBy(A => A.Key)
                                                   .Select(A => A.Value)
                                                   .ToArray();
                    rowIdx = e.NewStartingIndex;
                    foreach (var o in arrayViewTmpData)
                    {
                        sg.Rows[rowIdx].Tag = o;
                        rowIdx++;
                    }

                    // While row-add handling is suspended, Tags are still bound but no styling or
                    // formulas are applied.
                    if (this.IsSuspendRowAddAction)
                    {
                        break;
                    }

                    // Only the first added row, at NewStartingIndex, gets height, lock, alignment,
                    // font and color settings here.
                    this.RowHeightAdjust(e.NewStartingIndex);
                    if (!sg.Locked)
                    {
                        var lockCol = this.getLockColForKei(sg);
                        this.settingRow(e.NewStartingIndex, lockCol);
                    }
                    this.setKingakuCellAlign(e.NewStartingIndex);
                    this.setKeisanShikiFontWeight(e.NewStartingIndex);
                    SetRowColor(e.NewStartingIndex);

                    // Difference formulas are set only for the WEST option in ViewType 3.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.WEST
                            && this.ViewModel.ViewType == 3)
                    {
                        // 差額算出
                        setSagakuFormura(sg, e.NewStartingIndex);
                    }

                    break;
                case CollectionChangedAction.Move:
                    // The move is validated and renumbered first; the vertical totals are then
                    // recomputed for the current data kind whether or not dragRowAsync accepted
                    // the move.
                    this.dragRowAsync(e.NewStartingIndex, e.OldStartingIndex, e.Count);

                    // 縦計
                    if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        this.MitsumoriCalc.TateKeisanAllUchiwake();
                    }
                    if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        this.MitsumoriCalc.TateKeisanAllMeisai();
                    }

                    break;
            }
        }

        /// <summary>
        /// 差額列数式設定
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="rowIdx">追加行</param>
        private void setSagakuFormura(KSpreadGrid kSpread, int rowIdx)
        {
            // Works only on a bound data row that is neither a TWORK row nor anything but the
            // first branch number (KanriRowEdaban 1); any other row returns with no formulas set.
            VmSpreadViewBase curRow = kSpread.Rows[rowIdx].Tag as VmSpreadViewBase;
            if (curRow == null)
            {
                return;
            }
            if (curRow.KanriRowState != CommonConstant.KANRIROWSTATE.DATA.GetCodeString()
                || curRow.KanriRowType == CommonConstant.KANRIROWTYPE.TWORK.GetCodeString())
            {
                return;
            }

            if (curRow.KanriRowEdaban == null || curRow.KanriRowEdaban != 1)
            {
                return;
            }

            // Formula row numbers are A1-style and count from 1, so idxOya (rowIdx) names the row
            // above and idxKo (rowIdx + 1) names this row; for rowIdx 4 the formulas compare row 5
            // (index 4) with row 4 (index 3).
            var idxOya = rowIdx;
            var idxKo = rowIdx + 1;
            if (this.ViewModel.IsCheckTwoRecordWork == false)
            {
                // 入力率
                var formulaNyuRitsu = string.Format("ROUND(({0}{1} / {2}{3}) * 100, 2)", "G", idxKo, "G", idxOya);
                kSpread[rowIdx, 5].Formula = formulaNyuRitsu;
                var formulaShimei = string.Format("ROUND(({0}{1} / {2}{3}) * 100, 2)", "I", idxKo, "I", idxOya);
                kSpread[rowIdx, 7].Formula = formulaShimei;
            }

            // The difference is this row's J minus the row above's J, for example J5 - J4 when
            // rowIdx is 4.
            var formulaSagaku = string.Format("{0}{1} - {2}{3}", "J", idxKo, "J", idxOya);
            kSpread[rowIdx, ELLEZA_COL_SAGAKU_NUMBER].Formula = formulaSagaku;

            // 坪単価
            var formulaTsubotnOya = default(String);
            var formulaTsubotnKo = default(String);
            // Per-tsubo formulas are built only when both the area rate and the floor area are
            // non-zero; otherwise both stay null and are still assigned to the two cells below.
            if (Settings.Default.CHANGE_AREA_RATE != 0)
            {
                if (this.BukenInfo.NOBEYUKA_MENSEKI != null
                    && this.BukenInfo.NOBEYUKA_MENSEKI != 0)
                {
                    // The divisor is the floor area over the rate, passed through EffectiveDigit
                    // with 4; with a divisor of 12.5, row 5 gets ROUND(J5 / 12.5, 0).
                    var tsubotn = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(this.BukenInfo.NOBEYUKA_MENSEKI / Settings.Default.CHANGE_AREA_RATE, 4);
                    formulaTsubotnOya = string.Format(TSUBO_TN_KEISANSHIKI, "J", idxOya, tsubotn);
                    formulaTsubotnKo = string.Format(TSUBO_TN_KEISANSHIKI, "J", idxKo, tsubotn);
                }
            }

            // The formula built for the row above is written to index rowIdx - 1 and the one for
            // this row to rowIdx, matching the two row numbers used in them.
            kSpread[rowIdx - 1, ELLEZA_COL_TSUBO_TN_NUMBER].Formula = formulaTsubotnOya;
            kSpread[rowIdx, ELLEZA_COL_TSUBO_TN_NUMBER].Formula = formulaTsubotnKo;
        }

        /// <summary>
        /// 差額列数式設定
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="kanriNo">管理番号</param>
        private void setSagakuFormuraByKanriNo(KSpreadGrid kSpread, long? kanriNo)
        {
            // Both lookup flags are passed as false; each returned Key is used as the grid row
            // index for setSagakuFormura.
            var isSagaku = false;
            var isUMeisai = false;
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    foreach (var item in this.DataControl.GetUMainViewListByKanriNo(kSpread, kanriNo, isSagaku, isUMeisai))
                    {
                        this.setSagakuFormura(kSpread, item.Key);
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    foreach (var item in this.DataControl.GetMMainViewListByKanriNo(kSpread, kanriNo, isSagaku, isUMeisai))
                    {
                        this.setSagakuFormura(kSpread, item.Key);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts a 1-based display number from the row header into a MeisaiView index. ViewType
        /// 1 skips TWORK rows and gives the index of the no-th other row, or -1 if there are fewer
        /// than no such rows.
        /// </summary>
        private int getMeisaiViewIndex(int no)
        {
            switch (this.ViewModel.ViewType)
            {
                case 1:
                    for (int i = 0; i < this.MeisaiView.Count; i++)
                    {
                        if (this.MeisaiView[i].KanriRowType != CommonConstant.KANRIROWTYPE.TWORK.GetCodeString())
                        {
                            no--;
                            if (no == 0)
                            {
                                return i;
                            }
                        }
                    }
                    return -1;
                case 2:
                case 3:
                    // Pairs occupy two rows and the number sits on the second, so number 3 maps to
                    // index 5.
                    return ((no - 1) * 2) + 1;
                default:
                    return no - 1;
            }
        }

        /// <summary>
        /// Validates a drag of cnt rows from oldIdx to newIdx and, if allowed, renumbers and
        /// recalculates for the current data kind, recording one undo step. Returns false and
        /// rebuilds the grid when the move is refused.
        /// </summary>
        private bool dragRowAsync(int newIdx, int oldIdx, int cnt)
        {
            // On refusal the grid is rebuilt from the data and the moved rows are selected again
            // at their old positions.
            if (!this.isOkDragRow(newIdx, oldIdx, cnt))
            {
                rebuildSpreadData();
                GrapeCity.Windows.SpreadGrid.CellRange range = new GrapeCity.Windows.SpreadGrid.CellRange(oldIdx, -1, cnt, -1);
                this.spread.Select(range, GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                return false;
            }

            // Undo is initialised before any change, and PushUndo(true) in each branch records the
            // result once renumbering and recalculation are done.
            Win.ActivePanel.InitUndo();

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Breakdown rows are renumbered and consumption tax, site management and
                    // miscellaneous costs are recalculated before the grid is rebuilt, so the
                    // rebuilt rows show the new values.
                    renewUchiwakeDispNoByDrag();
                    MitsumoriCalc.ShohizeiKeisanAll();
                    MitsumoriCalc.GenbaKanriKeisanAll();
                    MitsumoriCalc.ShokeihiKeisanAll();
                    rebuildSpreadData();
                    DataControl.ReNumberBeshiOyaTree(CurrentNode);
                    PushUndo(true);
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    renewMeisaiDispNoByDrag();
                    rebuildSpreadData();
                    // The detail tree is renumbered only for the FOOD or KCSP option and only when
                    // ENV_UCHIWAKE_TREE_BESHI_OYA is enabled.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.FOOD || App.Current.OptionCode == ClientConstant.OPT_CODE.KCSP)
                    {
                        if (Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            DataControl.ReNumberBeshiOyaTreeM(CurrentNode);
                        }
                    }
                    PushUndo(true);
                    break;
            }
            return true;
        }
    }
}
