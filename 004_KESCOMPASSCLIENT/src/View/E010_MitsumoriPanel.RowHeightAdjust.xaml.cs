/*
 * Post-processes paste operations on the estimate grids, resizes rows to fit multi-line text,
 * keeps the active cell visible after layout passes, records user column resizes, colours negative
 * numbers and prepares the context menu. A paste flows in a fixed order: the pasted range is
 * checked, the TEKIYO range is rebuilt, the range is saved back to the data, row heights are
 * recomputed, and then column and cell locks are set depending on the option code. All row-height
 * methods share one formula: a single line gives 22, and n lines give 18 + 12 * (n - 1). Column
 * widths are stored in width maps keyed by item name or by item index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;


namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region データをセットするプロパティ
        #endregion

        #region 内訳明細下段スプレッド列幅保持
        /// <summary>
        /// Guard checked first in shitaSpread_ResizeEnded, which returns at once while it is true;
        /// that handler's finally block always resets it to false.
        /// </summary>
        private bool shitaMitSpredResizing = false;

        #endregion

        #region 画面部品
        #endregion

        // -----------------------------------------------------------------------------------------------------
        // 貼り付け関連処理 Start
        // -----------------------------------------------------------------------------------------------------

        /// <summary>
        /// 貼り付け操作後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ClipboardPasted(object sender, EventArgs e)
        {
            // 貼り付けセルの入力可能な範囲を変更する
            this.checkInputValRange(spread.SelectedRanges[0]);

            // 摘要列の入力可能な範囲を考慮して再構築の範囲を再度定義する（摘要列は2列を１つの値として取り扱うため）
            this.rebuildTekiyoRange(spread.SelectedRanges[0]);

            // 画面上のデータを内訳に退避する
            this.rangeToString(spread.SelectedRanges);               // 貼り付けを行った範囲のみ退避する

            // 行の高さを調整する
            RowHeightAdjust(this.spread.SelectedRanges);

            // Row heights are recomputed only after the range checks and the save above, and only
            // for the selected ranges. The active column's item name decides whether the YAKAN_NM
            // lock step runs below.
            var spd = this.spread;
            string itemName = E010_MitsumoriCommon.GetItemName(spd.ActiveColumn.Name);

            #region OPT_LANRANOR_9001 のフラグリセットと列ロック
            // Under OPT_LANRANOR_9001, every paste clears the three message flags, locks the
            // TANI_NM and NAIGAI columns and re-applies row settings to every row, not only the
            // pasted ones. Other option codes handle only YAKAN_NM and the NAIGAI columns.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_LANRANOR_9001)
            {
                Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
                Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
                Z006_LanranorCustomCommon.KG_MESSAGE_FLG = false;

                // Matching is by substring of the column name, so every column whose name includes
                // TANI_NM or NAIGAI_KBN is locked, whatever prefix or suffix it carries.
                foreach (Column col in spread.Columns)
                {
                    if (col.Name.Contains("TANI_NM") || col.Name.Contains("NAIGAI_KBN") || col.Name.Contains("NAIGAI_KBN_NM"))
                    {
                        col.Locked = true;
                    }
                }

                // The lock column list is computed once and reused for every row in the loop
                // below.
                var lstcolLockKei = this.getLockColForKei(spd);

                foreach (Row row in spread.Rows)
                {
                    this.settingRow(row.Index, lstcolLockKei);
                }

                if (itemName == "YAKAN_NM")
                {
                    // As with the earlier range checks, only the first selected range is passed to
                    // lockYakanCells.
                    this.lockYakanCells(spread.SelectedRanges[0], spd);
                }
            }
            else
            {
                if (itemName == "YAKAN_NM")
                {
                    this.lockYakanCells(spread.SelectedRanges[0], spd);
                }

                // 外内訳区分列はロック
                foreach (Column col in spread.Columns)
                {
                    // Substring matching again, so every column whose name includes NAIGAI_KBN
                    // ends up locked after any paste.
                    if (col.Name.Contains("NAIGAI_KBN") || col.Name.Contains("NAIGAI_KBN_NM"))
                    {
                        col.Locked = true;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 行の高さを調整
        /// </summary>
        /// <param name="rangeList">調整したい範囲</param>
        public void RowHeightAdjust(ReadOnlyCollection<CellRange> rangeList)
        {
            // Each range covers rows Row through Row + RowCount - 1. For example, Row 4 with
            // RowCount 3 adjusts rows 4, 5 and 6. A row inside two overlapping ranges is adjusted
            // twice.
            foreach (var range in rangeList)
            {
                for (int i = range.Row; i < range.Row + range.RowCount; i++)
                {
                    this.RowHeightAdjust(i);
                }
            }
        }

        /// <summary>
        /// 行の高さを調整
        /// </summary>
        /// <param name="rowIdx">調整行列番号</param>
        public void RowHeightAdjust(int rowIdx)
        {
            KSpreadGrid spread = this.spread;

            bool withTekiyo = true;

            // An index past the last row is ignored instead of throwing.
            if (rowIdx >= ((KSpreadGrid)spread).Rows.Count)
                return;

            // ViewType 0 also measures the TEKIYO_NM columns, 1 leaves them out, and any other
            // view type leaves the row height unchanged.
            switch (ViewModel.ViewType)
            {
                case 0:
                    break;
                case 1:
                    withTekiyo = false;
                    break;
                default:
                    return;
            }

            //対象の列
            var tgtCol = ((KSpreadGrid)spread).Columns.Where(A => this.isRowHeightTarget(A.Name, withTekiyo)).Select(A => A.Index).ToList();

            //行
            var row = ((KSpreadGrid)spread).Rows[rowIdx];
            //高さ調整
            String vTmp = null;
            // max starts at 1, so a row whose measured cells are all null still counts as one
            // line.
            int max = 1, lng = 0;
            // Outside IsMeisaiIchiran mode the row of the main spread is measured; in that mode
            // the spreadMeisho grid is used instead.
            if (!Win.ActivePanel.IsMeisaiIchiran)
            {
                foreach (var colIdx in tgtCol)
                {
                    var value = row.Cells[colIdx].Value;

                    if (value != null)
                    {
                        // Lines are counted by splitting on LF after CRLF is turned into LF.
                        // "a\r\nb\nc" counts as 3 lines, and a trailing line break adds an empty
                        // last line, so "abc\n" counts as 2.
                        vTmp = value.ToString().Replace("\r\n", "\n");
                        lng = vTmp.ToString().Split('\n').Length;
                        if (lng > max)
                        {
                            max = lng;
                        }
                    }
                }

                // Worked values: 1 line gives 22, 2 lines give 30, and 3 lines give 18 + 24 = 42.
                var h = max == 1 ? 22 : 18;
                row.Height = h + 12 * (max - 1);
                // Multi-line rows are top-aligned and single-line rows are centred. Testing
                // against 22 separates the two cases because no multi-line height from the formula
                // equals 22.
                if (row.Height != 22)
                {
                    row.VerticalAlignment = CellVerticalAlignment.Top;
                }
                else
                {
                    row.VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
            else
            {

                // In this branch the line count comes from the active cell of spreadMeisho, not
                // from a cell chosen by rowIdx, while the height is set on row rowIdx of
                // spreadMeisho. When that active cell has no value, nothing changes.
                spread = this.spreadMeisho;

                if (spreadMeisho.ActiveCell.Value != null)
                {
                    string str = spreadMeisho.ActiveCell.Value.ToString();
                    lng = str.ToString().Split('\n').Length;
                    if (lng > max)
                    {
                        max = lng;
                    }


                    row = ((KSpreadGrid)spread).Rows[rowIdx];
                    var h = max == 1 ? 22 : 18;
                    row.Height = h + 12 * (max - 1);
                    if (row.Height != 22)
                    {
                        row.VerticalAlignment = CellVerticalAlignment.Top;
                    }
                    else
                    {
                        row.VerticalAlignment = CellVerticalAlignment.Center;
                    }
                }
                return;
            }
        }


        /// <summary>
        /// 行の高さを調整
        /// </summary>
        /// <param name="rowIdx">調整行列番号</param>
        public void RowHeightAdjust(int rowIdx, IEnumerable<Column> colNameAndBiko, IEnumerable<int?> lstKikakuMototei)
        {
            // Unlike RowHeightAdjust(int), this overload takes the measured columns and
            // MOTO_TEI_KBN keys from the caller, and it never sets a row back to the single-line
            // height.
            var spread = this.spread;

            switch (ViewModel.ViewType)
            {
                case 0:
                case 1:
                    break;
                default:
                    return;
            }

            if (rowIdx >= ((KSpreadGrid)spread).Rows.Count)
                return;

            var row = ((KSpreadGrid)spread).Rows[rowIdx];

            // The row's Tag holds its view model. A null RowHeightCount leaves the row exactly as
            // it is.
            var viewModel = row.Tag as VmSpreadViewBase;
            if (viewModel.RowHeightCount == null)
                return;

            //変更後高さ取得　（規格本逓区分が'1'の物が正）
            var defaultHeight = 1;

            // The starting count is the largest RowHeightCount entry among the given keys, and
            // never less than 1. For example, entries 2 and 4 give 4.
            foreach (var moto in lstKikakuMototei)
            {
                if (viewModel.RowHeightCount[moto] > defaultHeight)
                {
                    defaultHeight = viewModel.RowHeightCount[moto];
                }
            }

            //高さ調整
            String vTmp = null;
            // Each supplied column's current text can raise the count further, so the result is
            // the maximum of the stored counts and the live line counts.
            foreach (var col in colNameAndBiko)
            {
                var value = row.Cells[col.Index].Value;
                if (value != null)
                {
                    vTmp = value.ToString().Replace("\r\n", "\n");
                    var lst = vTmp.Split('\n');

                    if (lst.Count() > defaultHeight)
                        defaultHeight = lst.Count();
                }
            }

            //行の高さセット
            if (defaultHeight > 1)
            {
                // For example, a count of 3 gives 18 + 24 = 42. A count of 1 skips this block, so
                // the existing height and alignment stay.
                row.Height = 18 + 12 * (defaultHeight - 1);

                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
        }
        /// <summary>
        /// 行高さ調整列チェック (明細は登録対象外とする)
        /// </summary>
        /// <param name="colName">チェック対象列名</param>
        /// <param name="withTekiyo"> 摘要列調整の有無</param>
        /// <returns>行高さ調整列対象ならtrue</returns>
        private bool isRowHeightTarget(string colName, bool withTekiyo)
        {
            // Only the ItemName from the header info decides. The ten item names listed first are
            // always measured, TEKIYO_NM only when withTekiyo is true, and anything else never.
            var colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(colName);
            switch (colInfo.ItemName)
            {
                case "UCHIWAKE_NM":
                case "UCHIWAKE_BIKO":
                case "MEISAI_NM":
                case "MEISAI_BIKO":
                case "UCHIWAKE_COMMENT":
                case "UCHIWAKE_COMMENT_2":
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_2":
                case "BUI_NM":
                case "SEKISAN_BIKO":

                    return true;
                case "TEKIYO_NM":
                    //摘要列調整なしの場合は対象外
                    if (!withTekiyo)
                        return false;
                    // break leads to the final return true, which is reached only for TEKIYO_NM
                    // with withTekiyo set.
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// レイアウトの更新完了後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void spread_LayoutUpdated(object sender, EventArgs e)
        {
            #region 行追加に伴い現在アクティブセルの位置を下端に移動する(データ追加後は下端の行までスクロールされるとは限らないので)

            KSpreadGrid spd = null;

            // ShoriMode picks the grid. Other modes return without clearing LayaoutUpdateAction,
            // so a pending action waits for a later pass in a handled mode.
            switch (this.ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                    spd = this.spread;
                    break;

                case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    spd = this.shitaSpread;
                    break;

                default:
                    return;
            }

            switch (this.LayaoutUpdateAction)
            {
                case LAYOUT_UPDATE_ACTION.NEW_ROW_ADD_BY_DOWN:

                    // The action is reset before any scrolling. A scroll can cause another layout
                    // pass, and the reset keeps that pass from repeating the same move.
                    this.LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.NONE;
                    // The active cell goes to the last row of the current column. The grid scrolls
                    // only if that cell is not already visible, and then puts the row at the
                    // bottom edge.
                    spd.NavigationCommands.MoveToLastInCurrentColumn.Execute(null);
                    if (!spd.IsCellInView(spd.ActiveRowIndex, spd.ActiveColumnIndex))
                    {
                        spd.ShowRow(spd.ActiveRowIndex, VerticalPosition.Bottom);
                    }
                    break;
                case LAYOUT_UPDATE_ACTION.ROW_IN_VIEW:

                    this.LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.NONE;
                    // For ViewType 2 and 3 the row shown is one above the active row (unless that
                    // is row 0) and is centred; other types show the active row at the nearest
                    // edge. For example, active row 5 in view type 2 shows row 4 centred.
                    int yOffset = 0;
                    // 行高さが変化した時、アクティブ行がスクロールアウトしない様にする
                    if (spd.ActiveCell != null && !spd.IsCellInView(spd.ActiveRowIndex, spd.ActiveColumnIndex))
                    {
                        switch (ViewModel.ViewType)
                        {
                            case 2:
                            case 3:
                                yOffset = spd.ActiveRowIndex > 0 ? 1 : 0;	// ロック行が下にあるので必ずオフセットを行う
                                break;
                            default:
                                break;
                        }

                        // Keeps the row index passed to ShowCell non-negative.
                        if (spd.ActiveRowIndex - yOffset >= 0)
                        {
                            switch (ViewModel.ViewType)
                            {
                                case 2:
                                case 3:
                                    spd.ShowCell(spd.ActiveRowIndex - yOffset, spd.ActiveColumnIndex, VerticalPosition.Center, HorizontalPosition.Nearest);
                                    break;
                                default:
                                    spd.ShowCell(spd.ActiveRowIndex - yOffset, spd.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                                    break;
                            }
                        }
                    }
                    break;
            }

            #endregion
        }

        // -----------------------------------------------------------------------------------------------------
        // 貼り付け関連処理 End
        // -----------------------------------------------------------------------------------------------------
        #region 明細Sp行高さ調整
        /// <summary>
        /// 行の高さを調整
        /// </summary>
        /// <param name="rowIdx">調整行列番号</param>
        public void RowHeightAdjustMeisai(int rowIdx)
        {
            //特定の列を対象とする。明細部から列番号の取得の方法が無いため、ここで対象列を固定
            var targetCols = new List<int> { this.retsuTeikyoNm90.Index, this.retsuTekiyoNm0.Index };

            // Only the two fixed columns listed above are measured, on row rowIdx of spreadMeisho.
            // An index past the last row is ignored.
            KSpreadGrid spread = spreadMeisho;

            if (rowIdx >= ((KSpreadGrid)spread).Rows.Count)
                return;

            var row = ((KSpreadGrid)spread).Rows[rowIdx];

            //高さ調整
            String vTmp = null;
            int max = 1, lng = 0;
            foreach (var colIdx in targetCols)
            {
                // Text, the displayed string, is read rather than Value. Null or empty text leaves
                // the count at one line.
                var value = row.Cells[colIdx].Text;

                if (!String.IsNullOrEmpty(value))
                {
                    vTmp = value.Replace("\r\n", "\n");
                    lng = vTmp.Split('\n').Length;
                    if (lng > max)
                    {
                        max = lng;
                    }
                }
            }


            // Same formula and alignment rule as RowHeightAdjust(int): 22 and centred for one
            // line, otherwise 18 + 12 per extra line and top-aligned.
            var h = max == 1 ? 22 : 18;
            row.Height = h + 12 * (max - 1);
            if (row.Height != 22)
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }
        }
        #endregion


        #region DataGridのサイズのListを作成して 比較する

        /// <summary>
        /// Only column resizes are recorded. The new Width is stored in ViewModel.SpreadWidthInfo
        /// under the key GetWidthKey derives from the item name, replacing any earlier entry. Row
        /// resizes are ignored.
        /// </summary>
        private void spread_ResizeEnded(object sender, ResizeEventArgs e)
        {
            if (e.ResizeDirection == ResizeDirection.Column)
            {
                Column target = spread.Columns[e.ResizeItem];

                var colHdrInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(target.Name);

                string key = E010_MitsumoriCommon.GetWidthKey(colHdrInfo.ItemName);
                if (ViewModel.SpreadWidthInfo.ContainsKey(key))
                {
                    ViewModel.SpreadWidthInfo[key] = target.Width;
                }
                else
                {
                    ViewModel.SpreadWidthInfo.Add(key, target.Width);
                }
            }
        }
       
        /// <summary>
        /// 明細Sp幅変更時の処理
        /// <para>ワークアラウンド限定対応</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spreadMeisai_ResizeEnded(object sender, ResizeEventArgs e)
        {
            if (e.ResizeDirection == ResizeDirection.Column)
            {
                var target = this.spreadMeisho.Columns[e.ResizeItem];

                // spreadMeisho columns are identified by StyleName with the UdtIOMeisaiDetail__
                // prefix, not by Name as in spread_ResizeEnded, but their widths go into the same
                // SpreadWidthInfo map.
                var colHdrInfo = E010_MitsumoriCommon.GetColumnHeaderInfo("UdtIOMeisaiDetail__" + target.StyleName);

                string key = E010_MitsumoriCommon.GetWidthKey(colHdrInfo.ItemName);
                if (ViewModel.SpreadWidthInfo.ContainsKey(key))
                {
                    ViewModel.SpreadWidthInfo[key] = target.Width;
                }
                else
                {
                    ViewModel.SpreadWidthInfo.Add(key, target.Width);
                }
            }
        }

        /// <summary>
        /// Stores a resized lower-spread column width in the map chosen by DataKbn. The guard flag
        /// is cleared in finally even when an exception escapes.
        /// </summary>
        private void shitaSpread_ResizeEnded(object sender, ResizeEventArgs e)
        {
            if (this.shitaMitSpredResizing) return;

            try
            {
                var spread = (KSpreadGrid)sender;

                if (e.ResizeDirection == ResizeDirection.Column)
                {
                    //内訳の下段見積りで変更した場合
                    if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        Column target = spread.Columns[e.ResizeItem];

                        var colHdrInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(target.Name);

                        // For UCHIWAKE, only item names already present in
                        // ShitaSpreadWidthUchiwake are updated; other columns are not added.
                        if (ShitaSpreadWidthUchiwake.ContainsKey(colHdrInfo.ItemName))
                        {
                            ShitaSpreadWidthUchiwake[colHdrInfo.ItemName] = target.Width;
                        }
                    }
                    //明細の下段見積りで変更した場合
                    else if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        // For MEISAI, the resize index is first mapped to a column name to find
                        // the column. The width is then stored under a numeric item index.
                        var colName = this.cnvShitaSpreadColIdxToName(e.ResizeItem);
                        Column target = spread.Columns[colName];
                        int itemIndex = e.ResizeItem;

                        // A resize index past the stored width count is folded back onto the
                        // repeating block of columns. The Lanranor option repeats every 9 columns
                        // after the first 6, otherwise every 6. Example: with Lanranor, index 20
                        // gives ((20 - 6) % 9) + 6 = 11.
                        if (itemIndex > this.ShitaSpreadWidthMeisai.Count)
                        {
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_LANRANOR)
                            {
                                itemIndex = ((itemIndex - 6) % 9) + 6;
                            }
                            else
                            {
                                // Without Lanranor the repeating block is 6 wide. For example,
                                // index 14 gives (14 % 6) + 6 = 8.
                                itemIndex = (itemIndex % 6) + 6;
                            }
                        }

                        // The width stored is the ActualWidth of the rendered header cell found in
                        // the visual tree, not Column.Width. If no header presenter is found,
                        // nothing is stored.
                        var cell = FindVisualChildForSpread<ColumnHeaderCellPresenter>(spread, colName);

                        if (cell != null)
                        {
                            if (this.ShitaSpreadWidthMeisai.ContainsKey(itemIndex))
                            {
                                this.ShitaSpreadWidthMeisai[itemIndex] = cell.ActualWidth;

                                // With Lanranor the width is also mirrored into
                                // shitaMeisaiSpreadWidthInfo and prepared for saving. The column
                                // template below is reapplied whether or not a width was stored.
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_LANRANOR)
                                {
                                    this.shitaMeisaiSpreadWidthInfo[itemIndex] = cell.ActualWidth;
                                    this.setShitaSpreadInfoForSave();
                                }
                            }
                        }

                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_LANRANOR)
                        {
                            this.setMeisaiColumnZennomexTemplate();
                        }
                    }
                }
            }
            finally
            {
                this.shitaMitSpredResizing = false;
            }
        }



        #endregion


        #region IRButtonClass tempTask間受渡し処理

        /// <summary>
        /// 下段見積のスプレッド初期位置の設定
        /// <para>データが無い時だけカーソルを移動させる</para>
        /// </summary>
        /// <remarks>ワークアラウンド対応のため初期ロードで列幅が未設定の時の現象である</remarks>
        public void shitaSpreadInitCarsolPotison()
        {
            // Moves the cursor to row 0, column 1 only when the first stored lower-spread width is
            // zero or less and the grid has at least one row.
            if (this.shitaMeisaiSpreadWidthInfo[0] <= 0
                && this.shitaSpread.Rows.Count > 0)
            {
                this.shitaSpread.ActiveCellPosition = new CellPosition(0, 1);
            }
        }

        #endregion

        #region VisualTree取得メソッド

        /// <summary>
        /// Depth-first search of the visual tree for the first ColumnHeaderCellPresenter whose
        /// cell's ColumnName equals name; returns null if there is none. Presenters without a Cell,
        /// or with another name, are searched further down like any other element.
        /// </summary>
        private T FindVisualChildForSpread<T>(DependencyObject obj, string name) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is ColumnHeaderCellPresenter)
                {
                    var tmp = child as ColumnHeaderCellPresenter;

                    if (tmp.Cell != null)
                    {
                        if (tmp.Cell.Position.ColumnName == name)
                        {
                            return (T)child;
                        }
                    }

                    var childItem = FindVisualChildForSpread<T>(child, name);
                    if (childItem != null) return childItem;
                }
                else
                {
                    var childItem = FindVisualChildForSpread<T>(child, name);
                    if (childItem != null) return childItem;
                }
            }

            return null;
        }
        #endregion
        #region マイナス数値表示対応
        private System.Windows.Media.Brush getNumberForeColor(decimal? dec)
        {
            // minusColor is returned only when the value CnvDec produces is below zero; every
            // other value returns null.
            if (MitsumoriCalc.CnvDec(dec) < 0)
            {
                return this.minusColor;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Builds the column name from the object's type, propName and, for detail types, the
        /// MOTO_TEI_KBN value. For example, propName X with MOTO_TEI_KBN 1 gives
        /// UdtIOUchiwakeDetail__X__1, and a null MOTO_TEI_KBN leaves the name ending in "__". Any
        /// other object type returns without change.
        /// </summary>
        public void SetNumberCellForeColor(Object udtObj, string propName, decimal? decVal)
        {
            var kSpread = this.spread;
            string colName = null;

            if (kSpread.Rows.Count == 0)
                return;

            if (udtObj is UdtIOUchiwakeDetail)
            {
                var udt = udtObj as UdtIOUchiwakeDetail;
                int? kikakuMoto = udt.MOTO_TEI_KBN;
                // In view type 3, when UpperMototeiKbn is set, UnderMototeiKbn replaces the row's
                // own MOTO_TEI_KBN in the column name.
                if (ViewModel.ViewType == 3)
                {
                    if (this.UpperMototeiKbn != null)
                    {
                        kikakuMoto = this.UnderMototeiKbn;
                    }
                }
                colName = "UdtIOUchiwakeDetail__" + propName + "__" + kikakuMoto;
            }
            else if (udtObj is UdtIOMeisaiDetail)
            {
                var udt = udtObj as UdtIOMeisaiDetail;
                int? kikakuMoto = udt.MOTO_TEI_KBN;
                if (ViewModel.ViewType == 3)
                {
                    if (this.UpperMototeiKbn != null)
                    {
                        kikakuMoto = this.UnderMototeiKbn;
                    }
                }
                colName = "UdtIOMeisaiDetail__" + propName + "__" + kikakuMoto;
            }
            else if (udtObj is UdtIOMeisaiInf)
            {
                colName = "UdtIOMeisaiInf__" + propName;
            }
            else
            {
                return;
            }

            // The row is found from the bound data object. No match, or an index at or past the
            // row count, ends the call without change.
            var rowIdx = this.getBindRowIdxByDetail(udtObj);

            if (rowIdx == null)
            {
                return;
            }
            //行数とバインドデータが不一致の場合は処理を抜ける
            if (kSpread.Rows.Count <= rowIdx.Value)
                return;



            // The cell is updated through Dispatcher.Invoke on the control's dispatcher. A name
            // with no matching column yields null from DefaultIfEmpty().First() and leaves the
            // cell untouched.
            this.Dispatcher.Invoke(new Action(delegate()
            {
                var column = kSpread.Columns.Where(A => A.Name == colName).DefaultIfEmpty().First();
                if (column == null)
                {
                    return;
                }
                var cell = kSpread.Rows[rowIdx.Value].Cells[column.Index];
                cell.Foreground = this.getNumberForeColor(decVal);
            }));
        }
        #endregion

        /// <summary>
        /// The menu is suppressed when there is no ViewModel or while IsTreeChanging is set;
        /// otherwise the menu item states are refreshed first.
        /// </summary>
        private void spread_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (this.ViewModel == null)
            {
                e.Handled = true;
                return;
            }
            if (this.IsTreeChanging) { e.Handled = true; return; }

            this.refreshContextMenuAbility();

            // With Lanranor, SystemType 0 and CanEdit, the screen cursor position is saved in
            // dXPointHasuWindow and dYPointHasuWindow. Y is clamped so 128 pixels fit above the
            // bottom of the primary screen; for example, screen height 1080 and cursor Y 1000 give
            // 952.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_LANRANOR)
            {
                // デスクトップ位置取得
                if (((App)Application.Current).SystemType != 0) return;
                if (!this.CanEdit)
                {
                    return;
                }

                System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
                this.dXPointHasuWindow = point.X;
                int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                if (point.Y + 128 > height && height > 128)
                {
                    this.dYPointHasuWindow = height - 128;
                }
                else
                {
                    this.dYPointHasuWindow = point.Y;
                }
            }
        }
    }
}
