/*
 * Reorders the estimate detail grid by up to five sort keys read from application settings, and
 * keeps a per-row display order number that the undo/redo history stores in its snapshots. A LINQ
 * ordering is built whose first key is the stored order number, so rows already numbered keep that
 * order and the configured keys only break ties. The grid is then rebound to the resulting list
 * and each row is restyled by position. The method shares state with the undo/redo object: it
 * reads its undo and redo flags and current index, records the index of the last sort, and writes
 * order numbers into the current snapshot so a later undo or redo can restore the same order.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// Set to true once a sort with at least one configured key has run; this method never sets
        /// it back to false.
        /// </summary>
        public bool IsNarabeKae = false;
        /// <summary>
        /// When set, the next sort first reinitialises the undo/redo buffer and then clears the
        /// flag, so the reset happens once per save.
        /// </summary>
        public bool isSaved = false;

        /// <summary>
        /// 明細SPREAD並べ替え
        /// </summary>
        /// <returns>true：並べ替えOK、false：並べ替えNG</returns>
        public bool sortMeisaiSpread(bool isInitial = false)
        {

            // An empty grid counts as a successful sort, and on this path the window is never
            // disabled.
            if (spreadMeisho.RowCount == 0)
            {
                return true;
            }
            if (isSaved == true)
            {
                initUndoRedoBuffer(isSaved);
                isSaved = false;
            }

            ICollectionView dataView = CollectionViewSource.GetDefaultView(this.spreadMeisho.ItemsSource);

            bool completeSortFlg = false;
            List<Sort_Values> tempArrayList = new List<Sort_Values>();
            // True when neither an undo nor a redo is in progress; in that case the row search
            // further down, which finds the row to select after an undo or redo, is skipped.
            bool undoRedoSelectFlg = (meisaiUndoRedo.isUndoFlg == false && meisaiUndoRedo.isRedoFlg == false);
            // The window stays disabled until the end of the method; no path after this point
            // returns early, so only an exception leaves it disabled.
            this.Win.IsEnabled = false;

            // Each of the five settings slots adds a key only when its item number is above zero,
            // so a zero leaves that slot unused, and slot order sets key priority.
            if (Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_1 > 0)
            {
                tempArrayList.Add(addSortJokenFunc(Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_1, Properties.Settings.Default.ICHIRAN_MEISAI_ORDER_1));
            }

            if (Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_2 > 0)
            {
                tempArrayList.Add(addSortJokenFunc(Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_2, Properties.Settings.Default.ICHIRAN_MEISAI_ORDER_2));
            }

            if (Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_3 > 0)
            {
                tempArrayList.Add(addSortJokenFunc(Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_3, Properties.Settings.Default.ICHIRAN_MEISAI_ORDER_3));
            }

            if (Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_4 > 0)
            {
                tempArrayList.Add(addSortJokenFunc(Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_4, Properties.Settings.Default.ICHIRAN_MEISAI_ORDER_4));
            }

            if (Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_5 > 0)
            {
                tempArrayList.Add(addSortJokenFunc(Properties.Settings.Default.ICHIRAN_MEISAI_KOMOKU_5, Properties.Settings.Default.ICHIRAN_MEISAI_ORDER_5));
            }

            // With no configured keys nothing is reordered, and the method returns false.
            if (tempArrayList.Count > 0)
            {
                IsNarabeKae = true;
                // The direct cast requires the default view over the grid's source to be a
                // ListCollectionView; any other view type throws here.
                ListCollectionView icv = (ListCollectionView)dataView;

                // コミット前に一度セル編集をコミットする
                spreadMeisho.CommitCellEdit(true);
                if (icv.IsEditingItem == true)
                {
                    icv.CommitEdit();
                }

                //// 一旦 ORDER_DISP_NOをnullにセットする
                if (isInitial == true)
                {
                    // On an initial sort every stored order number is cleared, so the configured
                    // keys decide the order and the renumbering branch below assigns fresh
                    // numbers.
                    foreach (UdtReadMeisaiAll x in dataView.SourceCollection)
                    {
                        x.ORDER_DISP_NO = null;
                    }
                }

                int hankyoKbn = 0;
                int ascDesc = 0;

                string bindingNm;
                IOrderedEnumerable<UdtReadMeisaiAll> tempsort;
                // The stored order number is the primary key and the detail flag, descending, the
                // second, so the configured keys only order rows that tie on both.
                tempsort = dataView.SourceCollection.Cast<UdtReadMeisaiAll>().OrderBy(x => x.ORDER_DISP_NO).ThenByDescending(x => x.IS_MEISAI_FLG);

                foreach (Sort_Values sortValue in tempArrayList)
                {
                    hankyoKbn = sortValue.hankyoKbn;
                    ascDesc = sortValue.ascDesc;

                    // 土木金額テキスト出力
                    if (hankyoKbn == 24 || hankyoKbn == 45)
                    {
                        // Keys 24 and 45 are ordered by sortSpecial rather than through a bound
                        // property, and they add no SortDescription to the view.
                        tempsort = sortSpecial(hankyoKbn, ascDesc, tempsort);
                        continue;
                    }

                    bindingNm = getBindingNm(sortValue.hankyoKbn);

                    dataView.SortDescriptions.Add(new SortDescription(bindingNm, ascDesc == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending));

                    // 降順か昇順かで、ソート方法を変更
                    // 下で使うためプロパティ名を変数化
                    string propName = bindingNm;
                    // The ordering runs lazily at ToList, so declaring propObj inside the loop
                    // gives each ThenBy its own captured property, read by reflection for every
                    // row.
                    PropertyInfo propObj = typeof(UdtReadMeisaiAll).GetProperty(propName);

                    if (ascDesc == 0)
                    {
                        tempsort = tempsort.ThenBy(x => propObj.GetValue(x));
                    }
                    else
                    {
                        tempsort = tempsort.ThenByDescending(x => propObj.GetValue(x));
                    }
                }

                // Tree path and then display number break any remaining ties, and ToList evaluates
                // the whole chained ordering once.
                List<UdtReadMeisaiAll> tempList = tempsort.ThenBy(x => x.TREE_DISP_NO_PATH).ThenBy(x => x.DISP_NO).ToList();
                //ソートしてから更新を加えたか判定
                if ((meisaiUndoRedo.isUndoFlg || meisaiUndoRedo.isRedoFlg)
                    && meisaiUndoRedo.lastSortIdx < meisaiUndoRedo.meisaiSpreadUndoRedo.Count
                    && isInitial == false)
                {
                    // This branch replays an undo or redo. Order numbers are copied from the
                    // snapshot taken at the last sort, including that snapshot's deleted rows,
                    // matching rows by UCHIWAKE_NO and MEISAI_NO. The copy is skipped when the
                    // snapshot's first row has no order number.
                    if (meisaiUndoRedo.lastSortIdx >= 0)
                    {
                        if (Enumerable.ElementAt(meisaiUndoRedo.meisaiSpreadUndoRedo[meisaiUndoRedo.lastSortIdx], 0).ORDER_DISP_NO != null)
                        {
                            foreach (var item in tempList)
                            {
                                var updateData = from i in meisaiUndoRedo.meisaiSpreadUndoRedo[meisaiUndoRedo.lastSortIdx]
                                                 where i.UCHIWAKE_NO == item.UCHIWAKE_NO
                                                       &&
                                                       i.MEISAI_NO == item.MEISAI_NO
                                                 select i;
                                foreach (var obj in updateData)
                                {
                                    item.ORDER_DISP_NO = obj.ORDER_DISP_NO;
                                }

                                var deleteUpdateData = from i in meisaiUndoRedo.meisaiSpreadDeleteUndoRedo[meisaiUndoRedo.lastSortIdx]
                                                       where i.UCHIWAKE_NO == item.UCHIWAKE_NO
                                                             &&
                                                             i.MEISAI_NO == item.MEISAI_NO
                                                       select i;
                                foreach (var obj in deleteUpdateData)
                                {
                                    item.ORDER_DISP_NO = obj.ORDER_DISP_NO;
                                }
                            }
                        }
                    }

                    // Rows matched in neither list keep the order number they already had.
                    tempList = tempList.OrderBy(i => i.ORDER_DISP_NO).ToList();
                }
                else if (Enumerable.ElementAt(tempList, 0).ORDER_DISP_NO == null || meisaiUndoRedo.lastSortIdx > meisaiUndoRedo.curIdx)
                {
                    // Reached when the first row has no order number or the last sort index lies
                    // beyond the current history position. The current position becomes the last
                    // sort index, and three rows, for example, are numbered 1, 2 and 3 in sorted
                    // order.
                    int sortCount = 1;
                    meisaiUndoRedo.lastSortIdx = meisaiUndoRedo.curIdx;
                    foreach (var item in tempList)
                    {
                        // Every row is numbered again in the sorted order, so rows added after a
                        // sort do not share a number with the rows already numbered.
                        item.ORDER_DISP_NO = sortCount;

                        if (IsUndoRedoEnabled == true)
                        {
                            // The same number goes into the matching row of the current snapshot,
                            // so replaying that snapshot restores this order.
                            var updateData = from i in meisaiUndoRedo.meisaiSpreadUndoRedo[meisaiUndoRedo.curIdx]
                                             where i.UCHIWAKE_NO == item.UCHIWAKE_NO
                                                   &&
                                                   i.MEISAI_NO == item.MEISAI_NO
                                             select i;
                            foreach (var obj in updateData)
                            {
                                obj.ORDER_DISP_NO = sortCount;
                            }
                        }
                        sortCount++;
                    }

                    if (IsUndoRedoEnabled == true)
                    {
                        // Rows in the current deleted snapshot get negative numbers in list order,
                        // for example -1 and -2 for two rows, keeping them distinct from the
                        // positive numbers of live rows.
                        sortCount = -1;
                        foreach (var obj in meisaiUndoRedo.meisaiSpreadDeleteUndoRedo[meisaiUndoRedo.curIdx])
                        {
                            obj.ORDER_DISP_NO = sortCount;
                            sortCount--;
                        }
                    }

                    tempList = tempList.OrderBy(i => i.ORDER_DISP_NO).ToList();
                }

                // 並び替えをしたListを紐づける
                this.spreadMeisho.ItemsSource = tempList;
                ////GrapeCity.WPF.SpreadGrid内でGrapeCity.WPF.SpreadGrid.SpreadGridItemsSourceをIEnumerableにキャストしているため
                ////上記のような記述に変更する

                // 並び替え後のICollectionViewを取得
                dataView = CollectionViewSource.GetDefaultView(this.spreadMeisho.ItemsSource);
                // This grid row index matches each item's position in tempList, because the grid
                // was just bound to that list.
                int maeGamenRow = 0;

                completeSortFlg = true;

                int idx = 0;
                // idx is the current history position in both cases.
                if (meisaiUndoRedo.isUndoFlg)
                {
                    idx = meisaiUndoRedo.curIdx;
                }
                else
                {
                    idx = meisaiUndoRedo.curIdx;
                }
                foreach (UdtReadMeisaiAll temp in tempList)
                {
                    if ((undoRedoSelectFlg == false && IsUndoRedoEnabled == true))
                    {
                        // Positive entries in meisaiNoList are compared with the retsuMeisaiNo
                        // column and negative ones with the retsuBukenNo column, and the cell text
                        // must parse as a long. The first matching row becomes the row to select,
                        // and setting the flag ends the search for later rows.
                        if (meisaiUndoRedo.meisaiNoList[idx] > 0 && spreadMeisho.Cells[maeGamenRow, retsuMeisaiNo.Index].Value != null)
                        {
                            if (meisaiUndoRedo.meisaiNoList[idx] == long.Parse(spreadMeisho.Cells[maeGamenRow, retsuMeisaiNo.Index].Value.ToString()))
                            {
                                meisaiUndoRedo.rowIdx = maeGamenRow;
                                undoRedoSelectFlg = true;
                            }
                        }
                        else if (meisaiUndoRedo.meisaiNoList[idx] < 0 && spreadMeisho.Cells[maeGamenRow, retsuBukenNo.Index].Value != null)
                        {
                            if (meisaiUndoRedo.meisaiNoList[idx] == long.Parse(spreadMeisho.Cells[maeGamenRow, retsuBukenNo.Index].Value.ToString()))
                            {
                                meisaiUndoRedo.rowIdx = maeGamenRow;
                                undoRedoSelectFlg = true;
                            }
                        }
                    }

                    // A null hidden flag is treated like true, so rows without a filter result
                    // stay visible.
                    if (temp.FILTER_HIDDEN_FLG == true || temp.FILTER_HIDDEN_FLG == null)
                    {
                        this.spreadMeisho.Rows[maeGamenRow].IsVisible = true;
                    }
                    else
                    {
                        this.spreadMeisho.Rows[maeGamenRow].IsVisible = false;
                    }

                    // Cell types, height, colours and note markers are applied by row position, so
                    // they are set again now that each row shows a different item.
                    changeCellType(maeGamenRow, temp);
                    RowHeightAdjustMeisai(maeGamenRow);
                    initialMitsumoriKakusuMeisaiColorRow(maeGamenRow, temp.HAIJO_FLG_0, temp.MEISAI_ZOKUSEI_KBN);
                    SetCommentFusenColor(temp, maeGamenRow);

                    SetCellSpreadMeisho(maeGamenRow);

                    maeGamenRow++;
                }
            }

            if (isInitial == true)
            {
                // On an initial sort the grid scrolls to the top-left cell and makes it active.
                if (this.spreadMeisho.RowCount > 0)
                {
                    this.spreadMeisho.ShowCell(0, 0, VerticalPosition.Nearest, HorizontalPosition.Left);
                    this.spreadMeisho.ActiveCellPosition = new CellPosition(0, 0);
                }
            }

            // Outside edit mode, in read-only mode, or when IsHaitaOn is false, every column is
            // locked after the sort.
            if (this.EditMode == false || this.IsReadOnly == true || this.IsHaitaOn == false)
            {
                foreach (var col in this.spreadMeisho.Columns)
                {
                    col.Locked = true;
                }
            }

            this.Win.IsEnabled = true;

            // True only when at least one sort key was configured and applied.
            return completeSortFlg;
        }
    }
}
