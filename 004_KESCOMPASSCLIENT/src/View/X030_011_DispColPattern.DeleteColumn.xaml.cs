/*
 * Builds the calculation-pattern candidate lists and adds or hides columns in the setting grids,
 * for both the UCHIWAKE and MEISAI sides, which UchiMeiKbn chooses between. addDispColumn inserts
 * the visible candidate rows at the active column. deleteColumn flags the active column's item
 * hidden. Both then renumber DISP_NO, refresh the setting grid, rebind the matching search grid
 * and call selectColumn to reselect and scroll. setActiveColumn moves the active cell to the
 * clicked column from a mouse event, and both flows read that active cell and return early when
 * there is none. MakeSpreadWidthInfo pairs column IDs with widths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern
    {
        /// <summary>
        /// 内訳計算列データ設定
        /// </summary>
        private void setUchiwakeCulcColumnDetail()
        {
            // 内訳計算式パターンマスタデータをビューモデルにセット
            uchiwakeCulcColumnDetail = new ObservableCollection<VmKeisanPattern>(
                calcPtnList
                    .Where(A => A.UCHI_MEI_KBN == 0)
                    .Select(A => new VmKeisanPattern(A, netTeiKbnList, uchiwakeCalcItemList))
                    .ToList()
            );

            // 出力項目パターン詳細データにセットされている計算列を除く
            foreach (var item in uchiwakeCulcColumnInfList)
            {
                // Only the first pattern with a matching KEISAN_PATTERN_NO is removed, and only
                // when that column entry is not hidden, since the flag tested belongs to the outer
                // item. For example, with entries for pattern 3 (visible) and pattern 5 (hidden),
                // 3 leaves the candidate list and 5 stays selectable.
                var delItem = uchiwakeCulcColumnDetail
                    .Where(A => A.KeisanPatternDetail.KEISAN_PATTERN_NO == item.KEISAN_PATTERN_NO && item.COL_HIDDEN_FLG == false)
                    .FirstOrDefault();

                if (delItem != null)
                {
                    uchiwakeCulcColumnDetail.Remove(delItem);
                }
            }
        }

        /// <summary>
        /// 明細計算列データ設定
        /// </summary>
        private void setMeisaiCulcColumnDetail()
        {
            // 明細計算式パターンマスタデータをビューモデルにセット
            meisaiCulcColumnDetail = new ObservableCollection<VmKeisanPattern>(
                calcPtnList
                    .Where(A => A.UCHI_MEI_KBN == 1)
                    .Select(A => new VmKeisanPattern(A, netTeiKbnList, meisaiCalcItemList))
                    .ToList()
            );

            // 出力項目パターン詳細データにセットされている計算列を除く
            foreach (var item in meisaiCulcColumnInfList)
            {
                // Same exclusion as on the UCHIWAKE side: a visible column entry removes its first
                // matching pattern, and a hidden one leaves the candidate list unchanged.
                var delItem = meisaiCulcColumnDetail
                    .Where(A => A.KeisanPatternDetail.KEISAN_PATTERN_NO == item.KEISAN_PATTERN_NO && item.COL_HIDDEN_FLG == false)
                    .FirstOrDefault();

                if (delItem != null)
                {
                    meisaiCulcColumnDetail.Remove(delItem);
                }
            }
        }

        /// <summary>
        /// 表示項目へ追加
        /// </summary>
        private void addDispColumn(KSpreadGrid settingSpread, ObservableCollection<UdtIOColumnPatternDetail> dispColumnDetail, ObservableCollection<UdtIOColumnPatternDetail> selectedDetail)
        {
            int insertColIdx = 0;
            int dispIdx = 0;
            IEnumerable<UdtIOColumnPatternDetail> selItem = null;

            // クリックしたセルの列インデックスを取得する
            if (settingSpread.ColumnCount > 0)
            {
                // Without an active cell there is no insertion point, so nothing is added.
                if (settingSpread.ActiveCell == null) { return; } // ※ 表示書類グリッド(左)のセルを右クリックすることで、activeCellがnullの場合がある
                insertColIdx = settingSpread.ActiveCell.Position.Column;     // 選択したセルの列
            }
            else
            {
                // An empty grid has no active cell to read, so insertion starts at the front.
                insertColIdx = 0;
            }

            // 列名が設定されており、非表示フラグがFalseのデータを選択
            selItem = dispColumnDetail.Where(A => A.COL_HIDDEN_FLG == false).ToArray();

            // selItem was built with ToArray, so Count does not re-run the filter; with no visible
            // rows the user is warned and neither list is changed.
            if (selItem.Count() == 0)
            {
                MessageBox.Show(Message.WX030_001,
                                Display.DLG_MESSAGE,
                                MessageBoxButton.OK,
                                MessageBoxImage.Exclamation);
                return;
            }

            // 内訳項目設定リストに選択した項目を追加する
            foreach (var item in selItem)
            {
                // Advancing the index keeps the candidates in their original order. For example,
                // with insertColIdx 2 and three items, they land at 2, 3 and 4, and the index ends
                // at 5. That value is later passed to selectColumn, so the column after the block
                // is selected, or the last column if the block ended the grid. Insert needs the
                // index to be at most selectedDetail.Count.
                selectedDetail.Insert(insertColIdx, item);
                insertColIdx++;    // クリックしたセルの列インデックスをインクリメント
            }
            // 表示順の再設定
            foreach (var item in selectedDetail)
            {
                // DISP_NO is renumbered 0..n-1 over the whole list, so items after the insertion
                // point shift up by the number inserted.
                item.DISP_NO = dispIdx;
                dispIdx++;
            }

            // 表示項目スプレッドに、指定したデータをセットする
            refreshSettingSpread(settingSpread, selectedDetail);

            // 項目出力パターン詳細データを再設定する
            switch (UchiMeiKbn)
            {
                // Only the side given by UchiMeiKbn has its candidate list rebuilt and rebound;
                // any other value skips this step.
                case UCHI_MEI_KBN.UCHIWAKE:
                    this.setUchiwakeDispColumnDetail();
                    uchiwakeDispColumn_Spread.ItemsSource = uchiwakeDispColumnDetail;
                    break;
                case UCHI_MEI_KBN.MEISAI:
                    this.setMeisaiDispColumnDetail();
                    meisaiDispColumn_Spread.ItemsSource = meisaiDispColumnDetail;
                    break;
            }

            // 移動したセルを選択状態にする
            selectColumn(insertColIdx, settingSpread);
        }

        /// <summary>
        /// 表示項目から削除
        /// </summary>
        private void deleteColumn()
        {
            UdtIOColumnPatternDetail item = null;                                                       // 削除項目データ
            int selColIndex = 0;                                                                        // 削除項目の列インデックス

            switch (UchiMeiKbn)
            {
                // 内訳
                case UCHI_MEI_KBN.UCHIWAKE:

                    // With no active cell there is no column to hide, so the method returns
                    // without changes.
                    if (uchiwakeSettingSpread.ActiveCell == null) { return; }

                    var selCol = this.uchiwakeSettingSpread.ActiveCell.Position;      // 選択したセルの情報を取得
                    selColIndex = selCol.Column;                                      // 選択したセルの列
                    // The grid column index is used directly as a list index, which relies on the
                    // grid columns following uchiwakeSelectedDetail order; ElementAt throws if the
                    // index is past the end.
                    item = uchiwakeSelectedDetail.ElementAt(selColIndex);            // 選択したセルの列の「項目ID」を設定

                    // After the column goes, selColIndex is reused for the reselection. If the
                    // last column was deleted, it equals ColumnCount and selectColumn steps back
                    // to the new last column.
                    if (item != null)
                    {

                        // The item is flagged hidden rather than removed here, and
                        // setUchiwakeSelectedDetail is called before DISP_NO is renumbered from 0
                        // over uchiwakeSelectedDetail.
                        item.COL_HIDDEN_FLG = true;     // 非表示フラグON
                        setUchiwakeSelectedDetail();    // 内訳項目設定スプレットの行ソース

                        // 表示順を再設定
                        int dispIdx = 0;
                        foreach (var setItem in uchiwakeSelectedDetail)
                        {
                            setItem.DISP_NO = dispIdx;
                            dispIdx++;
                        }

                        // 表示項目スプレッドに、指定したデータをセットする
                        refreshSettingSpread(uchiwakeSettingSpread, uchiwakeSelectedDetail);


                        // Membership of COL_2_ID in keisanColNm decides which search list gets the
                        // column back: calculation candidates or ordinary display candidates.
                        if (keisanColNm.Contains(item.COL_2_ID))
                        {
                            // 削除した行が計算列だった場合
                            setUchiwakeCulcColumnDetail();                                              // 内訳計算項目検索スプレットの行ソース(分類区分ごと)
                            // The pattern number is cleared only after the candidate list has been
                            // rebuilt, which runs with the item's old KEISAN_PATTERN_NO still set.
                            item.KEISAN_PATTERN_NO = null;
                            uchiwakeCulcColumn_Spread.ItemsSource = uchiwakeCulcColumnDetail;
                        }
                        else
                        {
                            // 削除した行が計算列以外だった場合
                            setUchiwakeDispColumnDetail();                                              // 内訳項目検索スプレットの行ソース(分類区分ごと)
                            uchiwakeDispColumn_Spread.ItemsSource = uchiwakeDispColumnDetail;
                        }

                        // 移動したセルを選択状態にする
                        selectColumn(selColIndex, uchiwakeSettingSpread);

                    }
                    break;

                // 明細
                case UCHI_MEI_KBN.MEISAI:

                    if (meisaiSettingSpread.ActiveCell == null) { return; } // ※ タブで設定した後に「削除」処理を行うと
                    // 　(右クリックを行った時のセルと、ボタン操作を行ったセルの位置が異なる場合があるため)


                    // 内訳項目設定リスト内で、削除したい項目IDを持つ、項目データを取得する
                    selColIndex = meisaiSettingSpread.ActiveCell.Position.Column;                     // 選択したセルの列
                    // Same one-to-one mapping of grid column to list position as on the UCHIWAKE
                    // side.
                    item = meisaiSelectedDetail.ElementAt(selColIndex);                               // 選択したセルの列の「項目ID」を設定

                    if (item != null)
                    {
                        // Flagged hidden, then meisaiSelectedDetail is rebuilt and its DISP_NO
                        // renumbered from 0, as on the UCHIWAKE side.
                        item.COL_HIDDEN_FLG = true;
                        setMeisaiSelectedDetail();

                        int dispIdx = 0;
                        foreach (var setItem in meisaiSelectedDetail)
                        {
                            setItem.DISP_NO = dispIdx;
                            dispIdx++;
                        }

                        refreshSettingSpread(meisaiSettingSpread, meisaiSelectedDetail);

                        // COL_2_ID found in keisanColNm sends the column back to the calculation
                        // candidates; otherwise it returns to the display candidates.
                        if (keisanColNm.Contains(item.COL_2_ID))
                        {
                            // 削除した行が計算列だった場合
                            setMeisaiCulcColumnDetail();                                              // 明細計算項目検索スプレットの行ソース(分類区分ごと)
                            // Cleared after setMeisaiCulcColumnDetail has run, so the rebuild
                            // still sees the old pattern number.
                            item.KEISAN_PATTERN_NO = null;
                            meisaiCulcColumn_Spread.ItemsSource = meisaiCulcColumnDetail;
                        }
                        else
                        {
                            // 削除した行が計算列以外だった場合
                            setMeisaiDispColumnDetail();                                              // 明細項目検索スプレットの行ソース(分類区分ごと)
                            meisaiDispColumn_Spread.ItemsSource = meisaiDispColumnDetail;
                        }

                        // 移動したセルを選択状態にする
                        selectColumn(selColIndex, meisaiSettingSpread);

                    }
                    break;
            }
        }

        /// <summary>
        /// 列を選択する
        /// </summary>
        /// <param name="colIdx">列インデックス</param>
        /// <param name="spread">スプレット</param>
        private void selectColumn(int colIdx, KSpreadGrid spread)
        {
            // 列が0の場合は処理を抜ける
            if (spread.ColumnCount == 0) { return; }

            // Always a 1x1 range in row 0, because only the column matters for these grids.
            CellRange val = null; // 選択範囲
            // An index equal to ColumnCount, as after deleting the last column or inserting at the
            // end, selects the column before it. For example, with 4 columns and colIdx 4, column
            // 3 is selected.
            if (colIdx < spread.ColumnCount)
            {
                // 移動したセルを選択状態にする
                val = new CellRange(0, colIdx, 1, 1);
            }
            else
            {
                // 移動したセルを選択状態にする
                val = new CellRange(0, colIdx - 1, 1, 1);
            }

            // SelectionType.New replaces any previous selection, and ShowColumn then scrolls the
            // chosen column into view.
            spread.Select(val, SelectionType.New);

            // 移動したセルまでスクロールする
            spread.ShowColumn(val.Column, HorizontalPosition.NearestEdge);

        }

        /// <summary>
        /// 表示項目グリッド列数チェック
        /// </summary>
        /// <returns></returns>
        private bool checkColumnCount()
        {
            // Both sides must hold at least one selected column; either list being empty gives
            // false.
            if (uchiwakeSelectedDetail.Count() == 0
             || meisaiSelectedDetail.Count() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 現在アクティブな列を設定
        /// </summary>
        /// <param name="spread"></param>
        /// <param name="e"></param>
        private void setActiveColumn(KSpreadGrid spread, MouseButtonEventArgs e)
        {
            // クリックしたセルを調べる
            var info = spread.HitTest(e.GetPosition(spread));
            // A click on a column resize edge leaves the active cell unchanged.
            if (info is ResizeEdgeHitTestInfo)
            {
                // 列のサイズ変更を行った場合は処理を行わない
                return;
            }

            // ヘッダ部の場合も処理を行わない
            if (info is CellHitTestInfo)
            {
                var cellInfo = (CellHitTestInfo)info;

                // Only the cell area and the row header move the active column; clicks in the
                // column header and every other area return without changes.
                switch (cellInfo.Area)
                {
                    case SpreadArea.Cells:
                    case SpreadArea.RowHeader:
                        break;
                    case SpreadArea.ColumnHeader:
                        return;
                    default:
                        return;
                }

                // 現在アクティブな位置情報を取得し、移動先の列インデックスを設定
                var pos = new CellPosition(0, cellInfo.ColumnIndex);
                // Row 0 is used because the add and delete flows read only the column of the
                // active cell.
                spread.ActiveCellPosition = pos;
            }
        }


        #region データ取得

        #endregion

        #region 画面

        /// <summary>
        /// スプレッド幅情報作成
        /// </summary>
        /// <param name="colList"></param>
        /// <param name="widthList"></param>
        /// <param name="isDefaultChange"></param>
        /// <returns></returns>
        public Dictionary<string, double> MakeSpreadWidthInfo(ArrayList colList, ArrayList widthList, bool isDefaultChange)
        {
            Dictionary<string, double> ret = new Dictionary<string, double>();

            string colID = null;
            double width = 0;

            // Pairs stop at the shorter list, so extra IDs or widths are ignored.
            for (int i = 0; i < colList.Count && i < widthList.Count; ++i)
            {
                colID = colList[i].ToString();
                // Each width must be a boxed double; an int or other type throws
                // InvalidCastException on this cast.
                width = (double)widthList[i];
                // For a duplicate column ID the first width wins. For example, IDs A, B, A with
                // widths 10, 20, 30 give A=10 and B=20.
                if (!ret.ContainsKey(colID))
                {
                    ret.Add(colID, width);
                }
            }
            return ret;
        }

        #endregion
    }
}
