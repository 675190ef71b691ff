/*
 * Sets up and edits the three period spreads of this window. spreadSet binds the chosen spread to
 * its detail list and names and binds its columns from GEPDAT_FIELD. It then lays each record out
 * as a two-line row through a layout template and locks rows by the value in their first cell,
 * before recalculating the sum row and refreshing the row headers. The right-click handlers send
 * each spread to insertRow or deleteSelectedRow, and deleteSelectedRow ends with the same header
 * refresh and sum calculation. The other handlers stop Excel output when the first spread is
 * empty, confirm closing, and return the results of two update requests.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 原価管理
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        /// <summary>
        /// 指定された完工期のスプレッドのレイアウトテンプレートを設定
        /// </summary>
        /// <param name="kankokiKbn">完工期区分</param>
        private void spreadSet(GEPPO_KANKOKI_KBN kankokiKbn)
        {
            // スプレッドの列数を設定
            G_spread_1.ColumnCount = 57;

            // スプレッド設定
            KSpreadGrid spread;
            // Picks the spread to configure; any value other than the three periods falls back to
            // G_spread_1. The column count of 57 set just above is applied to G_spread_1 only,
            // whichever period is passed.
            switch (kankokiKbn)
            {
                case GEPPO_KANKOKI_KBN.第一完工期:
                    spread = G_spread_1;
                    break;
                case GEPPO_KANKOKI_KBN.第二完工期:
                    spread = G_spread_2;
                    break;
                case GEPPO_KANKOKI_KBN.第三完工期:
                    spread = G_spread_3;
                    break;
                default:
                    spread = G_spread_1;
                    break;
            }

            // Binds the chosen spread to its own detail list. There is no default branch, so for
            // an unlisted period the ItemsSource of G_spread_1 is left as it was, even though the
            // rest of the method still configures that spread.
            switch (kankokiKbn)
            {
                // 選択された完工期のスプレッドにデータを設定する
                case GEPPO_KANKOKI_KBN.第一完工期:
                    G_spread_1.ItemsSource = geppoDatList_1;

                    // ヘッダー非表示
                    G_spread_1.ColumnHeader.IsVisible = false;

                    break;
                case GEPPO_KANKOKI_KBN.第二完工期:
                    G_spread_2.ItemsSource = geppoDatList_2;

                    // ヘッダー非表示
                    G_spread_2.ColumnHeader.IsVisible = false;

                    break;
                case GEPPO_KANKOKI_KBN.第三完工期:
                    G_spread_3.ItemsSource = geppoDatList_3;

                    // ヘッダー非表示
                    G_spread_3.ColumnHeader.IsVisible = false;

                    break;
            }

            // 明細の列を COL_GEPDAT の順に行の項目へつなぐ (テンプレートの DataColumnName は列名で引く)
            for (int i = 0; i < GEPDAT_FIELD.Length && i < spread.Columns.Count; i++)
            {
                // Null entries in GEPDAT_FIELD are skipped, and those columns keep whatever name
                // and binding they already had. The loop stops at the shorter of the field array
                // and the column collection, so extra entries on either side are ignored.
                if (GEPDAT_FIELD[i] == null) continue;
                spread.Columns[i].Name = GEPDAT_FIELD[i];
                // The binding path is the same string as the column name, so each column reads the
                // row property of that name, and the template cells below can find it by
                // DataColumnName.
                spread.Columns[i].DataField = new BindingDataField { Binding = new System.Windows.Data.Binding(GEPDAT_FIELD[i]) };
            }

            //工事名のセルを複数行表示可能にする
            var workNameTextCellType = new TextCellType();
            workNameTextCellType.AcceptsReturn = true;
            workNameTextCellType.Multiline = true;
            workNameTextCellType.MaxLength = Int32.MaxValue;
            // Selects the data column by index 30, not by name, so it only stays on the intended
            // field while GEPDAT_FIELD keeps its current order. MaxLength Int32.MaxValue lets the
            // text run to the largest length the type allows.
            spread.Columns[30].CellType = workNameTextCellType;

            // Builds 22 layout columns. Most widths are fixed, while three come from the fields
            // width_3, width_5 and width_20, which are set elsewhere.
            var layout = new LayoutTemplate();
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)30 });                 //受注期
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)30 });                 //完工期
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_3 });                  //受注区分
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)200 });                //工事名
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_5 });                //2W総原価
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //積上原価_営繕
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //積上原価_空調
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //積上原価_電気
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //積上原価_消防
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)60 });                //積上原価_合計
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //科目別積上原価_営繕
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //科目別積上原価_空衛
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //科目別積上原価_電気
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //科目別積上原価_消防
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)60 });                //科目別積上原価_合計
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)60 });                //前月現金進捗_金額
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)60 });                //当月現金進捗_金額
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)60 });                //工事高
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //VE利益
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = width_20 });                //VE増減率
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)55 });                //追加工事高
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = (double)200 });                //■未請求・未原価・完成日遅延等備考欄

            layout.RowTemplate = new RowTemplate();
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });

            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 0,  DataColumnName = "JYUTYUKI",               RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 1,  DataColumnName = "KANKOKI",                RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 2,  DataColumnName = "JYUTYU_KBN",              RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 3,  DataColumnName = "KOJI_NM",                 RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 4,  DataColumnName = "SOKOJI_MONEY" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 4,  DataColumnName = "TYAKO_ARARI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 5,  DataColumnName = "SEKISAN_EISEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 6,  DataColumnName = "SEKISAN_KUTYO" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 7,  DataColumnName = "SEKISAN_DENKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 8,  DataColumnName = "SEKISAN_SYOKOUKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 9,  DataColumnName = "SEKISAN_GOKEI" });
            // These five bottom-line cells are located by data column index rather than by name,
            // counted back from the end of G_spread_1's columns even when another spread is being
            // set up. With 57 columns, layout columns 5 to 9 show data columns 52 to 56.
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 5,  DataColumnIndex = G_spread_1.Columns.Count-5 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 6,  DataColumnIndex = G_spread_1.Columns.Count-4 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 7,  DataColumnIndex = G_spread_1.Columns.Count-3 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 8,  DataColumnIndex = G_spread_1.Columns.Count-2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 9,  DataColumnIndex = G_spread_1.Columns.Count-1 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 10, DataColumnName = "KAMOKU_EISEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 10, DataColumnName = "KAMOKU_EISEI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 11, DataColumnName = "KAMOKU_KUTYO" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 11, DataColumnName = "KAMOKU_KUTYO_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 12, DataColumnName = "KAMOKU_DENKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 12, DataColumnName = "KAMOKU_DENKI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 13, DataColumnName = "KAMOKU_SYOKOKI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 13, DataColumnName = "KAMOKU_SYOKOKI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 14, DataColumnName = "KAMOKU_GOKEI" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 14, DataColumnName = "KAMOKU_GOKEI_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 15, DataColumnName = "PROGRESS_LAST_MONTH_KG" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 15, DataColumnName = "PROGRESS_LAST_MONTH_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 16, DataColumnName = "PROGRESS_THIS_MONTH_KG" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 16, DataColumnName = "PROGRESS_THIS_MONTH_RT" });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 17, DataColumnName = "PROGRESS_KOJIDAKA", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 18, DataColumnName = "VE_MONEY", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 19, DataColumnName = "VE_RT", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 20, DataColumnName = "TUIKA_KOJI_MONEY", RowSpan = 2 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 21, DataColumnName = "BIKOU", RowSpan = 2 });

            // 代替行の背景に使うBrushを作っておく
            var myBrush = new SolidColorBrush(Colors.White);

            // レイアウトテンプレート設定
            spread.LayoutTemplate = layout;

            // レイアウトモード設定
            spread.LayoutMode = LayoutMode.Template;

            // 代替行の背景を設定
            var myBrush2 = new SolidColorBrush(Colors.White);
            // Each alternating row gets the white brush created earlier, so alternate rows use the
            // same background colour as the row fill set here.
            foreach (AlternatingRow al in spread.AlternatingRows)
            {
                al.Background = myBrush;
            }

            foreach (var row in spread.Rows)
            {
                // Rows whose first cell is null are left editable.
                if (row.Cells[0].Value != null)
                {
                    // Locks every row whose first cell is not the string "0". A non-string value
                    // also counts, because the as-string cast turns it into null, and null is not
                    // equal to "0". For example, "0" stays editable, while "1" or a boxed number
                    // is locked and painted with the LockedCellColor resource.
                    if (row.Cells[0].Value as string != (0).ToString())
                    {
                        //スプレッドで変更できないようにロック
                        row.Locked = true;

                        //合計行はロックして色変更
                        row.Background = this.Resources["LockedCellColor"] as SolidColorBrush;
                    }
                }
            }

            //合計行計算
            calcSumRow(kankokiKbn);

            // 行ヘッダー表示変更
            rowHeaderDispChange(spread);
        }

        #region イベント
        /// <summary>
        /// EXCEL出力ボタンクリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            //検索結果なしなら終了
            if (G_spread_1.GetDataItemCount() <= 0)
            {
                // Only G_spread_1 is checked, so data in the second or third spread does not count
                // when deciding whether there is anything to output.
                await KMessageBox.ShowAsyncOK("データがないため、\r\n出力できません。");
                return;
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void close_Click(object sender, RoutedEventArgs e)
        {
            //確認メッセージ表示
            if (!await KMessageBox.ShowAsyncOKCancel("実経計算を終了しますか？",
                "実経計算終了",
                KMessageBoxButtonDefault.Cancel, "はい",
                    "もう一度"))
            {
                // When the dialog does not return true, for example when the second button is
                // chosen, the window stays open. That second button is also set as the default.
                return;
            }

            //「閉じる」で画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 原価管理Spread非同期更新処理
        /// </summary>
        /// <param name="ioGeppo">データ原価利益入力・原価差益決算管理取得結果(月報取得用)</param>
        private async Task<bool> updateKanriSpreadAsync(UdtIOGeppo ioGeppo)
        {
            // 管理値を更新する (GeppoKanriSpreadUpdateRequest は成功のとき false を返す)
            return await this.GeppoKanriSpreadUpdateRequest(ioGeppo);
        }

        /// <summary>
        /// 月別集計Spread非同期更新処理
        /// </summary>
        /// <param name="ioGeppoDetailList">月報明細一覧</param>
        private async Task<bool> updateShukeiSpreadAsync(IEnumerable<UdtIOGeppoDetail> ioGeppoDetailList)
        {
            // 集計値を更新する (GeppoShukeiSpreadUpdateRequest は成功のとき false を返す)
            return await this.GeppoShukeiSpreadUpdateRequest(ioGeppoDetailList);
        }
        #endregion

        #region 右クリックメソッド
        /// <summary>
        /// 第一完工期スプレッド行追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuAddRow1_Click(object sender, RoutedEventArgs e)
        {
            // Each right-click pair works on one spread. insertRow receives only the spread, while
            // deleteSelectedRow also receives the period so that it can recalculate that period's
            // sum row.
            insertRow(G_spread_1);
        }

        /// <summary>
        /// 第一完工期スプレッド行削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuDelRow1_Click(object sender, RoutedEventArgs e)
        {
            deleteSelectedRow(G_spread_1, GEPPO_KANKOKI_KBN.第一完工期);
        }

        /// <summary>
        /// 第二完工期スプレッド行追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuAddRow2_Click(object sender, RoutedEventArgs e)
        {
            insertRow(G_spread_2);
        }

        /// <summary>
        /// 第二完工期スプレッド行削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuDelRow2_Click(object sender, RoutedEventArgs e)
        {
            deleteSelectedRow(G_spread_2, GEPPO_KANKOKI_KBN.第二完工期);
        }

        /// <summary>
        /// 第三完工期スプレッド行追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuAddRow3_Click(object sender, RoutedEventArgs e)
        {
            insertRow(G_spread_3);
        }

        /// <summary>
        /// 第三完工期スプレッド行削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuDelRow3_Click(object sender, RoutedEventArgs e)
        {
            deleteSelectedRow(G_spread_3, GEPPO_KANKOKI_KBN.第三完工期);
        }

        /// <summary>
        /// 選択された行を削除する
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="kankokiKbn">完工期区分</param>
        private void deleteSelectedRow(GcSpreadGrid spread, GEPPO_KANKOKI_KBN kankokiKbn)
        {
            // Nothing happens when there is no selection or when the selected item is not a
            // UdtIOGeppoDetail.
            var row = spread.SelectedItem as UdtIOGeppoDetail;
            if (row == null)
            {
                return;
            }

            //データ原価利益入力で削除不可行の選択なら終了
            if (row.ZOKUSEI == ((int)JYUTYU_ZOKUSEI.管理見出し).ToString() 
            || row.ZOKUSEI == ((int)JYUTYU_ZOKUSEI.一般).ToString() 
            || row.ZOKUSEI == ((int)JYUTYU_ZOKUSEI.工事費下り).ToString())
            {
                // ZOKUSEI is stored as text, so it is compared with the integer code of each
                // protected attribute converted to a string. Rows of these three kinds can never
                // be deleted here.
                return;
            }

            // 選択範囲が取得できないならreturn
            if (spread.SelectedRanges == null || !spread.SelectedRanges.Any())
            {
                // The row number and the row count are taken from the first selected range only.
                return;
            }

            var index = spread.SelectedRanges[0].Row;
            var rowCount = spread.SelectedRanges[0].RowCount;

            // 選択中の行が負数の場合または複数行選択のとき中断
            if (index < 0 || rowCount < 0 || rowCount > 1)
            {
                // Stops on a negative index or when the range covers more than one row. A range
                // with a row count of 0 still goes on to deletion.
                return;
            }

            //最終行以外
            if (index != spread.Rows.Count - 1)
            {
                //すぐ下の行が管理見出しならば
                if ((spread.Rows[index + 1].Cells[0].Value ?? string.Empty).ToString() == ((int)JYUTYU_ZOKUSEI.管理見出し).ToString())
                {
                    //すぐ上の行が管理見出しならば
                    if (index > 0 && (spread.Rows[index - 1].Cells[0].Value ?? string.Empty).ToString() == ((int)JYUTYU_ZOKUSEI.管理見出し).ToString())
                    {
                        //空行を1行挿入(データの次行目に挿入)
                        (spread.ItemsSource as ObservableCollection<UdtIOGeppoDetail>).Insert(index + 1, new UdtIOGeppoDetail());
                    }
                }
            }

            //該当行を削除
            ObservableCollection<UdtIOGeppoDetail> list = spread.ItemsSource as ObservableCollection<UdtIOGeppoDetail>;
            // If the selected row sits between two management-heading rows, a blank row is
            // inserted just after it before this removal. Because the insert lands after the
            // selection, index still points at the selected row. For example, [heading, A,
            // heading] with A selected becomes [heading, A, blank, heading] and then [heading,
            // blank, heading], so the two headings never end up next to each other. The last row
            // and the first row never get a blank row, because the neighbour checks need a row
            // below and a row above.
            list.RemoveAt(index);

            // 行ヘッダー表示変更
            rowHeaderDispChange(spread);

            //合計行計算
            calcSumRow(kankokiKbn);
        }
        #endregion
    }
}
