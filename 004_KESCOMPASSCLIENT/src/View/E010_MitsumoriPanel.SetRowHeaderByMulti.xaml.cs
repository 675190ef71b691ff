/*
 * Decorates the grid of E010_MitsumoriPanel and prepares it for printing. Each record takes a pair
 * of grid rows, and setRowHeaderByMulti numbers each pair in the row header and draws a double
 * separator under it. It also tints chosen cells for breakdown (UCHIWAKE) data and for the MOVE
 * option, and marks the trailing new-entry row with "*". setBorderKaiPage finds the records
 * flagged for a page break and draws a blue dashed line on the first grid row of each.
 * InitWinPrint shows the BRange headers and the column header, then awaits getDashedKaiPage before
 * returning. Both decorating methods branch on DataKbn and read record data from the row Tags or
 * the view collections.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 行ヘッダーを明細単位で付与処理
        /// </summary>
        private void setRowHeaderByMulti()
        {
            KSpreadGrid g = this.spread;
            // Rows are handled in pairs: an odd Index is the second row of a record, so all
            // per-record work happens there and even rows are passed over.
            for (int i = 0; i < g.Rows.Count; ++i)
            {
                Row r = g.Rows[i];
                int firstRowIndex = r.Index;
                int colCnt = g.Columns.Count;
                // The pair number is Index / 2 + 1 with integer division, so Index 1 gives 1 and
                // Index 5 gives 3. The double gray bottom border spans every column of the second
                // row and separates one record from the next.
                if (r.Index % 2 == 1)
                {
                    g.SetBorder(new CellRange(firstRowIndex, 0, 1, colCnt), new BorderLine(Colors.Gray, BorderLineStyle.Double), SetBorderOptions.Bottom);
                    g.RowHeader[firstRowIndex, 0].Text = (r.Index / 2 + 1).ToString();
                    if(DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        // In breakdown mode the odd row's Tag is read as its VmUchiwakeView. A
                        // record whose PRINT_AUTOKIGO_SKIP_FLG is true shows its number in
                        // bangoNashiForeground. Any other value, including a missing
                        // UchiwakeKihon, sets Foreground back to null so a colour from an earlier
                        // pass does not remain.
                        VmUchiwakeView curUchiwakeVm = g.Rows[i].Tag as VmUchiwakeView;
                        if(curUchiwakeVm.UchiwakeKihon?.PRINT_AUTOKIGO_SKIP_FLG == true)
                        {
                            g.RowHeader[i, 0].Foreground = bangoNashiForeground;
                        }
                        else
                        {
                            g.RowHeader[i, 0].Foreground = null;
                        }
                    }
                }                
            }
            // The cell tinting below runs only for breakdown data, so in other modes the grid gets
            // only the numbering, borders and new-row mark.
            if(DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                /// 内訳明細Tagjugdeを保存したリスト値は欄背景色を黄色に変える処理
                if (MitsumoriCalc.RomuList != null)
                {
                    // The SUCHI_1 cell of each record's second row turns yellow when RomuList
                    // holds an entry with the same BUKEN_NO and UCHIWAKE_NO, and it is cleared
                    // otherwise, so a rerun reflects the current list. When RomuList is null, no
                    // SUCHI_1 cell is touched.
                    SolidColorBrush brushColor = new SolidColorBrush(Colors.Yellow);
                    List<Column> chkCols = g.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SUCHI_1").ToList();
                    for (int i = 0; i < g.Rows.Count; i++)
                    {
                        if (g.Rows[i].Index % 2 == 1)
                        {
                            VmUchiwakeView uchi = g.Rows[i].Tag as VmUchiwakeView;
                            Func<UdtUchiwakemeisaiKaiJugde, bool> pred = null;
                            foreach (Column col in chkCols)
                            {
                                var items = MitsumoriCalc.RomuList;
                                // The match predicate is built on the first column of a row and
                                // reused for any further matching columns of that row. A new one
                                // is built for each row, since it captures that row's record.
                                if (pred == null)
                                {
                                    pred = (x =>
                                     x.BUKEN_NO == uchi.UchiwakeKihon?.BUKEN_NO
                                     && x.UCHIWAKE_NO == uchi.UchiwakeKihon?.UCHIWAKE_NO
                                     );
                                }
                                if (items.Where(pred).Any())
                                {
                                    g.Rows[i].Cells[col.Index].Background = brushColor;
                                }
                                else
                                {
                                    g.Rows[i].Cells[col.Index].Background = null;
                                }
                            }
                        }
                    }
                }

                //移動明細なら
                K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optCode = App.Current.OptionCode;
                // For the MOVE option, the code column for the current tree level is painted pink
                // on every record's second row. Level 0 paints SHUMOKU_CD, level 1 paints
                // KAMOKU_CD and level 2 paints SAIMOKU_CD, and any other level paints nothing.
                // This method never resets the pink.
                if (optCode == ClientConstant.OPT_CODE.MOVE)
                {
                    SolidColorBrush brushColor = new SolidColorBrush(Colors.Pink);
                    switch (CurrentNode.Tree.TREE_LEVEL)
                    {
                        case 0:
                            // chkCols is declared in this case, but its scope is the whole switch
                            // block, which is why the later cases assign it without redeclaring
                            // it.
                            List<Column> chkCols = g.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SHUMOKU_CD").ToList();
                            for (int nRowCnt = 0; nRowCnt < g.Rows.Count; nRowCnt++)
                            {
                                if (g.Rows[nRowCnt].Index % 2 == 1)
                                {
                                    foreach (Column cols in chkCols)
                                    {
                                        g.Rows[nRowCnt].Cells[cols.Index].Background = brushColor;
                                    }
                                }
                            }
                            break;

                        case 1:
                            chkCols = g.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__KAMOKU_CD").ToList();
                            for (int nRowCnt = 0; nRowCnt < g.Rows.Count; nRowCnt++)
                            {
                                if (g.Rows[nRowCnt].Index % 2 == 1)
                                {
                                    foreach (Column cols in chkCols)
                                    {
                                        g.Rows[nRowCnt].Cells[cols.Index].Background = brushColor;
                                    }
                                }
                            }
                            break;

                        case 2:
                            chkCols = g.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SAIMOKU_CD").ToList();
                            for (int nRowCnt = 0; nRowCnt < g.Rows.Count; nRowCnt++)
                            {
                                if (g.Rows[nRowCnt].Index % 2 == 1)
                                {
                                    foreach (Column cols in chkCols)
                                    {
                                        g.Rows[nRowCnt].Cells[cols.Index].Background = brushColor;
                                    }
                                }
                            }
                            break;
                    }
                }

            }

            // The new-entry mark comes last so that its "*" replaces any number the loop wrote on
            // the final row. It is skipped when editing is off, new rows are barred, the grid is
            // empty or an asynchronous read is still running.
            if(CanEdit && !CanNotNewRow)
            {
                if(g.RowCount > 0 && !IsAsyncReadProcessing())
                {
                    // The last row index is RowCount - 1, so a grid of 7 rows puts "*" on row 6.
                    int NewRowCnt = Spread.RowCount - 1;
                    g.RowHeader[NewRowCnt, 0].Text = "*";
                }                
            }
        }

        /// <summary>
        /// 改ページアンダーバー設定を行う
        /// </summary>
        private void setBorderKaiPage()
        {
            // Only UCHIWAKE and MEISAI are handled. Any other DataKbn, or a null view collection
            // for the active mode, leaves the grid unchanged.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (UchiwakeView == null)
                    {
                        return;
                    }

                    // Only records with KAIPAGE_FLG set get a page-break line; a row without a
                    // record (an upper or description row) has none.
                    var chkList = UchiwakeView.Where((k => k.UchiwakeKihon?.KAIPAGE_FLG == true)).ToArray();
                    if (chkList.Count() > 0)
                    {
                        foreach (VmUchiwakeView uvm in chkList)
                        {
                            // Each flagged record is located in the grid by its KanriNo, and a
                            // record with no grid rows is skipped. Otherwise the line is drawn on
                            // the right side of the range covering only its first row.
                            var curRowList = DataControl.GetRowListByKanriNo(spread, uvm.KanriNo).ToList();
                            if (curRowList.Count() > 0)
                            {
                                int curRow = curRowList.First().Index;
                                CellRange curCellRange = spread.Rows[curRow].ToCellRange();
                                spread.SetBorder(curCellRange, new BorderLine(Colors.Blue, BorderLineStyle.ThinDashDotDot), SetBorderOptions.Right);
                            }
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (MeisaiView == null)
                    {
                        return;
                    }
                    // Flagged detail records are first collected in view order, then each is
                    // located by KanriNo and marked the same way as breakdown records.
                    IList<VmMeisaiView> meisaiviews = new List<VmMeisaiView>();
                    int meisaiCount = MeisaiView.Count;

                    // 改ページ設定を取得
                    VmMeisaiView vm;
                    for (int i = 0; i < meisaiCount; i++)
                    {
                        vm = MeisaiView[i];
                        if (vm.MeisaiKihon?.KAIPAGE_FLG == true)
                        {
                            meisaiviews.Add(vm);
                        }
                    }

                    if (meisaiviews.Count() > 0)
                    {
                        // 改ページ設定されている明細分、表示
                        foreach (VmMeisaiView vmm in meisaiviews)
                        {
                            var rowList = DataControl.GetRowListByKanriNo(spread, vmm.KanriNo).ToList();
                            if (rowList.Count() > 0)
                            {
                                int curRow = rowList.First().Index;
                                CellRange curCellRange = spread.Rows[curRow].ToCellRange();
                                spread.SetBorder(curCellRange, new BorderLine(Colors.Blue, BorderLineStyle.ThinDashDotDot), SetBorderOptions.Right);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 印刷用初期設定
        /// </summary>
        /// <returns></returns>
        public async Task<bool> InitWinPrint()
        {
            // Every BRange header is switched on before output, covering indexes 0 to BRangeCount
            // - 1, so sections hidden on screen appear in the export.
            int brangeCnt = Spread.BRangeCount;
            //Brange非表示部分を表示状態にしてExcel出力する
            for (int arrange = 0; arrange < brangeCnt; arrange++)
            {
                var curBrange = Spread.BRange[arrange] as BRange;
                curBrange.IsHeaderVisible = true;

            }

            //見出し行を表示
            Spread.ColumnHeader.IsVisible = true;

            //改頁ハッチング点線表記部分を非表示にする
            await getDashedKaiPage();


            // The result is always true once getDashedKaiPage completes. If that task faults,
            // awaiting it rethrows the exception instead of returning false.
            return true;
        }
    }

}
