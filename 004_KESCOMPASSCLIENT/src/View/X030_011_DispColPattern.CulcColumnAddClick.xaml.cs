/*
 * Handles column editing on the column-pattern screen, whose two tabs, breakdown and detail, are
 * chosen by UchiMeiKbn; each tab has its own list of selected column details, a list of
 * calculation items and a pool of calculation column slots. Adding a calculation item or moving a
 * column changes the tab's selected list, renumbers DISP_NO from 0 in list order, and rebuilds the
 * settings grid through refreshSettingSpread, so the list order is what the grid shows. Column
 * widths are stored in spreadWidthInfo under width keys, and edits raise the update flag so
 * unsaved changes can be detected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using CommonConstant = SYMETEC_COMMON_LIB.Constant.CommonConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 列パターン表示設定
    /// </summary>
    public partial class X030_011_DispColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        /// 計算項目追加ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void culcColumnAdd_Click(object sender, RoutedEventArgs e)
        {
            // 列の追加位置（選択セルの一つ前の位置）
            int InsIndex = 0;
            // 列順の採番値
            var DispNo = 0;
            // タブ選択種類（内訳/明細）
            switch (UchiMeiKbn)
            {
                // Breakdown tab; the detail case below follows the same steps with the meisai
                // fields.
                case UCHI_MEI_KBN.UCHIWAKE:
                    // Without an active cell there is no insert position, so nothing is added.
                    if (uchiwakeSettingSpread.ActiveCell == null)
                    {
                        return;
                    }
                    // New columns go in front of the active column, e.g. with active column 2 and
                    // two new items, the items land at 2 and 3 and the old column 2 moves to 4.
                    InsIndex = uchiwakeSettingSpread.ActiveCell.Position.Column;

                    // 未使用の計算項目を取得 
                    var uchiwakeProps = uchiwakeCulcColumnDetail.Where(x => x.ColHiddenFlg == false).ToList();

                    // 選択した計算項目が配列に指定されていたら、未使用の計算項目から削除
                    foreach (var item in uchiwakeSelectedDetail)
                    {
                        // Candidates are the items whose ColHiddenFlg is false; any whose
                        // KEISAN_PATTERN_NO already appears in the selected list is dropped, so an
                        // item already shown is not added again.
                        var RemoveCulcDetail = uchiwakeCulcColumnDetail.Where(x => x.KeisanPatternDetail.KEISAN_PATTERN_NO == item.KEISAN_PATTERN_NO)
                                                                  .FirstOrDefault();
                        if (RemoveCulcDetail != null)
                        {
                            uchiwakeProps.Remove(RemoveCulcDetail);
                        }
                    }

                    // When every candidate is already shown, a warning appears and the lists stay
                    // unchanged.
                    if (uchiwakeProps.Count() == 0)
                    {
                        MessageBox.Show(Resource.Message.WX030_002, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    foreach (var prop in uchiwakeProps)
                    {
                        // 未使用明細から、IF列情報を参照する
                        var colDetail = uchiwakeCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == true).OrderBy(A => A.DISP_NO).FirstOrDefault();

                        // Each candidate takes the hidden slot with the lowest DISP_NO; clearing
                        // COL_HIDDEN_FLG marks the slot as used, so the next loop pass takes the
                        // next slot.
                        colDetail.COL_HIDDEN_FLG = false;
                        colDetail.KEISAN_PATTERN_NO = prop.KeisanPatternDetail.KEISAN_PATTERN_NO;
                        colDetail.COL_HEADER_NM = prop.KeisanPatternDetail.KEISAN_PATTERN_NM;

                        // 明細に項目を追加
                        uchiwakeSelectedDetail.Insert(InsIndex, colDetail);
                        // Advancing the index keeps the added columns in candidate order.
                        InsIndex += 1;
                    }

                    // 列順を再採番
                    foreach (var item in uchiwakeSelectedDetail)
                    {
                        // DISP_NO is renumbered 0, 1, 2 and so on over the whole list so that it
                        // matches the positions after the insert.
                        item.DISP_NO = DispNo;
                        DispNo++;
                    }

                    // Spreadオプションを再設定
                    refreshSettingSpread(uchiwakeSettingSpread, uchiwakeSelectedDetail);

                    // 選択スプレッドには変化ないが、念のため最新取得しなおし
                    uchiwakeCulcColumn_Spread.ItemsSource = uchiwakeCulcColumnDetail.Where(x => x.ColHiddenFlg == true).ToArray();

                    // InsIndex now points just past the last added column, which is the column
                    // that was active before, e.g. 4 in the example above.
                    selectColumn(InsIndex, uchiwakeSettingSpread);
                    break;
                // Detail tab, same steps as the breakdown tab.
                case UCHI_MEI_KBN.MEISAI:
                    if (meisaiSettingSpread.ActiveCell == null)
                    {
                        return;
                    }
                    InsIndex = meisaiSettingSpread.ActiveCell.Position.Column;

                    // 未使用の計算項目を取得 
                    var meisaiProps = meisaiCulcColumnDetail.Where(x => x.ColHiddenFlg == false).ToList();
                    //選択した計算項目が配列に指定されていたら、未使用の計算項目から削除
                    foreach (var item in meisaiSelectedDetail)
                    {
                        var RemoveCulcDetail = meisaiCulcColumnDetail.Where(x => x.KeisanPatternDetail.KEISAN_PATTERN_NO == item.KEISAN_PATTERN_NO)
                                                                  .FirstOrDefault();
                        if (RemoveCulcDetail != null)
                        {
                            meisaiProps.Remove(RemoveCulcDetail);
                        }
                    }

                    if (meisaiProps.Count() == 0)
                    {
                        MessageBox.Show(Resource.Message.WX030_002, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    foreach (var prop in meisaiProps)
                    {
                        // 未使用明細から、IF列情報を参照する
                        var colDetail = meisaiCulcColumnInfList.Where(A => A.COL_HIDDEN_FLG == true).OrderBy(A => A.DISP_NO).FirstOrDefault();

                        colDetail.COL_HIDDEN_FLG = false;
                        colDetail.KEISAN_PATTERN_NO = prop.KeisanPatternDetail.KEISAN_PATTERN_NO;
                        colDetail.COL_HEADER_NM = prop.KeisanPatternDetail.KEISAN_PATTERN_NM;

                        // 明細に項目を追加
                        meisaiSelectedDetail.Insert(InsIndex, colDetail);
                        InsIndex += 1;
                    }

                    // 列順を再採番
                    foreach (var item in meisaiSelectedDetail)
                    {
                        item.DISP_NO = DispNo;
                        DispNo++;
                    }

                    // Spreadオプションを再設定
                    refreshSettingSpread(meisaiSettingSpread, meisaiSelectedDetail);

                    // 選択スプレッドには変化ないが、念のため最新取得しなおし
                    meisaiCulcColumn_Spread.ItemsSource = meisaiCulcColumnDetail.Where(x => x.ColHiddenFlg == true).ToArray();

                    selectColumn(InsIndex, meisaiSettingSpread);
                    break;
            }
        }

        /// <summary>
        /// SPREADサイズ変更イベント
        /// </summary>
        /// <param name="sender">イベントの呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void settingSpread_ResizeEnded(object sender, ResizeEventArgs e)
        {
            // SPREAD変数へ変換
            KSpreadGrid spread = (KSpreadGrid)sender;

            // リサイズしたものが列なら（行リサイズは不要）
            if (e.ResizeDirection == ResizeDirection.Columns)
            {
                // リサイズされた列
                Column col = spread.Columns[e.ResizeItem];

                // 列幅キーの取得
                string widthKey = string.Empty;
                // A grid column's index is also its index in the current tab's selected list,
                // which supplies the COL_2_ID used to build the width key.
                switch (UchiMeiKbn)
                {
                    case UCHI_MEI_KBN.UCHIWAKE:
                         widthKey = E010_MitsumoriCommon.GetWidthKey(uchiwakeSelectedDetail.ElementAt(col.Index).COL_2_ID);
                        break;
                    case UCHI_MEI_KBN.MEISAI:
                        widthKey = E010_MitsumoriCommon.GetWidthKey(meisaiSelectedDetail.ElementAt(col.Index).COL_2_ID);
                        break;
                }
                // The width is stored in spreadWidthInfo, which initControlsExtend keeps across
                // resets; both grids are then rebuilt from their lists.
                spreadWidthInfo[widthKey] = col.Width;

                // 列幅を再設定
                refreshSettingSpread(uchiwakeSettingSpread, uchiwakeSelectedDetail);

                // 列幅を再設定（明細側）
                refreshSettingSpread(meisaiSettingSpread, meisaiSelectedDetail);

                //更新フラグを立てる
                SetUpdateFlg(true);
            }
        }
        #endregion

        #region Form内関数

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <returns>処理結果</returns>
        async Task<bool> init()
        {
            // 各SPREADコントロールをデフォルト値に
            await initControlsExtend();

            // 計算パターン、列パターン、汎用名称を読み込み
            return await executeOnLoadProc();
        }



        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>処理結果</returns>
        async Task<CommonConstant.RESULT> resetData()
        {
            // 各SPREADコントロールをデフォルト値に
            await initControlsExtend();

            // Restores the controls only; unlike init, it does not reload patterns and names
            // through executeOnLoadProc.
            return CommonConstant.RESULT.OK;
        }

        #endregion

        #region Form方向キー押下時の挙動（固定処理）
        /// <summary>
        /// ワード検索
        /// </summary>
        /// <param name="TargetSpread">対象スプレッド</param>
        /// <param name="word">ワード</param>
        private void searchWord(KSpreadGrid TargetSpread,string word)
        {
            KSpreadGrid spread = TargetSpread;

            // 明細が0件の場合は、実施しない
            if (spread.RowCount == 0)
            {
                // An empty grid has nothing to search.
                return;
            }

            // 行インデックス
            int rowIndex = spread.ActiveRowIndex;
            // With no active cell, the search starts as if cell (0,0) were active.
            if (rowIndex < 0)
            {
                rowIndex = 0;
            }

            // 列インデックス
            int colIndex = spread.ActiveColumnIndex;
            if (colIndex < 0)
            {
                colIndex = 0;
            }

            // 方向キー下と同様の動作
            for (int i = rowIndex; i < spread.RowCount; i++)
            {
                // 列インデックス開始位置
                int iColEnd = 0;

                // On the starting row, the first pass begins one column to the right of the active
                // cell, and later rows are searched from column 0; e.g. with (2,3) active it
                // checks (2,4) onward and then rows 3 and below.
                if (i == rowIndex)
                {
                    iColEnd = colIndex + 1;
                }
                else
                {
                    iColEnd = 0;
                }

                for (int j = iColEnd; j < spread.ColumnCount; j++)
                {
                    // 非表示行／null
                    if (spread.Rows[i].IsVisible == false
                        || spread.Rows[i].Cells[j].Value == null)
                    {
                        continue;
                    }

                    // Matching is a case-sensitive substring test on the text of the cell value.
                    var Text = spread.Rows[i].Cells[j].Value.ToString();

                    // ワードに一致したら選択
                    if (Text.Contains(word))
                    {
                        // 見つかったセルをアクティブに
                        spread.ActiveCellPosition = new CellPosition(i, j);

                        // キーボードを備えたデスクトップクライアントのような画面をエミュレートして、HOME、END の動作を再現（IPSの解説に記載）
                        spread.NavigationCommands.MoveToLastInCurrentRow.Execute(null);

                        // アクティブセルに再設定（END押下でFocusが下に移動するため）
                        spread.ActiveCellPosition = new CellPosition(i, j);

                        // アクティブセルを表示する
                        spread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        // Stops at the first match, so each search moves on to the next match
                        // after the active cell.
                        return;
                    }
                }
            }

            // 方向キー上と同様の動作
            for (int i = 0; i <= rowIndex; i++)
            {
                // 列インデックス開始位置
                int iColEnd = 0;

                // When nothing is found below, the search wraps to the top: rows before the active
                // row in full, then the active row up to but not including the active column, so
                // neither pass checks the active cell itself.
                if (i == rowIndex)
                {
                    iColEnd = colIndex;
                }
                else
                {
                    iColEnd = spread.ColumnCount;
                }

                for (int j = 0; j < iColEnd; j++)
                {
                    // 非表示行／null
                    if (spread.Rows[i].IsVisible == false
                        || spread.Rows[i].Cells[j].Value == null)
                    {
                        continue;
                    }

                    var Text = spread.Rows[i].Cells[j].Value.ToString();

                    // ワードに一致したら選択
                    if (Text.Contains(word))
                    {
                        // 見つかったセルをアクティブに
                        spread.ActiveCellPosition = new CellPosition(i, j);

                        // キーボードを備えたデスクトップクライアントのような画面をエミュレートして、HOME、END の動作を再現（IPSの解説に記載）
                        spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);

                        // アクティブセルに再設定（HOME押下でFocusが移動するため）
                        spread.ActiveCellPosition = new CellPosition(i, j);

                        // アクティブセルを表示する
                        spread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return;
                    }
                }

            }
        }
        #endregion

        #region Form<->独自関数
        /// <summary>
        /// 選択した列を左に移動させる
        /// </summary>
        /// <param name="TargetSpread"></param>
        private void TurnLeft(KSpreadGrid TargetSpread)
        {
            // CurrentColumnがInvalidColumnの場合1つもCellが選択されていない
            if (TargetSpread.RowCount == 0 || TargetSpread.ActiveCellPosition.Column < 1)
            {
                // Column 0 cannot move further left, and a negative column means no cell is
                // active.
                return;
            }

            // 移動させる列を定義
            int oldColIndex = TargetSpread.ActiveCellPosition.Column;　//移動させる列
            // The column changes places with its left neighbour in the list, and the grid then
            // scrolls so that the new position is visible.
            int newColIndex = oldColIndex - 1; // 移動エリア

            // 左に移動
            moveColumnSpread(oldColIndex, newColIndex);

            // 選択列を表示させる（列移動にあわせてスクロールバーを操作し、選択中の列が見えるようにする）
            TargetSpread.ShowColumn(newColIndex, HorizontalPosition.Nearest);

            //更新
            SetUpdateFlg(true);
        }

        /// <summary>
        /// 選択した列を右に移動させる
        /// </summary>
        /// <param name="TargetSpread"></param>
        private void TurnRight(KSpreadGrid TargetSpread)
        {
            // -1はCurrentColumnがInvalidColumn
            if (TargetSpread.RowCount == 0 || TargetSpread.ActiveCellPosition.Column < 0
                || TargetSpread.ActiveCellPosition.Column == (TargetSpread.ColumnCount - 1))
            {
                // The last column cannot move further right, and a negative column means no cell
                // is active.
                return;
            }

            // 移動させる列を定義
            int oldColIndex = TargetSpread.ActiveCellPosition.Column; //移動させる列
            int newColIndex = oldColIndex + 1; // 移動エリア

            // 右に移動
            moveColumnSpread(oldColIndex, newColIndex);

            // 選択列を表示させる（列移動にあわせてスクロールバーを操作し、選択中の列が見えるようにする）
            TargetSpread.ShowColumn(newColIndex, HorizontalPosition.Nearest);

            //更新
            SetUpdateFlg(true);
        }

        /// <summary>
        /// 列を移動する
        /// </summary>
        /// <param name="oldColIdx"></param>
        /// <param name="newColIdx"></param>
        private void moveColumnSpread(int oldColIdx, int newColIdx)
        {
            // Counter for renumbering DISP_NO from 0 after the move.
            int count = 0;

            // タブ選択種類（内訳/明細）
            switch (UchiMeiKbn)
            {
                // The list is chosen by the current tab (UchiMeiKbn), not by the grid the caller
                // passed, so callers must pass the grid of the current tab.
                case UCHI_MEI_KBN.UCHIWAKE:
                    // 列を移動する
                    uchiwakeSelectedDetail.Move(oldColIdx, newColIdx);

                    // 表示順を再採番
                    foreach (var item in uchiwakeSelectedDetail)
                    {
                        // E.g. moving column 3 left to 2 swaps the two items, and renumbering
                        // gives them DISP_NO 2 and 3 in their new order.
                        item.DISP_NO = count;
                        count++;
                    }

                    // 列並び替え内容を反映（リストの並び順で表示）
                    setUchiwakeSelectedDetail();

                    // Spreadオプションを再設定
                    refreshSettingSpread(uchiwakeSettingSpread, uchiwakeSelectedDetail);

                    // 移動させた列を選択
                    uchiwakeSettingSpread.Select(new CellRange(0, newColIdx, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.ReplaceSelection);
                    break;
                // Detail tab, same steps as the breakdown tab.
                case UCHI_MEI_KBN.MEISAI:
                    // 列を移動する
                    meisaiSelectedDetail.Move(oldColIdx, newColIdx);

                    // 表示順を再採番
                    foreach (var item in meisaiSelectedDetail)
                    {
                        item.DISP_NO = count;
                        count++;
                    }

                    // 列並び替え内容を反映（リストの並び順で表示）
                    setMeisaiSelectedDetail();

                    // Spreadオプションを再設定
                    refreshSettingSpread(meisaiSettingSpread, meisaiSelectedDetail);

                    // 移動させた列を選択
                    meisaiSettingSpread.Select(new CellRange(0, newColIdx, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.ReplaceSelection);
                    break;
            }
        }

        /// <summary>
        /// 更新フラグを立てる
        /// </summary>
        private void setUpdateFlg()
        {
            SetUpdateFlg(true);
        }
        #endregion
    }
}
