/*
 * Handles the commands and grid events of the summary table window: moving detail rows up and
 * down, keeping the header and detail grids scrolled together, reacting to combo box changes,
 * checking areas, locking header cells, and building the output records. The row moves, the 計上区分
 * combo and the header combo all set the change flag through updateSaveFlg, which only acts once
 * isLoaded is true. The row moves and the 計上区分 combo end the same way: cell settings are
 * reapplied, calckei recalculates 計上区分, and the grid values are refreshed.
 * changeInputAvailabilltyState locks and clears header rows 5 to 7 from the BukenInf flags, and
 * convertTouUchiKgForOutput expands each displayed row into one record per displayed header
 * column.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 総括表(設定一覧)クラスのコードビハインド
    /// </summary>
    public partial class N010_040_SetIchiran : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 上へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_3(object sender, ExecutedRoutedEventArgs e)
        {
            // Only the column of the first selected range is reused, so after the move a single
            // cell in that column is selected on the new row.
            CellRange before = null;
            if (this.mainSpread.SelectedRanges != null)
            {
                before = this.mainSpread.SelectedRanges.FirstOrDefault();
            }
            // 選択行の番号
            int row = this.mainSpread.ActiveCellPosition.Row;
            // ディープコピー
            ObservableCollection<VmSokatsuHeiKg> sh = CommonUtility.DeepCopy(viewModel.SokatsuHeiKg);

            // 一行上に移動
            sh.Move(row, row - 1);

            // 連番の付け直し
            int i = 0;
            // The order is rebuilt on a deep copy and only written back to the view model once it
            // is renumbered. Each row gets its position as DISP_NO: with three rows, moving row 2
            // up gives the order A, C, B with DISP_NO 0, 1, 2. Mode 0 numbers HeiUchiKg and mode 1
            // numbers TouUchiKg; any other mode leaves DISP_NO as copied.
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    foreach (VmSokatsuHeiKg rea in sh)
                    {
                        rea.HeiUchiKg.DISP_NO = i++;
                    }
                    break;
                case 1:
                    foreach (VmSokatsuHeiKg rea in sh)
                    {
                        rea.TouUchiKg.DISP_NO = i++;
                    }
                    break;
            }

            // ViewModelに適用
            viewModel.SokatsuHeiKg = sh;

            // With no selection the selection is not moved, but the moved row is still scrolled
            // into the centre below.
            if (before != null)
            {
                CellRange after = new CellRange(row - 1, before.Column, 1, 1);
                this.mainSpread.Select(after);
            }
            this.mainSpread.ShowRow(row - 1, VerticalPosition.Center);

            // Cell settings are reapplied and calckei runs only after the reordered collection is
            // in the view model.
            setCellSettings();
            // 計上区分の再計算
            calckei();
            this.mainSpread.RefreshCellValue();
        }

        /// <summary>
        /// Enables 上へ only when a view model, an active cell and the summary collection exist, and
        /// the active row is not the first. Row 0 has no row above it, so Move(row, row - 1) could
        /// not run.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if ((viewModel == null) ||
                (this.mainSpread.ActiveCellPosition == null) ||
                (viewModel.SokatsuHeiKg == null))
            {
                e.CanExecute = false;
                return;
            }

            int row = this.mainSpread.ActiveCellPosition.Row;

            // 上へと選択行で編集可否状態を切り替え
            e.CanExecute = (row > 0) ? true : false;
        }

        /// <summary>
        /// 下へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandBinding_Executed_4(object sender, ExecutedRoutedEventArgs e)
        {
            // Mirrors 上へ with the target row one lower. The CanExecute handler keeps row + 1
            // inside the collection.
            CellRange before = null;
            if (this.mainSpread.SelectedRanges != null)
            {
                before = this.mainSpread.SelectedRanges.FirstOrDefault();
            }
            // 選択行の番号
            int row = this.mainSpread.ActiveCellPosition.Row;

            // ディープコピー
            ObservableCollection<VmSokatsuHeiKg> sh = CommonUtility.DeepCopy(viewModel.SokatsuHeiKg);

            // 一行下に移動
            sh.Move(row, row + 1);

            // 連番の付け直し
            int i = 0;
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    foreach (VmSokatsuHeiKg rea in sh)
                    {
                        rea.HeiUchiKg.DISP_NO = i++;
                    }
                    break;
                case 1:
                    foreach (VmSokatsuHeiKg rea in sh)
                    {
                        rea.TouUchiKg.DISP_NO = i++;
                    }
                    break;
            }

            // ViewModelに適用
            viewModel.SokatsuHeiKg = sh;

            if (before != null)
            {
                // The selection follows the moved row to row + 1, in the same column as the first
                // selected range before the move.
                CellRange after = new CellRange(row + 1, before.Column, 1, 1);
                this.mainSpread.Select(after);
            }

            this.mainSpread.ShowRow(row + 1, VerticalPosition.Center);

            setCellSettings();
            // 計上区分の再計算
            calckei();
            this.mainSpread.RefreshCellValue();
        }

        /// <summary>
        /// Enables 下へ only when the active row has a row below it. With five rows, rows 0 to 3 can
        /// move down and row 4 cannot.
        /// </summary>
        private void CommandBinding_CanExecute_1(object sender, CanExecuteRoutedEventArgs e)
        {
            if ((viewModel == null) ||
                (this.mainSpread.ActiveCellPosition == null) ||
                (viewModel.SokatsuHeiKg == null))
            {
                e.CanExecute = false;
                return;
            }

            int row = this.mainSpread.ActiveCellPosition.Row;

            // 下へと選択行で編集可否状態を切り替え
            e.CanExecute = ((-1 < row) && (row < viewModel.SokatsuHeiKg.Count - 1)) ? true : false;
        }

        /// <summary>
        /// ヘッダーのコンボボックス行の見出し列のコンボボックスを横方向に同期スクロールさせる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headerSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // Header column n lines up with detail column n + 3. If the header scrolls
            // horizontally to column 2, the detail grid shows column 5 at its left edge.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Horizontal)
            {
                this.mainSpread.ShowColumn((int)e.NewValue + 3, HorizontalPosition.Left);
            }
        }

        /// <summary>
        /// 明細行の見出し列のコンボボックスを横方向に同期スクロールさせる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Horizontal)
            {
                // This is the reverse of the header mapping: if the detail grid scrolls to column
                // 7, the header shows column 4.
                this.headerSpread.ShowColumn((int)e.NewValue - 3, HorizontalPosition.Left);
            }
        }

        /// <summary>
        /// 計上区分のコンボボックスで選択変更があった場合、選択変更後の計上区分を設定し、計上区分を再計算する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The change flag is set for every combo change in the detail grid, even when the
            // active column is not 0.
            updateSaveFlg(true);

            // いまイベントを巻き起こしたコンボボックス
            GrapeCity.Windows.SpreadGrid.Editors.ComboBoxEditElement comboBoxEditElement = sender as GrapeCity.Windows.SpreadGrid.Editors.ComboBoxEditElement;

            // アクティブセルの行の位置と列の位置
            int rowIndex = this.mainSpread.ActiveRowIndex;
            // Only column 0 holds the 計上区分 combo; its value is also written as text to column 1 of
            // the same row.
            int columnIndex = this.mainSpread.ActiveColumnIndex;

            // 現在のアイテム
            VmSokatsuHeiKg vmSokatsuHeiKg = this.mainSpread.SelectedItem as VmSokatsuHeiKg;

            // 計上区分列のセルの値を変更
            if (columnIndex == 0)
            {
                // 計上区分
                if (vmSokatsuHeiKg.TouUchiKg != null)
                {
                    // If SelectedValue is not an int, KEI_KBN becomes null and column 1 gets an
                    // empty string from Nullable.ToString.
                    vmSokatsuHeiKg.TouUchiKg.KEI_KBN = (comboBoxEditElement.SelectedValue as int?);
                    this.mainSpread[rowIndex, 1].Value = vmSokatsuHeiKg.TouUchiKg.KEI_KBN.ToString();
                }
                if (vmSokatsuHeiKg.HeiUchiKg != null)
                {
                    // When a row has both TouUchiKg and HeiUchiKg, both get the same value, and
                    // column 1 ends up with the HeiUchiKg text written last.
                    vmSokatsuHeiKg.HeiUchiKg.KEI_KBN = (comboBoxEditElement.SelectedValue as int?);
                    this.mainSpread[rowIndex, 1].Value = vmSokatsuHeiKg.HeiUchiKg.KEI_KBN.ToString();
                }

                // 計上区分を再計算
                calckei();

                mainSpread.RefreshCellValue();
            }
        }

        /// <summary>
        /// 総括表に表示するコンボボックス行でコンボボックスにてアイテムの選択変更がされた際に、面積をセットする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headerSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only header row 2 drives a dependent cell: the area for the chosen item is put in
            // row 3 of the same column, so checkMenseki later compares that cell against the same
            // lookup.
            updateSaveFlg(true);

            GrapeCity.Windows.SpreadGrid.Editors.ComboBoxEditElement comboBoxEditElement = sender as GrapeCity.Windows.SpreadGrid.Editors.ComboBoxEditElement;

            int rowInd = this.headerSpread.ActiveCellPosition.Row;
            int colInd = this.headerSpread.ActiveCellPosition.Column;

            // 面積部分のセルの値を変更
            if (rowInd == 2)
            {
                // 面積
                this.headerSpread[rowInd + 1, colInd].Value = getMenseki(comboBoxEditElement.SelectedValue as int?);
            }

            this.headerSpread.RefreshCellValue();
        }

        /// <summary>
        /// 面積チェック
        /// 便覧の面積と画面の面積が異なる場合にメッセージを表示し、FALSEを返却する
        /// </summary>
        /// <returns></returns>
        private bool checkMenseki()
        {
            // スプレッドシートの列数分ループ（表示対象）
            for (int cnt = 0; cnt < this.headerSpread.ColumnCount; cnt++)
            {
                // 不適格改修設計差額の列は面積の対象外とする
                if (shouldDispSagaku && headerLastSubscript == cnt)
                {
                    // The 不適格改修設計差額 column is skipped only while shouldDispSagaku is true and the
                    // column is the one at headerLastSubscript.
                    continue;
                }

                // 合計金額の表示行の値（面積）を取得
                decimal? price = this.headerSpread[3, cnt].Value as decimal?;
                // 工事管理便覧の面積を取得
                decimal? dbPrice = getMenseki(this.headerSpread[2, cnt].Value as int?);

                // 比較その１：面積
                if (price != dbPrice)
                {
                    // Row 3 (the area on screen) is compared with getMenseki of the row 2
                    // selection. Two nulls count as equal, and a null against a value counts as a
                    // mismatch.
                    MessageBoxResult result = MessageBox.Show(this, Message.IN010_001, string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                    // OK以外ならば
                    if (result != MessageBoxResult.OK)
                    {
                        return false;
                    }
                    // The result is decided at the first mismatching column. OK returns true and
                    // any other answer returns false, and later columns are not compared.
                    return true;

                }
            }

            // Reached only when no compared column mismatched, so no message is shown.
            return true;
        }

        /// <summary>
        /// 更新データのフラグを設定する。
        /// </summary>
        /// <param name="flg">更新データがあるかどうかの真偽値</param>
        private void updateSaveFlg(bool flg)
        {
            // 読み込んだかどうかを見て、読み込んでいたら変更する
            if (this.isLoaded)
            {
                // Before isLoaded is true, calls leave updateFlg unchanged, including the call
                // with false from CloseSokatsu.
                updateFlg = flg;
            }
        }

        /// <summary>
        /// 一括or個別のラジオボタンが
        /// チェックされた時
        /// 入力制御用の関数を呼ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oneAtWhole_Checked(object sender, RoutedEventArgs e)
        {
            // While the window is still loading, a check event changes neither the flag nor the
            // lock state.
            if (!this.isLoaded)
            {
                return;
            }

            updateSaveFlg(true);
            // The lock state is recomputed from BukenInf, not from the sender, so it reflects
            // whatever the view model holds when the event runs.
            changeInputAvailabilltyState();
        }

        /// <summary>
        /// 入力物件情報（総括表モード区分、アラリ合計フラグ、アラリ入力状況、工事価格入力区分）の内容に応じて、入力不可能セルの状態を変更する。
        /// </summary>
        private void changeInputAvailabilltyState()
        {
            // 総括表モード区分
            int sokatsuHeadKbn = viewModel.BukenInf.SOKATSU_MODE_KBN ?? 0;
            // アラリ合計フラグ
            bool ararigoukei = viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG ?? false;
            // アラリ入力状況
            bool nyuryokuFlg = viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG ?? true;
            // 工事価格入力区分（1：一括、0：個別）
            int flg = viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN ?? 0;

            // 総括表モード区分＝1であり、アラリ入力状況＝未の場合
            if (sokatsuHeadKbn == 1 && !nyuryokuFlg)
            {
                #region 入力制御
                // アラリ合計フラグがオンで、かつ、工事価格入力区分の状態が1（一括）だった場合
                if (ararigoukei && flg == 1)
                {
                    // Null flags default to mode 0, totals off, entered, and 個別, so a null 入力状況
                    // counts as entered and nothing is changed. Only mode 1 with 入力状況 not yet
                    // entered and a 入力区分 of 0 or 1 reaches one of the four branches. In this
                    // branch, totals on with 一括: row 5 is editable except in the first column, and
                    // row 7 is locked everywhere.
                    for (int i = 0; i < this.headerSpread.ColumnCount; i++)
                    {
                        // 先頭列
                        if (i == 0)
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[5, i]).Locked = true;
                        }
                        // それ以外の列
                        else
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[5, i]).Locked = false;
                        }
                        ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = true;

                        // セルの背景色を再設定する。
                        setHeaderBackground(LOOP_TYPE.COLUMN, i);
                    }
                }
                // アラリ合計フラグがオフで、かつ、工事価格入力区分の状態が1（一括）だった場合
                if (!ararigoukei && flg == 1)
                {
                    // Totals off with 一括: only the first column of row 5 stays editable. The other
                    // columns of row 5 are locked, and their rows 5, 6 and 7 are cleared. Row 7 is
                    // locked everywhere.
                    for (int i = 0; i < this.headerSpread.ColumnCount; i++)
                    {
                        // 先頭列
                        if (i == 0)
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[5, i]).Locked = false;
                        }
                        // それ以外の列
                        else
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[5, i]).Locked = true;
                            // The values are cleared together with the lock, so no amount entered
                            // earlier remains in a column that can no longer be edited.
                            this.headerSpread[5, i].Value = null;
                            this.headerSpread[7, i].Value = null;
                            this.headerSpread[6, i].Value = null;
                        }
                        ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = true;

                        // セルの背景色を再設定する。
                        setHeaderBackground(LOOP_TYPE.COLUMN, i);
                    }
                }
                // アラリ合計フラグがオンで、かつ、工事価格入力区分の状態が0（個別）だった場合
                if (ararigoukei && flg == 0)
                {
                    // Totals on with 個別: row 5 is locked everywhere, and row 7 is editable except
                    // in the first column.
                    for (int i = 0; i < this.headerSpread.ColumnCount; i++)
                    {
                        this.headerSpread[5, i].Locked = true;
                        // 先頭列
                        if (i == 0)
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = true;
                        }
                        // それ以外の列
                        else
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = false;
                        }

                        // セルの背景色を再設定する。
                        setHeaderBackground(LOOP_TYPE.COLUMN, i);
                    }
                }
                // アラリ合計フラグがオフで、かつ、工事価格入力区分の状態が0（個別）だった場合
                if (!ararigoukei && flg == 0)
                {
                    // Totals off with 個別: row 5 is locked everywhere, and only the first column of
                    // row 7 stays editable. Rows 5, 6 and 7 are cleared in the other columns.
                    for (int i = 0; i < this.headerSpread.ColumnCount; i++)
                    {
                        this.headerSpread[5, i].Locked = true;

                        // 先頭列
                        if (i == 0)
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = false;
                        }
                        // それ以外の列
                        else
                        {
                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)this.headerSpread[7, i]).Locked = true;
                            // The same clearing as in the totals-off 一括 branch, applied here to
                            // the columns whose row 7 has just been locked.
                            this.headerSpread[5, i].Value = null;
                            this.headerSpread[7, i].Value = null;
                            this.headerSpread[6, i].Value = null;
                        }

                        // セルの背景色を再設定する。
                        setHeaderBackground(LOOP_TYPE.COLUMN, i);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// MIRISYO2対応（投入用UdtSokatsuTouUchiKgのコレクションを生成する）
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<UdtSokatsuTouUchiKg> convertTouUchiKgForOutput()
        {
            // Concatenating materialized arrays keeps the field assignments below. A lazy Select
            // would make fresh deep copies each time it is enumerated, and those copies would lose
            // the assignments.
            IEnumerable<UdtSokatsuTouUchiKg> converted = new List<UdtSokatsuTouUchiKg>();

            // 表示対象のヘッダー数
            int dispCnt = dispHeaderCount;

            // DISP_NO counts detail rows, not output records, so every record built from one row
            // shares that row's number.
            int dispNo = 0;

            // 画面に表示されているすべての総括表データ
            foreach (VmSokatsuHeiKg item in viewModel.SokatsuHeiKg)
            {
                // 表示対象のヘッダー数分
                UdtSokatsuTouUchiKg[] udtTou = Enumerable.Range(1, dispCnt).Select(x => CommonUtility.DeepCopy(item.TouUchiKg)).ToArray();

                // Copy i takes KingakuList[i] and the i-th mototeiList entry, so both lists need
                // at least dispCnt entries. With two rows and dispCnt 3, the result has six
                // records with DISP_NO 0, 0, 0, 1, 1, 1.
                int i = 0;
                foreach (UdtSokatsuTouUchiKg udt in udtTou)
                {
                    // 総括表データに設定されている金額を設定
                    udt.SOKATSU_UCHIWAKE_KG = item.KingakuList[i];
                    // 総括表データに設定されている頭属性を設定
                    udt.SOKATSU_TOU_NO = mototeiList.ElementAt(i++);
                    // 表示順
                    udt.DISP_NO = dispNo;
                }

                // 明細行ごとの表示順
                dispNo++;
                // Enumerable.Concat<TSource>に一次格納
                converted = converted.Concat(udtTou);
            }

            // The concatenation is enumerated only here, when the collection is built, in
            // detail-row order and then header-column order.
            return new ObservableCollection<UdtSokatsuTouUchiKg>(converted);
        }

        /// <summary>
        /// 更新フラグを落として総括表を閉じる。
        /// </summary>
        public void CloseSokatsu()
        {
            // The flag is cleared before Close, so it is already false while the window closes,
            // provided the window has finished loading.
            updateSaveFlg(false);
            this.Close();
        }
    }
}
