/*
 * Styles the estimate spread grid: cell borders, row header numbers and colour highlights for
 * particular cells. resetSpreadBorder draws thin borders over the whole grid, with the pattern
 * chosen by ViewModel.ViewType. setRowHeaderBySingle numbers every row, while setRowHeaderByTekiyo
 * numbers only displayed main rows and draws double lines where KanriNo changes. Both numbering
 * routines share the same highlight rules, which depend on DataKbn, MitsumoriCalc.RomuList, the
 * App OptionCode and CurrentNode's tree level. Both also mark the last row with "*" when a new row
 * can be entered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SymetecSystem.Framework.Windows.Controls;
using Row = GrapeCity.Windows.SpreadGrid.Row;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Common;
using System.Data.SqlClient;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using BRATEFEN.Utility;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Panel.xaml の相互運用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 罫線の再設定
        /// </summary>
        private void resetSpreadBorder()
        {
            // With no rows or no columns the method does nothing, so an empty grid never receives
            // a zero-sized border range.
            if (this.spread.Rows.Count > 0 && this.spread.Columns.Count > 0)
            {
                // The range starts at the top-left cell and spans the full row and column counts,
                // so it covers the whole grid.
                var range = new CellRange(0, 0, this.spread.Rows.Count, this.spread.Columns.Count);
                var borderLine = new BorderLine((Color)ColorConverter.ConvertFromString(BORDER_COLOR), BorderLineStyle.Thin);

                // ViewType 0 and 1 draw every cell edge, and 2 and 3 draw only the vertical lines
                // between columns. Any other value leaves the existing borders untouched.
                switch (this.ViewModel.ViewType)
                {
                    case 0:
                    case 1:
                        this.spread.SetBorder(range, borderLine, SetBorderOptions.All);
                        break;
                    case 2:
                        this.spread.SetBorder(range, borderLine, SetBorderOptions.InsideVertical);
                        break;
                    case 3:
                        this.spread.SetBorder(range, borderLine, SetBorderOptions.InsideVertical);
                        break;
                }
            }
        }

        /// <summary>
        /// 行ヘッダー部分に1から始まる連番を振る
        /// </summary>
        private void setRowHeaderBySingle()
        {
            // 行ヘッダーに連番を付与する
            for (int i = 0; i < this.spread.Rows.Count; i++)
            {
                // This first pass numbers every row whatever DataKbn is. The UCHIWAKE and MEISAI
                // branches write the same numbers again, and any other DataKbn keeps only this
                // pass.
                this.spread.RowHeader[i, 0].Text = (i + 1).ToString();
            }

            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:

                    #region 内訳書明細手入力区分が「１：手入力」の場合

                    // When RomuList is null, yellow highlights are neither set nor cleared, so
                    // earlier backgrounds stay as they were.
                    if (this.MitsumoriCalc.RomuList != null)
                    {
                        SolidColorBrush brush = new SolidColorBrush(Colors.Yellow);

                        //内訳書明細手入力区分(UdtIOUchiwakeInf.SUCHI_1)の列
                        List<Column> columns = this.spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SUCHI_1").ToList();

                        for (int i = 0; i < this.spread.Rows.Count; i++)
                        {
                            // 行の物件Noと内訳番号が一致する手入力データがあれば黄色くする
                            VmUchiwakeView uchi = this.spread.Rows[i].Tag as VmUchiwakeView;

                            foreach (Column col in columns)
                            {
                                // A row is yellow only when some RomuList entry matches both
                                // BUKEN_NO and UCHIWAKE_NO. For example, a row with 10 and 3
                                // matches an entry with 10 and 3, but not one with 10 and 4.
                                if (this.MitsumoriCalc.RomuList.Where(x => x.BUKEN_NO == uchi.UchiwakeKihon?.BUKEN_NO && x.UCHIWAKE_NO == uchi.UchiwakeKihon?.UCHIWAKE_NO).Any())
                                {
                                    this.spread.Rows[i].Cells[col.Index].Background = brush;
                                }
                                else
                                {
                                    // Resetting to null lets a repaint remove the yellow from a
                                    // row whose manual-entry data no longer exists.
                                    this.spread.Rows[i].Cells[col.Index].Background = null;
                                }
                            }
                        }
                    }

                    #endregion

                    #region オプションが代理作表くんの場合

                    // Pink is applied only when the running App's OptionCode is ITA_DAIRI. The
                    // coloured column follows the current node's tree level: 0 is SHUMOKU_CD, 1 is
                    // KAMOKU_CD and 2 is SAIMOKU_CD, and deeper levels colour nothing. Pink is
                    // never cleared here.
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ITA_DAIRI)
                    {
                        SolidColorBrush brush = new SolidColorBrush(Colors.Pink);

                        switch (CurrentNode.Tree.TREE_LEVEL)
                        {
                            case 0:
                                var cols = this.spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SHUMOKU_CD").ToList();
                                for (int i = 0; i < this.spread.Rows.Count; i++)
                                {
                                    foreach (var c in cols)
                                        this.spread.Rows[i].Cells[c.Index].Background = brush;
                                }
                                break;
                            case 1:
                                var cols1 = this.spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__KAMOKU_CD").ToList();
                                for (int i = 0; i < this.spread.Rows.Count; i++)
                                {
                                    foreach (var c in cols1)
                                        this.spread.Rows[i].Cells[c.Index].Background = brush;
                                }
                                break;
                            case 2:
                                var cols2 = this.spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SAIMOKU_CD").ToList();
                                for (int i = 0; i < this.spread.Rows.Count; i++)
                                {
                                    foreach (var c in cols2)
                                        this.spread.Rows[i].Cells[c.Index].Background = brush;
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    #endregion

                    // Numbers are rewritten together with the header text colour. Rows flagged
                    // with PRINT_AUTOKIGO_SKIP_FLG get bangoNashiForeground, and all others go
                    // back to the default, so clearing the flag restores the normal colour.
                    VmUchiwakeView v = null;
                    //行ヘッダーに連番を付与し、自動品番省略の行は文字色を変える
                    for (int j = 0; j < this.spread.Rows.Count; j++)
                    {
                        this.spread.RowHeader[j, 0].Text = (j + 1).ToString();
                        // Each row's Tag must be a VmUchiwakeView with UchiwakeKihon set, because
                        // the flag below is read without a null check.
                        v = this.spread.Rows[j].Tag as VmUchiwakeView;

                        // 内訳明細データの自動品番省略フラグが立っている場合、文字色を変更する
                        if ((v.UchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG == true))
                        {
                            this.spread.RowHeader[j, 0].Foreground = bangoNashiForeground;
                        }
                        else
                        {
                            this.spread.RowHeader[j, 0].Foreground = null;
                        }
                    }
                    break;
                case DATA_KBN.MEISAI:
                    //行ヘッダーに連番を付与する
                    for (int i = 0; i < this.spread.Rows.Count; i++)
                    {
                        this.spread.RowHeader[i, 0].Text = (i + 1).ToString();
                    }
                    break;
            }

            // The last header becomes "*" only when editing is allowed, new rows are not blocked,
            // rows exist, sorting and filtering are off, no async read is running and ShoriMode is
            // not GYOUSHABETSU. This overwrites the number just written, so 3 rows show 1, 2, *.
            if (this.CanEdit && !this.CanNotNewRow && this.spread.RowCount > 0 && !this.spread.CanUserSortColumns && !this.spread.CanUserFilterColumns && !this.IsAsyncReadProcessing() && this.ShoriMode != SHORI_MODE.GYOUSHABETSU)
            {
                // 最終行は新規追加行なので*を設定する。
                var lastRowIndex = this.spread.RowCount - 1;
                this.spread.RowHeader[lastRowIndex, 0].Text = "*";
            }
        }

        /// <summary>
        /// 行ヘッダー部分に対象の行が見積作成用品番に基づいてどのように設定されるか表示する
        /// </summary>
        private void setRowHeaderByTekiyo()
        {
            //SpreadGrid設定用
            var sp = this.spread;
            // Row and column counts are read once; the loop below changes only headers and
            // borders, not the row count.
            var columnCount = sp.Columns.Count;
            var rowCount = sp.Rows.Count;
            //付番用
            var index = 1;

            // prevView carries the row just processed so that adjacent rows sharing a KanriNo can
            // be joined by a thin line.
            VmSpreadViewBase prevView = null;
            Color borderColor = (Color)ColorConverter.ConvertFromString(BORDER_COLOR);

            for (int row = 0; row < rowCount; row++)
            {
                var v = sp.Rows[row].Tag as VmSpreadViewBase;

                //表示されているのみ行ヘッダーに付番
                if (v.KanriRowState == "D")
                {
                    // Only rows in state "D" whose type is "M" or null get a number. Every other
                    // row keeps whatever header text it already had, so types M, X, M all in state
                    // D show 1, unchanged, 2.
                    if (v.KanriRowType == "M" || v.KanriRowType == null)
                    {
                        sp.RowHeader[row, 0].Text = index.ToString();
                        index++;

                        // 内訳データの場合、自動品番省略フラグが立っている場合、文字色を変更する
                        if (DataKbn == DATA_KBN.UCHIWAKE)
                        {
                            // In UCHIWAKE mode, each numbered row must be a VmUchiwakeView with
                            // UchiwakeKihon set for the flag check to succeed.
                            var uchiView = v as VmUchiwakeView;
                            if ((uchiView.UchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG == true))
                            {
                                this.spread.RowHeader[row, 0].Foreground = bangoNashiForeground;
                            }
                            else
                            {
                                this.spread.RowHeader[row, 0].Foreground = null;
                            }

                        }
                    }

                }
                //境界罫線
                sp.SetBorder(new CellRange(row, 0, 1, columnCount), new BorderLine(Colors.Gray, BorderLineStyle.Double), SetBorderOptions.Bottom);
                // Every row first gets a double gray bottom line. When it shares KanriNo with the
                // previous row, that previous row's bottom is redrawn thin, so double lines remain
                // only where KanriNo changes and under the last row. For example, KanriNo A, A, B
                // give a thin line under row 0 and double lines under rows 1 and 2.
                if (prevView != null && prevView.KanriNo == v.KanriNo)
                {
                    sp.SetBorder(new CellRange(row - 1, 0, 1, columnCount), new BorderLine(borderColor, BorderLineStyle.Thin), SetBorderOptions.Bottom);
                }
                prevView = v;
            }

            #region 　手入力内訳データの場合、背景色を黄色に設定する。

            // The highlighting runs after numbering and borders and applies only to UCHIWAKE data;
            // MEISAI data gets no background changes here.
            if (DataKbn == DATA_KBN.UCHIWAKE)
            {
                if (this.MitsumoriCalc.RomuList != null)
                {
                    SolidColorBrush brush = new SolidColorBrush(Colors.Yellow);

                    //内訳書明細手入力区分(UdtIOUchiwakeInf.SUCHI_1)の列
                    List<Column> columns = sp.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SUCHI_1").ToList();

                    for (int i = 0; i < sp.Rows.Count; i++)
                    {
                        // 行の物件Noと内訳番号が一致する手入力データがあれば黄色くする
                        VmUchiwakeView uchi = sp.Rows[i].Tag as VmUchiwakeView;

                        foreach (Column col in columns)
                        {
                            // This uses the same BUKEN_NO and UCHIWAKE_NO match as
                            // setRowHeaderBySingle. Rows without a match are cleared to null so
                            // stale yellow disappears.
                            if (this.MitsumoriCalc.RomuList.Where(x => x.BUKEN_NO == uchi.UchiwakeKihon?.BUKEN_NO && x.UCHIWAKE_NO == uchi.UchiwakeKihon?.UCHIWAKE_NO).Any())
                            {
                                this.spread.Rows[i].Cells[col.Index].Background = brush;
                            }
                            else
                            {
                                this.spread.Rows[i].Cells[col.Index].Background = null;
                            }
                        }
                    }
                }

                #region オプションが代理作表くんの場合

                // The same tree-level rule colours SHUMOKU_CD, KAMOKU_CD or SAIMOKU_CD pink for
                // ITA_DAIRI, and this pink is not removed later.
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ITA_DAIRI)
                {
                    SolidColorBrush brush = new SolidColorBrush(Colors.Pink);

                    switch (CurrentNode.Tree.TREE_LEVEL)
                    {
                        case 0:
                            var cols = spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SHUMOKU_CD").ToList();
                            for (int i = 0; i < this.spread.Rows.Count; i++)
                            {
                                foreach (var c in cols)
                                    this.spread.Rows[i].Cells[c.Index].Background = brush;
                            }
                            break;
                        case 1:
                            var cols1 = spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__KAMOKU_CD").ToList();
                            for (int i = 0; i < this.spread.Rows.Count; i++)
                            {
                                foreach (var c in cols1)
                                    this.spread.Rows[i].Cells[c.Index].Background = brush;
                            }
                            break;
                        case 2:
                            var cols2 = spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__SAIMOKU_CD").ToList();
                            for (int i = 0; i < this.spread.Rows.Count; i++)
                            {
                                foreach (var c in cols2)
                                    this.spread.Rows[i].Cells[c.Index].Background = brush;
                            }
                            break;
                        default:
                            break;
                    }
                }

                #endregion
            }

            #endregion

            // Unlike setRowHeaderBySingle, this check does not look at sorting, filtering or
            // ShoriMode. The last index comes from Spread's row count, and the "*" replaces any
            // number on that row.
            if (this.CanEdit && !this.CanNotNewRow && sp.RowCount > 0 && !this.IsAsyncReadProcessing())
            {
                // 最終行は新規追加行なので*を設定する。
                var lastRowIndex = this.Spread.RowCount - 1;
                sp.RowHeader[lastRowIndex, 0].Text = "*";
            }
        }
    }
}
