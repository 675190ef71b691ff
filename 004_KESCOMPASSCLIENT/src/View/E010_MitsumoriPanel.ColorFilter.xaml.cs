/*
 * Applies per-column filters to the estimate detail grid `spreadMeisho` and supplies column data
 * for export. Each row of `UdtReadMeisaiAll` carries `FILTER_HIDDEN_FLG` and
 * `FILTER_REASON_COLUMN`. Setting the flag to false and naming a column marks the row as excluded
 * by that column. Setting it back to true with an empty reason undoes that, and only when the
 * stored reason is the column being filtered. `getBackgroundColor` builds the colour choices for a
 * column from the grid's cell, row and column backgrounds, and `colorFilter` applies the user's
 * ticked and unticked colours back onto the rows. `mojiFilter` does the same for value choices.
 * Both filters walk the data source with a running index used as the grid row, so they rely on the
 * source order matching the grid's row order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// MitsumoriPanel.xaml 的互動邏輯
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl , INotifyPropertyChanged
    {
        #region "Filter"
        /// <summary>
        /// Builds the distinct background colours shown in one column, as a list with one entry per
        /// colour name. The entry's IsSelected is true if any contributing row has a true flag.
        /// </summary>
        private List<VmColorObject> getBackgroundColor(int col, IEnumerable<UdtReadMeisaiAll> meisaiData, string filterColumnName)
        {
            var list = new List<VmColorObject>();

            // The counter is kept in step with the enumeration of ItemsSource, and is advanced on
            // the skip path as well. That lets it index `spreadMeisho.Cells` and `Rows` for the
            // current item.
            int row = 0;
            foreach (var item in spreadMeisho.ItemsSource)
            {
                IEnumerable<UdtReadMeisaiAll> listData = meisaiData.Where(i => i.MEISAI_NO == ((UdtReadMeisaiAll)item).MEISAI_NO);

                #region カラム・行・セルのいずれかに、背景色が適用されているのかを調べる
                // Rows already excluded by a different column's filter are skipped, so they add no
                // colour to this column's list. Rows excluded by this column, or not excluded at
                // all, still contribute.
                if (((UdtReadMeisaiAll)item).FILTER_REASON_COLUMN != filterColumnName &&
                    ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG != true)
                {
                    row++;
                    continue;
                }

                // If any of them has background color will get the color
                if (listData.Count() > 0)
                {
                    VmColorObject color = new VmColorObject();
                    string colorName = string.Empty;
                    // The colour is resolved by precedence: cell background first, then row
                    // background, then column background. If none is set, the row falls back to
                    // the "nashi" entry.
                    if (spreadMeisho.Cells[row, col].Background != null)
                    {
                        var cl2 = spreadMeisho.Cells[row, col].Background.ToString();

                        // The brush text is parsed back into a new `SolidColorBrush` so the list
                        // item owns its own brush. The text is kept as the Name, which is the key
                        // used for de-duplication below.
                        SolidColorBrush sc = (SolidColorBrush)new BrushConverter().ConvertFromString(cl2);
                        color.Background = sc;
                        color.Name = cl2;
                        color.IsSelected = ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG;
                        colorName = cl2;
                    }
                    else if (spreadMeisho.Rows[row].Background != null)
                    {
                        var rowcl2 = spreadMeisho.Rows[row].Background.ToString();

                        SolidColorBrush sc = (SolidColorBrush)new BrushConverter().ConvertFromString(rowcl2);
                        color.Background = sc;
                        color.Name = rowcl2;
                        color.IsSelected = ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG;
                        colorName = rowcl2;
                    }
                    else if (spreadMeisho.Columns[col].Background != null)
                    {
                        var colcl2 = spreadMeisho.Columns[col].Background.ToString();

                        SolidColorBrush sc = (SolidColorBrush)new BrushConverter().ConvertFromString(colcl2);
                        color.Background = sc;
                        color.Name = colcl2;
                        color.IsSelected = ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG;
                        colorName = colcl2;
                    }
                    else
                    {
                        //Not any
                        color.Name = "nashi";
                        color.IsSelected = ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG;
                        colorName = "nashi";
                    }

                    // Only the first row seen for a colour creates an entry. Later rows with the
                    // same colour can only upgrade that entry from unselected to selected.
                    var indx = list.Where(itemcolor => itemcolor.Name == colorName).ToList();
                    if (indx.Count() == 0)
                    {
                        list.Add(color);
                    }
                    else
                    {
                        foreach (var item2 in list)
                        {
                            if (item2.Name == colorName)
                            {
                                // An unselected entry meets a row whose flag is true, so it is
                                // replaced by a selected copy. Removing and re-adding moves that
                                // colour to the end of the list.
                                if (item2.IsSelected != true && ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG == true)
                                {
                                    list.RemoveAll(x => x.Name == colorName);
                                    VmColorObject objChange = new VmColorObject();
                                    objChange.Name = color.Name;
                                    objChange.Background = color.Background;
                                    objChange.IsSelected = true;
                                    list.Add(objChange);
                                    break;
                                }
                                else if (item2.IsSelected == true && ((UdtReadMeisaiAll)item).FILTER_HIDDEN_FLG == true)
                                {
                                    // Both existing and new rows are selected, so the existing
                                    // entry already covers this colour.
                                    break;
                                }
                                // Every other combination keeps the existing entry unchanged. This
                                // includes the case where the entry is selected and the new row's
                                // flag is false.
                                break;
                            }
                        }
                    }
                }
                // The counter is advanced for every processed item, whether or not it contributed
                // a colour.
                row++;
            }
            #endregion
            return list;
        }
        /// <summary>
        /// Applies a colour selection to the rows for one column. The first step handles an
        /// unticked "nashi". After that comes either a "selectall" reset or a per-row colour match,
        /// and then a pass for a ticked "nashi". Row excluded state is changed in place on the
        /// items of `meisaidataSource`.
        /// </summary>
        private void colorFilter(List<VmColorObject> isCheckedListClr, List<VmColorObject> isnotCheckedListClr, int col, IEnumerable<UdtReadMeisaiAll> meisaidataSource, string filterColumnName)
        {
            int row = 0;
            // When "nashi" is unticked, rows without a cell colour are excluded by this column.
            // Rows already excluded elsewhere keep their flag and reason.
            IEnumerable<VmColorObject> ListClr = isnotCheckedListClr.Where(i => i.Name == "nashi");
            if (ListClr.Count() > 0)
            {
                row = 0;
                foreach (var item in meisaidataSource)
                {
                    // Only the cell background is tested here. A row coloured by its row
                    // background is first excluded, and is then restored by the next check in the
                    // same iteration.
                    if (spreadMeisho.Cells[row, col].Background == null)
                    {
                        if (item.FILTER_HIDDEN_FLG == true)
                        {
                            item.FILTER_REASON_COLUMN = filterColumnName;
                            item.FILTER_HIDDEN_FLG = false;
                        }
                    }
                    if (spreadMeisho.Rows[row].Background != null)
                    {
                        // カラムの背景色より行の背景色が優先する ため、Resetはあってもなくても良い
                        if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == filterColumnName)
                        {
                            item.FILTER_HIDDEN_FLG = true;
                            item.FILTER_REASON_COLUMN = string.Empty;
                        }
                    }

                    row++;
                }
            }
            //check all is selected
            IEnumerable<VmColorObject> listSelectAll = isCheckedListClr.Where(item => item.Name == "selectall");
            // A ticked "selectall" entry restores every row whose exclusion was recorded against
            // this column. The per-colour pass is skipped entirely.
            if (listSelectAll.Count() > 0)
            {
                foreach (var item2 in meisaidataSource)
                {
                    if (item2.FILTER_HIDDEN_FLG == false && item2.FILTER_REASON_COLUMN == filterColumnName)
                    {
                        item2.FILTER_HIDDEN_FLG = true;
                        item2.FILTER_REASON_COLUMN = string.Empty;
                    }
                }
            }
            else
            {
                // Each row's effective colour is found with the same cell, row, column precedence
                // as `getBackgroundColor`. A matching ticked colour restores the row, and anything
                // else excludes it.
                row = 0;
                foreach (var item in meisaidataSource)
                {
                    if (spreadMeisho.Cells[row, col].Background != null)
                    {
                        var bkcolor = spreadMeisho.Cells[row, col].Background.ToString();
                        SolidColorBrush scBkColor = (SolidColorBrush)new BrushConverter().ConvertFromString(bkcolor);
                        // Matching compares brush text, such as "#FFFF0000", against each ticked
                        // entry's Background text. The "selectall" and "nashi" entries are left
                        // out, since they are not colours.
                        var listSelect = isCheckedListClr.Where(i => i.Name != "selectall" && i.Name != "nashi" && i.Background.ToString() == bkcolor);
                        if (listSelect.Count() > 0)
                        {
                            if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == filterColumnName)
                            {
                                item.FILTER_HIDDEN_FLG = true;
                                item.FILTER_REASON_COLUMN = string.Empty;
                            }
                        }
                        else
                        {
                            // An unticked colour excludes the row only when its flag is still
                            // true. A row already excluded keeps its original reason column.
                            if (item.FILTER_HIDDEN_FLG == true)
                            {
                                item.FILTER_HIDDEN_FLG = false;
                                item.FILTER_REASON_COLUMN = filterColumnName;
                            }
                        }
                    }
                    else if (spreadMeisho.Rows[row].Background != null)
                    {
                        var bkcolor = spreadMeisho.Rows[row].Background.ToString();
                        SolidColorBrush scBkColor = (SolidColorBrush)new BrushConverter().ConvertFromString(bkcolor);
                        var listSelect = isCheckedListClr.Where(i => i.Name != "selectall" && i.Name != "nashi" && i.Background.ToString() == bkcolor);
                        if (listSelect.Count() > 0)
                        {
                            if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == filterColumnName)
                            {
                                item.FILTER_HIDDEN_FLG = true;
                                item.FILTER_REASON_COLUMN = string.Empty;
                            }
                        }
                        else
                        {
                            if (item.FILTER_HIDDEN_FLG == true)
                            {
                                item.FILTER_HIDDEN_FLG = false;
                                item.FILTER_REASON_COLUMN = filterColumnName;
                            }
                        }
                    }
                    else if (spreadMeisho.Columns[col].Background != null) {
                        var bkcolorcol = spreadMeisho.Columns[col].Background.ToString();
                        SolidColorBrush scBkColor = (SolidColorBrush)new BrushConverter().ConvertFromString(bkcolorcol);
                        var listSelect = isCheckedListClr.Where(i => i.Name != "selectall" && i.Name != "nashi" && i.Background.ToString() == bkcolorcol);
                        if (listSelect.Count() > 0)
                        {
                            if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == filterColumnName)
                            {
                                item.FILTER_HIDDEN_FLG = true;
                                item.FILTER_REASON_COLUMN = string.Empty;
                            }
                        }
                        else
                        {
                            if (item.FILTER_HIDDEN_FLG == true)
                            {
                                item.FILTER_HIDDEN_FLG = false;
                                item.FILTER_REASON_COLUMN = filterColumnName;
                            }
                        }
                    }
                    else
                    {
                        // A row with no colour at any level is excluded here. It may be restored
                        // by the ticked "nashi" pass that follows.
                        if (item.FILTER_HIDDEN_FLG == true)
                        {
                            item.FILTER_HIDDEN_FLG = false;
                            item.FILTER_REASON_COLUMN = filterColumnName;
                        }
                    }
                    row++;
                }

                //set flg for nashi
                listSelectAll = isCheckedListClr.Where(i => i.Name == "nashi");
                // A ticked "nashi" restores rows that have no cell, row or column background, and
                // only when their exclusion belongs to this column.
                if (listSelectAll.Count() > 0)
                {
                    row = 0;
                    foreach (var item in meisaidataSource)
                    {
                        if (spreadMeisho.Cells[row, col].Background == null && spreadMeisho.Rows[row].Background == null && spreadMeisho.Columns[col].Background == null)
                        {
                            // Filtering by the row's own MEISAI_NO always finds at least the row
                            // itself, so the count check is always true.
                            IEnumerable<UdtReadMeisaiAll> listData = meisaidataSource.Where(i => i.MEISAI_NO == item.MEISAI_NO);
                            if (listData.Count() > 0 && item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == filterColumnName)
                            {
                                item.FILTER_HIDDEN_FLG = true;
                                item.FILTER_REASON_COLUMN = string.Empty;
                            }
                        }
                        row++;
                    }
                }
            }
        }
        /// <summary>
        /// Applies a value selection for one column to the rows, using the same flag and reason
        /// rules as `colorFilter`. The entry named "（すべて選択）" acts as select-all.
        /// </summary>
        private void mojiFilter(List<VmCheckObject> isCheckedList, string columnName, IEnumerable<UdtReadMeisaiAll> meisaidataSource)
        {
            // When the select-all entry is in the ticked list, every row excluded by this column
            // is restored. No per-row lookup is made in that case.
            var selAllItem = isCheckedList.Where(item => item.Name == "（すべて選択）");
            if (selAllItem.Count() > 0)
            {
                foreach (var item in meisaidataSource)
                {
                    if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == columnName)
                    {
                        item.FILTER_HIDDEN_FLG = true;
                        item.FILTER_REASON_COLUMN = string.Empty;
                    }
                }
            }
            else
            {
                foreach (var item in meisaidataSource)
                {
                    // Any element returned by `getColumnData` for the row keeps or restores it. An
                    // empty result sends the row to exclusion below.
                    var rslist = getColumnData(item, isCheckedList, columnName);
                    if (rslist.Count() != 0)
                    {
                        foreach (var item2 in rslist)
                        {
                            // The condition does not depend on `item2`, so only the first pass can
                            // change the row. The `continue` then skips the exclusion step.
                            if (item.FILTER_HIDDEN_FLG == false && item.FILTER_REASON_COLUMN == columnName)
                            {
                                item.FILTER_HIDDEN_FLG = true;
                                item.FILTER_REASON_COLUMN = string.Empty;
                            }
                        }
                        continue;
                    }
                    // The row is excluded by this column only when its flag is still true, so an
                    // existing exclusion from another column is left as it was.
                    if (item.FILTER_HIDDEN_FLG == true)
                    {
                        item.FILTER_HIDDEN_FLG = false;
                        item.FILTER_REASON_COLUMN = columnName;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the object's `ToString()` text, or an empty string when the value is null.
        /// </summary>
        private static string NullToString(object Value)
        {
            return Value != null ? Value.ToString() : "";
        }
        #endregion

        #region "見積明細"
        /// <summary>
        /// 見積明細のCellのスクリーン座標位置を取得
        /// </summary>
        /// <param name="cell">対象行・列</param>
        /// <returns>The cells bounds.</returns>
        private Point getMeisaiCellScreenPosition(GrapeCity.Windows.SpreadGrid.Cell cell)
        {
            // 見積明細GcSpreadGridのスクリーン座標取得
            var controlPosition = spreadMeisho.PointToScreen(new Point(0, 0));

            // 見積明細GcSpreadGridのCell座標位置取得
            var rect = spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, GrapeCity.Windows.SpreadGrid.SpreadArea.Cells);

            // The control's screen origin is divided by the DPI scale, then the cell bounds are
            // added. For example, an origin of (300,150) at scale 1.5 with a cell at left 40, top
            // 20 gives (240,120).
            var dpiScaleFactor = ControlsUtility.GetDpiScaleFactor(this); // DPIスケーリングも考慮する

            // 見積明細GcSpreadGridのスクリーン座標とCell座標位置を足して返す
            return new Point(controlPosition.X / dpiScaleFactor.X + rect.Left, controlPosition.Y / dpiScaleFactor.Y + rect.Top);
        }

        #endregion
        /// <summary>
        /// Collects widths for the visible grid columns in column order. Visible columns for which
        /// `SetColumnWidthForSpreadMeisho` returns null are left out, so the list can be shorter
        /// than the visible column count.
        /// </summary>
        public List<double> setColumnMeishoSpreadExcel()
        {
            List<double> list = new List<double>();
            double? width = null;
            foreach (var item in spreadMeisho.Columns)
            {
                if (item.IsVisible)
                {
                    width = SetColumnWidthForSpreadMeisho(item.StyleName);
                    if (width != null)
                    {
                        list.Add((double)width);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Resolves one column's width from its header item name. A width saved in
        /// `ViewModel.SpreadWidthInfo` under the derived key wins. Otherwise the width stored in
        /// `ColumnInf` is used.
        /// </summary>
        public double SetCoulumnWidthExcel(Column col)
        {
            double colWidth = 0;
            var colName = col.Name;
            DObjMitsumoriColumnHeader column = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
            string widthKey = E010_MitsumoriCommon.GetWidthKey(column.ItemName);
            double? width = null;
            if (ViewModel.SpreadWidthInfo.ContainsKey(widthKey))
            {
                width = ViewModel.SpreadWidthInfo[widthKey];
            }
            else if (ColumnInf.ContainsKey(column.ItemName))
            {
                width = ColumnInf[column.ItemName].Width;
            }
            // When neither source has an entry for the item name, the method returns 0 instead of
            // null.
            if (width != null)
            {
                colWidth = (double)width;
            }
            return colWidth;
        }
    }
}
