/*
 * Event handlers for a window with two grids: a header grid with one column per entry and fixed
 * value rows, and a main grid of level-coded rows. In the header, rows 4, 5 and 7 are kept so that
 * row 7 = row 4 + row 5, and edits to row 5 or 7 then refresh the gross-profit ratio.
 * SOKATSU_MODE_KBN picks the edit rule: in mode 0 every column stands alone, and in mode 1 column
 * 0 holds the total of the other columns. Most handlers call updateSaveFlg(true) to mark unsaved
 * changes, and several do nothing until isLoaded is set. Excel output runs the required-field
 * check from saved settings first, but preview does not.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        /// <summary>
        /// Copies the header grid into one UdtSokatsuTou per column, keyed by BUKEN_NO and the
        /// matching mototeiList entry. The list is built with dispHeaderCount items but indexed by
        /// ColumnCount, so dispHeaderCount must be at least the column count. Row 6 is not read.
        /// </summary>
        private IEnumerable<UdtSokatsuTou> saveTouHeader()
        {
            IList<UdtSokatsuTou> udtSokatsuTouList = Enumerable.Range(0, dispHeaderCount).Select(x => new UdtSokatsuTou
            {
                BUKEN_NO = viewModel.BukenInf.BUKEN_NO,
                SOKATSU_TOU_NO = mototeiList.ElementAt(x),
            }).ToList();

            for (var i = 0; i < this.headerSpread.ColumnCount; i++)
            {
                var td = udtSokatsuTouList[i];

                var sokatsuUchiwake = this.headerSpread.Cells[0, i].Value as decimal?;
                // An empty or non-decimal row 0 is stored as 0. The other rows keep null.
                td.SOKATSU_UCHIWAKESHO_KG = sokatsuUchiwake != null ? sokatsuUchiwake : 0;
                udtSokatsuTouList[i].SOKATSU_TOU_NM = this.headerSpread.Cells[1, i].Value as string;
                udtSokatsuTouList[i].SOKATSU_MENSEKI_SENTAKU_KBN = this.headerSpread.Cells[2, i].Value as int?;
                udtSokatsuTouList[i].SOKATSU_MENSEKI = this.headerSpread.Cells[3, i].Value as decimal?;
                udtSokatsuTouList[i].SOKATSU_KOJIGENKA_KG = this.headerSpread.Cells[4, i].Value as decimal?;
                udtSokatsuTouList[i].SOKATSU_ARARI_KG = this.headerSpread.Cells[5, i].Value as decimal?;
                udtSokatsuTouList[i].SOKATSU_KOJIKAKAKU_KG = this.headerSpread.Cells[7, i].Value as decimal?;
            }
            return udtSokatsuTouList;
        }

        private void reconfigureAreaKbnList()
        {
            // The handler is detached while row 2 is rewritten, so the self-assignments below do
            // not run the selection-changed logic.
            headerSpread.ComboBoxCellSelectionChanged -= headerSpread_ComboBoxCellSelectionChanged;

            // Rebuilds the area-category list from allList. Each row 2 value is then assigned to
            // itself so that the cell is set again after the list has changed.
            mensekiKbnList = this.getKojiGaiyoTouNm(allList);
            for (var i = 0; i < this.headerSpread.ColumnCount; i++)
            {
                this.headerSpread[2, i].Value = this.headerSpread[2, i].Value;
            }

            headerSpread.ComboBoxCellSelectionChanged += headerSpread_ComboBoxCellSelectionChanged;
        }

        private async void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            // 必須チェック
            if (!this.chkRequired())
            {
                return;
            }

            await this.outputSokatsuHyo(true);
        }

        private async void preview_Click(object sender, RoutedEventArgs e)
        {
            // Preview skips the required check. Any exception from the output is shown as a
            // message box instead of propagating.
            try
            {
                await this.outputSokatsuHyo(false);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <returns></returns>
        private bool chkRequired()
        {
            // Returns true when nothing can be checked: no saved setting, XML that fails to
            // deserialize (the error is swallowed), or no item flagged OutputHisu.
            bool ret = true;
            ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> itemModels = null;
            string serializedToString;

            // 工事概要タブの設定値を取得
            serializedToString = Properties.Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST;

            // 読み込めた場合
            if (string.IsNullOrWhiteSpace(serializedToString) == false)
            {
                try
                {
                    itemModels = XmlSerializerUtility.StringToInstance<ObservableCollection<VmKojiGaiyoSokatsuHyoSetei>>(serializedToString);
                }
                catch { }
            }

            if (itemModels != null)
            {
                // 必須設定した物件要素の件数を取得
                var requireItems = itemModels.Where(x => x.OutputHisu == true);

                if (requireItems.Count() > 0)
                {
                    var type = typeof(UdtBukenInf);
                    string message = string.Empty;
                    int cnt = 0, reqCnt = 0;

                    foreach (var item in requireItems)
                    {
                        // Each required item names a property of UdtBukenInf. That property is
                        // read by reflection from the current BukenInf, and only a null value
                        // counts as missing.
                        var prop = type.GetProperty(item.ItemButsuriName);
                        var value = prop.GetValue(viewModel.BukenInf);
                        if (value == null)
                        {
                            // Item lines are added while cnt is 0 through 10, so at most 11
                            // missing items are named. For example, 14 missing items give a header
                            // line, 11 item lines and a WN010_005 line reporting 3 more.
                            if (cnt <= 10)
                            {
                                // The header line naming the tab is written once, before the first
                                // missing item.
                                if (cnt == 0)
                                {
                                    message = string.Format(Message.WN010_003, Display.BTN_KOJIGAIYO);
                                }

                                message = message + Environment.NewLine + string.Format(Message.WN010_004, item.ItemName);
                                cnt++;
                            }

                            reqCnt++;
                        }
                    }


                    if ((reqCnt - cnt) > 0)
                    {
                        message = message + Environment.NewLine + string.Format(Message.WN010_005, (reqCnt - cnt).ToString());
                    }

                    if (reqCnt > 0)
                    {
                        // One warning box lists every missing item and makes the check fail.
                        MessageBox.Show(this, message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                        ret = false;
                    }
                }
            }

            return ret;
        }

        private void sagakuRight_Checked(object sender, RoutedEventArgs e)
        {
            // Ignored during loading, so initial binding does not mark the window as changed.
            if (this.isLoaded)
            {
                if (this.shouldDispSagaku)
                {
                    this.setMainSagaku(this.mototeiList);
                }

                this.updateSaveFlg(true);
            }
        }

        /// <summary>
        /// Only COLUMN does anything: it repaints rows 0 to 7 of column loopCounter from each
        /// cell's Locked state. ROW and CELL are accepted but change nothing.
        /// </summary>
        private void setHeaderBackground(LOOP_TYPE type, int loopCounter = 0)
        {
            switch (type)
            {
                case LOOP_TYPE.COLUMN:
                    for (var i = 0; i <= 7; i++)
                    {
                        var cell = this.headerSpread[i, loopCounter];
                        var lockaleFlag = cell.Locked;
                        // A null Locked state is painted as disabled, the same as a locked cell.
                        if (lockaleFlag == true || lockaleFlag == null)
                        {
                            cell.Background = this.DisabledColor;
                        }
                        else if (lockaleFlag == false)
                        {
                            cell.Background = this.EditableColor;
                        }
                    }
                    break;
                case LOOP_TYPE.ROW:
                    break;
                case LOOP_TYPE.CELL:
                    break;
            }
        }

        private void kojiKakakuEdit_Checked(object sender, RoutedEventArgs e)
        {
            // Marks the window as changed before the isLoaded check, so this also runs during
            // loading.
            this.updateSaveFlg(true);

            if (this.isLoaded)
            {

                switch (this.viewModel.BukenInf.SOKATSU_MODE_KBN)
                {
                    // Mode 0: each column's rows 5 and 7 are relocked. If any HasCheckedArari
                    // entry is true while SOKATSU_ARARI_NYURYOKUZUMI_FLG is set, both rows are
                    // forced locked. Otherwise setArariKojiLoced decides for each row.
                    case 0:
                        for (var i = 0; i < this.headerSpread.ColumnCount; i++)
                        {
                            if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                            {
                                if (this.viewModel.HasCheckedArari.Any(x => x == true) == false)
                                {
                                    this.headerSpread.Cells[5, i].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                                    this.headerSpread.Cells[7, i].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                                }
                                else
                                {
                                    this.headerSpread.Cells[5, i].Locked = true;
                                    this.headerSpread.Cells[7, i].Locked = true;
                                }
                            }
                            else
                            {
                                this.headerSpread.Cells[5, i].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                                this.headerSpread.Cells[7, i].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                            }

                            // This runs after the per-column locking in every pass. When the loop
                            // reaches headerLastSubscript, any unlock it just gave that column is
                            // overridden, so the last column's rows 5 and 7 stay locked.
                            if (this.shouldDispSagaku)
                            {
                                this.headerSpread.Cells[7, this.headerLastSubscript].Locked = true;
                                this.headerSpread.Cells[5, this.headerLastSubscript].Locked = true;
                            }
                            // The background is repainted only after the locks for column i are
                            // final.
                            setHeaderBackground(LOOP_TYPE.COLUMN, i);
                        }
                        break;
                    case 1:
                        // Mode 1 leaves locking to changeInputAvailabilltyState. Other modes
                        // change nothing.
                        this.changeInputAvailabilltyState();
                        break;
                }
            }
        }

        private void mainSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            updateSaveFlg(true);

            var row = e.CellPosition.Row;
            var column = e.CellPosition.Column;

            var cell = this.mainSpread[row, column];
            // vm comes from the grid selection, so the edited row is assumed to be the selected
            // item.
            var vm = this.mainSpread.SelectedItem as VmSokatsuHeiKg;

            // レベル区分が編集されたとき
            if (column == 1)
            {
                int keiKbn;
                // 非数値を弾く
                if (!int.TryParse(this.mainSpread[row, column].Text, out keiKbn))
                {
                    cell.Value = null;
                    cell.Text = null;
                    return;
                }
                // 一覧に存在しない区分の場合はクリア
                if (keiLevelList.All(x => x.HANYO_MEISHO_KBN != keiKbn))
                {
                    cell.Value = null;
                    cell.Text = null;
                    return;
                }

                // Column 0 receives the parsed integer, while column 1 keeps what was typed.
                this.mainSpread[row, 0].Value = keiKbn;

                // ローカルのVMにも反映
                if (vm.TouUchiKg != null)
                {
                    this.mainSpread[row, 1].Value = cell.Value;
                    vm.TouUchiKg.KEI_KBN = keiKbn;
                    this.mainSpread[row, 0].Value = keiKbn;
                }
                if (vm.HeiUchiKg != null)
                {
                    vm.HeiUchiKg.KEI_KBN = keiKbn;
                    this.mainSpread[row, 1].Value = cell.Value;
                    this.mainSpread[row, 0].Value = keiKbn;
                }

                // Totals are recalculated only after the row's model has the new code.
                calckei();
            }
            this.mainSpread.RefreshCellValue();
        }

        private void headerSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            this.updateSaveFlg(true);

            int row, column;
            row = e.CellPosition.Row;
            column = e.CellPosition.Column;

            // 面積が空欄の場合は0に変換する
            if (row == 3)
            {
                // An emptied area cell becomes 0, not null.
                this.headerSpread[3, column].Value = 
                    this.headerSpread[3, column].Value
                    ?? 0;
            }

            // 面積選択区分が変更されたら面積を再取得する
            if (row == 2)
            {
                // Changing the area-category combo replaces row 3 with the area from getMenseki
                // for the chosen category, so any typed area is overwritten.
                this.headerSpread[3, column].Value = this.getMenseki(this.headerSpread[2, column].Value as int?);
            }

            switch (this.viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    // 粗利が編集されたら工事価格を再計算する
                    if (row == 5)
                    {
                        // For example, with row 4 at 1000 and row 5 edited to 200, row 7 becomes
                        // 1200. Empty cells count as 0.
                        this.headerSpread.Cells[7, column].Value =
                            ((decimal?)this.headerSpread[4, column].Value ?? 0)
                          + ((decimal?)this.headerSpread[5, column].Value ?? 0);
                    }

                    // 工事価格が編集されたら粗利を再計算する
                    if (row == 7)
                    {
                        // This is the reverse of the case above: with row 4 at 1000 and row 7
                        // edited to 1500, row 5 becomes 500.
                        this.headerSpread.Cells[5, column].Value
                            = ((decimal?)this.headerSpread[7, column].Value ?? 0)
                            - ((decimal?)this.headerSpread[4, column].Value ?? 0);
                    }
                    break;

                case 1:
                    // 粗利が編集されたら工事価格を再計算する
                    if (row == 5)
                    {
                        // In mode 1, column 0 is the total column. An edit in any other column
                        // also resets column 0's row 5 to the sum of the other columns, then
                        // recomputes column 0's row 7 from its own row 4.
                        if (column != 0)
                        {
                            this.headerSpread.Cells[7, column].Value
                                = ((decimal?)this.headerSpread[4, column].Value ?? 0)
                                + ((decimal?)this.headerSpread[5, column].Value ?? 0);

                            // 先頭列の粗利は各列の合計
                            this.headerSpread.Cells[5, 0].Value = this.calcSumGrossProfit();

                            // 先頭列の工事価格を再計算
                            this.headerSpread.Cells[7, 0].Value
                                = ((decimal?)this.headerSpread[4, 0].Value ?? 0)
                                + ((decimal?)this.headerSpread[5, 0].Value ?? 0);
                        }
                        else
                        {
                            // Editing column 0 directly only rebalances that column. Its row 5 is
                            // overwritten by the sum again the next time another column changes.
                            this.headerSpread.Cells[7, column].Value
                                = ((decimal?)this.headerSpread[4, column].Value ?? 0)
                                + ((decimal?)this.headerSpread[5, column].Value ?? 0);
                        }
                    }

                    // 工事価格が編集されたら粗利を再計算する
                    if (row == 7)
                    {
                        // Same as the row 5 case, but row 5 is derived from the edited row 7
                        // before column 0 is re-totalled.
                        if (column != 0)
                        {
                            this.headerSpread.Cells[5, column].Value
                                = ((decimal?)this.headerSpread[7, column].Value ?? 0)
                                - ((decimal?)this.headerSpread[4, column].Value ?? 0);

                            // 先頭列の粗利は各列の合計
                            this.headerSpread.Cells[5, 0].Value = this.calcSumGrossProfit();

                            // 先頭列の工事価格を再計算
                            this.headerSpread.Cells[7, 0].Value
                                = ((decimal?)this.headerSpread[4, 0].Value ?? 0)
                                + ((decimal?)this.headerSpread[5, 0].Value ?? 0);
                        }
                        else
                        {
                            // As with row 5, a direct edit to column 0 is not spread back to the
                            // other columns.
                            this.headerSpread.Cells[5, column].Value
                                = ((decimal?)this.headerSpread[7, column].Value ?? 0)
                                - ((decimal?)this.headerSpread[4, column].Value ?? 0);
                        }
                    } 
                    break;
            }

            // 粗利または工事価格を編集したら粗利率も再計算
            if(row == 5 || row == 7)
            {
                // The ratio is refreshed after rows 5 and 7 are settled, whichever of them was
                // edited.
                this.setArariRitsu();
            }
        }

        /// <summary>
        /// Sums row 5 over columns 1 and up, skipping column 0 because that column holds the total.
        /// Null or non-decimal cells count as 0. For example, values 100, empty and 250 give 350.
        /// </summary>
        private decimal? calcSumGrossProfit()
        {
            decimal arari = 0;
            for (var i = 1; i < this.headerSpread.ColumnCount; i++)
            {
                arari += (this.headerSpread[5, i].Value as decimal?) ?? 0;
            }
            return arari;
        }
    }
}
